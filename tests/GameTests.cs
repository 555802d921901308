/*
 * Plays the game through Program's commands in xUnit tests and checks the results in the engine's
 * objects, Text labels, Score's static fields and the prefs file. All the state these tests touch
 * is static, so parallel runs are turned off and each test resets it first; Restart alone keeps
 * the prefs file, which lets a test check a value across two runs. StartGame, Play, Finish, Spawns
 * and Gap wrap the common steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as the Player joins it, from a clean start with its own prefs file.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets fresh engine state and an empty
	/// prefs file of its own.
	/// </summary>
	public GameTests()
	{
		Restart();
		Engine.prefs = Path.GetTempFileName();
	}

	// What a new run of the program starts from; the prefs file stays.
	static void Restart()
	{
		Engine.Reset();
		AdmobHandler.admob = null;
		// These are static, so Engine.Reset leaves them and they are cleared here.
		Score.controlLevel = 0;
		Score.scorepoints = 0;
	}

	// Opens the menu and presses Play.
	static void StartGame()
	{
		Program.Begin();
		// GameSceneMenu is the menu's play button; it loads "banga" and runs a frame there.
		Play("press GameSceneMenu");
	}

	static string Play(params string[] lines)
	{
		return string.Concat(lines.Select(Program.Run));
	}

	static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	static T Find<T>() where T : Component
	{
		return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	static string Texts(string name)
	{
		// Several labels on one object, as on GameOver, are joined with " | " in the order they
		// were added.
		return string.Join(" | ", Find(name).GetComponents<Text>().Select(t => t.text));
	}

	static GameObject Spawn(GameObject prefab, float x, float y)
	{
		// The copy is named after the prefab plus "(Clone)", as tap and Find expect.
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
	}

	// Plays a level to its end with the given score and goes on to the next start of "banga".
	static void Finish(int score)
	{
		Score.scorepoints = score;
		// 91 seconds outrun the 90-second level clock; GameScene then starts "banga" again, one
		// level up after a completed level and back at level 1 after a game over.
		Play("wait 91", "press GameScene");
	}

	[Fact]
	public void MenuOpensAtNormalSpeedWithTheBanner()
	{
		Time.timeScale = 0;
		Assert.Contains("ad: banner shown", Program.Begin());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MenuButtons()
	{
		Program.Begin();
		Assert.Contains("sound Sound_button", Play("press HelpGame"));
		Assert.True(Find("HelpPanel").activeSelf);
		string more = Play("press MoreGame");
		Assert.Contains("ad: interstitial shown", more);
		Assert.Contains("url https://play.google.com/", more);
		Assert.Contains("sound Sound_button", more);
		Assert.Contains("quit", Play("press QuitGame"));
		string play = Play("press GameSceneMenu");
		Assert.Contains("sound Sound_button", play);
		Assert.Contains("scene banga", play);
		Assert.NotNull(Find("Score"));
	}

	[Fact]
	public void PauseAndResume()
	{
		StartGame();
		// Frames still run while paused: Step calls Start, Update and coroutines regardless of
		// timeScale and only makes deltaTime zero.
		Assert.Contains("ad: banner shown", Play("press Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("PausePanel").activeSelf);
		Assert.Contains("ad: banner hidden", Play("press UnPause"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PausePanel").activeSelf);
	}

	[Fact]
	public void LeaveOrReplay()
	{
		StartGame();
		Assert.Matches("ad: interstitial shown\nsound Sound_button\nscene banga", Play("press GameScene"));
		Assert.Matches("ad: interstitial shown\nsound Sound_button\nscene Menu", Play("press Menu"));
		Play("press GameSceneMenu");
		Assert.Equal("Level 1", Texts("Level"));
		Score.scorepoints = 600;
		Play("wait 91");
		// After a completed level, Back_Menu shows an interstitial and goes to the menu, and the
		// next game starts at level 1 with score 0.
		Assert.Matches("ad: interstitial shown\nscene Menu", Play("press Back_Menu"));
		Play("press GameSceneMenu");
		Assert.Equal("Level 1", Texts("Level"));
		Assert.Equal("Score: 0", Texts("ScoreLabel"));
	}

	[Fact]
	public void ShootingAndAmmo()
	{
		StartGame();
		Assert.Equal("sound GunSound\n", Play("space"));
		Transform cam = Camera.main.transform;
		Assert.NotEqual(new Vector3(0, 0, -10), cam.position);
		Play("wait 0.02");
		Assert.NotEqual(new Vector3(0, 0, -10), cam.position);
		// Bullets hide from the last one down: one shot hides Bullet7 while Bullet6 still shows.
		Assert.False(Find("Bullet7").activeSelf);
		Assert.True(Find("Bullet6").activeSelf);
		Play("wait 0.02");
		Assert.Equal(new Vector3(0, 0, -10), cam.position);
		Assert.Equal(Quaternion.identity, cam.rotation);
		// Six more shots empty the seven-bullet clip and raise the reload prompt; a tap on nothing
		// then plays only HetDan.
		Play("space", "space", "space", "space", "space", "space");
		Assert.True(Find("ReloadPrompt").activeSelf);
		Assert.Equal("sound HetDan\n", Play("tap"));
		Assert.False(Find("Bullet1").activeSelf);
		// BulletGame refills the clip: Reload plays, the prompt hides and all seven bullets show
		// again.
		Assert.Equal("sound Reload\n", Play("press BulletGame"));
		Assert.False(Find("ReloadPrompt").activeSelf);
		Assert.True(Find("Bullet1").activeSelf && Find("Bullet7").activeSelf);
		Assert.Equal("sound GunSound\n", Play("space"));
	}

	// Every new object of a run of frames, with when and where it first showed.
	static List<(string name, float time, Vector3 at)> Spawns(float seconds)
	{
		// Objects already present count as seen, so only objects made during these frames are
		// listed.
		HashSet<GameObject> seen = new HashSet<GameObject>(Engine.objects);
		List<(string, float, Vector3)> spawns = new List<(string, float, Vector3)>();
		for (int frame = 1; frame <= seconds * 60; frame++)
		{
			Engine.Step();
			// HashSet.Add is true only the first time, so each new object is listed once, as of
			// the end of its first frame; 90 frames in is 1.5 seconds.
			foreach (GameObject o in Engine.objects.Where(seen.Add))
			{
				spawns.Add((o.name, frame * Engine.frame, o.transform.position));
			}
		}
		return spawns;
	}

	// The time between the first two spawns of the prefab that one spawner picked.
	static float Gap(List<(string name, float time, Vector3 at)> spawns, params string[] prefabs)
	{
		// Both prefabs of a spawner are matched because it may pick either; with fewer than two
		// spawns the indexing throws.
		float[] times = spawns.Where(s => prefabs.Any(s.name.StartsWith)).Select(s => s.time).ToArray();
		return times[1] - times[0];
	}

	[Fact]
	public void SpawnersPlaceTheirPrefabsInsideTheScreenAndSpeedUpWithTheLevel()
	{
		StartGame();
		var spawns = Spawns(85);
		foreach (string prefab in new[] { "HopChicken", "House", "Gift" })
		{
			Assert.Contains(spawns, s => s.name.StartsWith(prefab));
		}
		Assert.All(spawns, s => Assert.True(Math.Abs(s.at.x) <= 6 && Math.Abs(s.at.y) <= 4.5f, s.name));
		// The last argument rounds to one decimal: spawns come 9 seconds apart at level 1 and 7.5
		// at level 2.
		Assert.Equal(9, Gap(spawns, "FallingChicken", "RisingChicken"), 1);
		Assert.Equal(9, Gap(spawns, "LeftChicken", "RightChicken"), 1);
		// 600 meets level 1's target, so the next start is level 2.
		Finish(600);
		spawns = Spawns(25);
		Assert.Equal(7.5f, Gap(spawns, "FallingChicken", "RisingChicken"), 1);
		Assert.Equal(7.5f, Gap(spawns, "LeftChicken", "RightChicken"), 1);
	}

	[Fact]
	public void MoversGoTheirOwnWayAndLeave()
	{
		StartGame();
		var moves = new (GameObject prefab, int dx, int dy)[]
		{
			(Find<SpawnRandom>().coin[0], 0, -1), (Find<SpawnRandom>().coin[1], 0, 1),
			(Find<SpawnRandom1>().home[0], -1, 0), (Find<SpawnRandom1>().home[1], 1, 0),
			(Find<ChickenDown>().gun[0], 0, 1), (Find<SpawnsHome>().home[0], -1, 1), (Find<SpawnsQua>().qua[0], 0, -1),
		};
		// All start at the origin, so after 15 frames the sign of each coordinate gives the
		// direction; rounding to three decimals turns tiny drift into zero.
		GameObject[] movers = moves.Select(m => Spawn(m.prefab, 0, 0)).ToArray();
		Play("wait 0.25");
		for (int i = 0; i < moves.Length; i++)
		{
			Vector3 at = movers[i].transform.position;
			Assert.True(Math.Sign(Math.Round(at.x, 3)) == moves[i].dx && Math.Sign(Math.Round(at.y, 3)) == moves[i].dy, movers[i].name);
		}
		Assert.All(movers.Take(5), m => Assert.NotEqual(1f, m.transform.localScale.x));
		Play("wait 15");
		Assert.All(movers, m => Assert.DoesNotContain(m, Engine.objects));
	}

	[Fact]
	public void HittingTargetsScoresAndShowsAPopup()
	{
		StartGame();
		var hits = new (GameObject prefab, int points, string sound, string popup, float dx, float dy)[]
		{
			(Find<SpawnRandom>().coin[0], 10, "Sound_chickendown", "Popup+10", 0, 0),
			(Find<SpawnRandom>().coin[1], 20, "Sound_chicken", "Popup+20", 0, 0),
			(Find<SpawnsQua>().qua[0], 40, "Sound_qua", "Popup+40", 0, 0),
			(Find<SpawnRandom1>().home[0], -10, "Sound_bird", "Popup-10", 0, 0),
			(Find<SpawnsHome>().home[0], -30, "Sound_home", "Popup-30", 0.3f, -1),
		};
		foreach (var hit in hits)
		{
			GameObject target = Spawn(hit.prefab, 1, 2);
			int before = Score.scorepoints;
			// One frame before the tap lets Start run on the clone; the tap reaches it through the
			// prefix of its "(Clone)" name.
			Play("wait 0.02");
			Assert.Contains("sound " + hit.sound, Play("tap " + hit.prefab.name));
			Assert.Equal(before + hit.points, Score.scorepoints);
			Assert.DoesNotContain(target, Engine.objects);
			Vector3 popup = Find(hit.popup + "(Clone)").transform.position;
			// Popups appear where the target was, except the house's, which is 0.3 to the right
			// and 1 lower.
			Assert.Equal(target.transform.position.x + hit.dx, popup.x, 4);
			Assert.Equal(target.transform.position.y + hit.dy, popup.y, 4);
		}
	}

	[Fact]
	public void LevelTimerAndOutcome()
	{
		StartGame();
		Play("wait 1");
		Assert.Equal("Time: 89", Texts("TimeLabel"));
		Spawn(Find<SpawnRandom>().coin[0], 1, 2);
		Play("tap FallingChicken", "wait 0.02");
		Assert.Equal("Score: 10", Texts("ScoreLabel"));
		// Ten points fall short of the 600 target, so the level ends in game over and the pause
		// button hides.
		Assert.Contains("sound Sound_gameover\n", Play("wait 90"));
		Assert.Equal("Time: 0", Texts("TimeLabel"));
		Assert.Equal("Score: 10 | Target 600 | Level 1", Texts("GameOver"));
		Assert.True(Find("GameOver").activeSelf);
		Assert.False(Find("LevelCompleted").activeSelf || Find("PauseButton").activeSelf);
		// GameScene replays level 1; 650 points complete it and become the high score.
		Play("press GameScene");
		Score.scorepoints = 650;
		Assert.Contains("sound Sound_levelcompoleted\n", Play("wait 91"));
		Assert.True(Find("LevelCompleted").activeSelf);
		Assert.False(Find("GameOver").activeSelf);
		Assert.Equal("Score: 650 | Target 600 | Level 1", Texts("LevelCompleted"));
		Assert.Equal("High Score: 650", Texts("HighScore"));
	}

	[Fact]
	public void EachStartMovesOneLevelUpWithTheScoreCarried()
	{
		StartGame();
		int previous = -1;
		for (int level = 1; level <= 20; level++)
		{
			// Each target is the level's scorelevel plus 600, and scorelevel grows every level;
			// finishing with exactly the target moves one level up with the score carried.
			int scorelevel = Find<Score>().scorelevel;
			Assert.Equal("Level " + level, Texts("Level"));
			Assert.Equal("Target " + (scorelevel + 600), Texts("Target"));
			Assert.True(scorelevel > previous);
			previous = scorelevel;
			Finish(scorelevel + 600);
			Assert.Equal("Score: " + (scorelevel + 600), Texts("ScoreLabel"));
		}
	}

	[Fact]
	public void HighScoreIsSavedAndShownAfterARestart()
	{
		StartGame();
		Finish(600);
		// Restart keeps the prefs file, so the second run reads the high score the first one
		// saved.
		Restart();
		StartGame();
		Assert.Equal("High Score: 600", Texts("HighScore"));
	}

	[Fact]
	public void ParticlesGoBehind()
	{
		StartGame();
		Assert.Equal("BackG", Find<Renderer>().sortingLayerName);
	}

	[Fact]
	public void TapsScoreNothingWhilePausedOrOutOfAmmoAndReloadNeedsAnEmptyClip()
	{
		StartGame();
		Spawn(Find<SpawnRandom>().coin[0], 1, 3);
		Play("space");
		// Reload with bullets left does nothing: no sound, and Bullet7 stays hidden.
		Assert.Equal("", Play("press BulletGame"));
		Assert.False(Find("Bullet7").activeSelf);
		Play("press Pause");
		// While paused a tap gives no event at all.
		Assert.Equal("", Play("tap FallingChicken"));
		Play("press UnPause", "space", "space", "space", "space", "space", "space");
		// UnPause and six shots empty the clip; a tap on the chicken then plays only HetDan,
		// scores nothing and leaves it in place.
		Assert.Equal("sound HetDan\n", Play("tap FallingChicken"));
		Assert.Equal(0, Score.scorepoints);
		Assert.NotNull(Find("FallingChicken(Clone)"));
	}

	[Fact]
	public void GameOverSendsTheNextGameToLevelOneWithScoreZero()
	{
		StartGame();
		// The second finish has 600 points against level 2's target, which exceeds 600 because
		// scorelevel grows from at least 0, so it is game over and the next start is level 1.
		Finish(600);
		Finish(600);
		Assert.Equal("Level 1", Texts("Level"));
		Assert.Equal("Score: 0", Texts("ScoreLabel"));
	}

	[Fact]
	public void LowerScoreLeavesTheSavedHighScore()
	{
		// A higher value saved under DaylaScore must outlast a completed level with 600 points.
		File.WriteAllText(Engine.prefs, "DaylaScore=1000\n");
		StartGame();
		Score.scorepoints = 600;
		Play("wait 91");
		Assert.Equal("High Score: 1000", Texts("HighScore"));
		Assert.Equal(1000, PlayerPrefs.GetInt("DaylaScore"));
	}
}
