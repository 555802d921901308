/*
 * Drives the game from text commands: Begin registers the two scene builders, loads the menu and
 * runs one frame, then each Run turns one command into frames, a tap, a key press or a button call
 * and returns the events reported since the previous reply. Menu and Banga build and wire every
 * object, and Sounds gives each public audio field a clip named after that field.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scenes "Menu" and "banga" in code, starts at "Menu" and plays
/// frames from typed commands, printing what happened after each.
/// </summary>
public static class Program
{
	/// <summary>
	/// Set by Report when a quit event is reported; Main then stops before reading another line.
	/// </summary>
	static bool quit;

	public static void Main()
	{
		Console.Write(Begin());
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			Console.Write(Run(line));
		}
	}

	public static string Begin()
	{
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["banga"] = Banga;
		// Must follow the registrations above, because LoadLevel calls the builder it finds in
		// Engine.scenes under this name.
		Application.LoadLevel("Menu");
		// Runs Start and Update once, so the first reply already holds what the menu does on its
		// first frame, such as showing the banner.
		Engine.Step();
		return Report();
	}

	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		string name = words.Length > 1 ? words[1] : "";
		float seconds;
		switch (words[0])
		{
			case "wait":
				if (!float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					// Error replies run no frame and leave the event list to the next report.
					return "unknown time " + name + "\n";
				}
				// Seconds become whole frames at 60 per second, rounded: 0.02 is 1.2 frames, so
				// one; 91 is 5460; zero or a negative time runs none.
				for (double frames = Math.Round(seconds / Engine.frame); frames > 0; frames--)
				{
					Engine.Step();
				}
				break;
			case "tap":
				// The first active object whose name starts with the word, so a clone named
				// "FallingChicken(Clone)" matches "tap FallingChicken"; with no word the tap lands
				// on nothing but still holds the mouse button down for a frame.
				GameObject target = Engine.objects.Find(o => o.activeSelf && o.name.StartsWith(name));
				if (name != "" && target == null)
				{
					return "no object " + name + "\n";
				}
				Engine.Tap(name == "" ? null : target);
				break;
			case "space":
				Engine.Press(KeyCode.Space);
				break;
			case "press":
				if (!Press(name))
				{
					return "no button " + name + "\n";
				}
				Engine.Step();
				break;
			case "show":
				return Show() + Report();
			default:
				return "unknown command " + line + "\n";
		}
		return Report();
	}

	// A UI button: the public method of that name on the first active component that has one.
	static bool Press(string method)
	{
		foreach (GameObject o in Engine.objects)
		{
			foreach (Component c in o.GetComponents<Component>())
			{
				// DeclaredOnly skips inherited methods; the search goes in object and component
				// order and calls only the first parameterless match on an active object, so of
				// two objects with the same method the earlier one wins.
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (o.activeSelf && m != null && m.GetParameters().Length == 0)
				{
					m.Invoke(c, null);
					return true;
				}
			}
		}
		return false;
	}

	static string Show()
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			text.Append(string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00})", o.name, o.transform.position.x, o.transform.position.y));
			foreach (Text t in o.GetComponents<Text>())
			{
				text.Append(" \"" + t.text + "\"");
			}
			text.Append("\n");
		}
		return text.ToString();
	}

	// The events since the last report, each once, with its count when repeated.
	static string Report()
	{
		StringBuilder text = new StringBuilder();
		// GroupBy keeps first-occurrence order, so an event added three times prints once, at its
		// first place, followed by " x3".
		foreach (IGrouping<string, string> e in Engine.events.GroupBy(e => e))
		{
			text.Append(e.Key + (e.Count() > 1 ? " x" + e.Count() : "") + "\n");
		}
		// Checked before the clear below, which starts the next reply empty.
		quit |= Engine.events.Contains("quit");
		Engine.events.Clear();
		return text.ToString();
	}

	static void Menu()
	{
		AdmobHandler ads = new GameObject("AdmobHandler").AddComponent<AdmobHandler>();
		ads.bannerId = "banner-unit";
		ads.interstitialId = "interstitial-unit";
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AdmobMenu>();
		Buttons(menu);
	}

	static void Banga()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		// Half the view height is 4.5 units, so on the 800 by 600 screen half the width is 4.5 ×
		// 800 / 600 = 6, the bounds the spawn test checks.
		cam.AddComponent<Camera>().orthographicSize = 4.5f;
		CameraShake shake = Sounds(cam.AddComponent<CameraShake>());
		for (int i = 1; i <= 7; i++)
		{
			// Fields bullet1 to bullet7 are found by name and each gets its own object.
			typeof(CameraShake).GetField("bullet" + i).SetValue(shake, new GameObject("Bullet" + i));
		}
		shake.reload = new GameObject("ReloadPrompt");

		Score score = Sounds(new GameObject("Score").AddComponent<Score>());
		score.level_score = Label(new GameObject("Level"));
		score.level_targetscore = Label(new GameObject("Target"));
		score.scoreLabel = Label(new GameObject("ScoreLabel"));
		score.timeLabel = Label(new GameObject("TimeLabel"));
		score.txt_hightScore = Label(new GameObject("HighScore"));
		score.pausse = new GameObject("PauseButton");
		score.gameOver = new GameObject("GameOver");
		// Three labels share this object, and three more share LevelCompleted; their Text
		// components read back in the order added: score, target, level.
		score.scoreGameOver = Label(score.gameOver);
		score.targetGameOver = Label(score.gameOver);
		score.levelGameOver = Label(score.gameOver);
		score.screen_levelcompleted = new GameObject("LevelCompleted");
		score.scorelevecompleted = Label(score.screen_levelcompleted);
		score.targetlevecompleted = Label(score.screen_levelcompleted);
		score.levellevecompleted = Label(score.screen_levelcompleted);
		Buttons(new GameObject("Buttons"));

		GameObject spawner = new GameObject("ChickenDown");
		spawner.transform.position = new Vector3(0, -4, 0);
		spawner.AddComponent<ChickenDown>().gun = new[] { Target<GaDown, MouseDown>("HopChicken", "Popup+10") };
		SpawnRandom random = new GameObject("SpawnRandom").AddComponent<SpawnRandom>();
		random.coin = new[] { Target<Down_MoveChicken, MouseDown>("FallingChicken", "Popup+10"), Target<Up_MoveChicken, MouseDown2>("RisingChicken", "Popup+20") };
		random.level = score;
		SpawnRandom1 random1 = new GameObject("SpawnRandom1").AddComponent<SpawnRandom1>();
		random1.home = new[] { Target<Left_MoveChicken, Enemy_MouseDown>("LeftChicken", "Popup-10"), Target<Right_MoveChicken, MouseDown>("RightChicken", "Popup+10") };
		random1.level = score;
		spawner = new GameObject("SpawnsHome");
		spawner.transform.position = new Vector3(5.5f, -3, 0);
		spawner.AddComponent<SpawnsHome>().home = new[] { Target<HomeMover, HomeScore>("House", "Popup-30") };
		spawner = new GameObject("SpawnsQua");
		spawner.transform.position = new Vector3(0, 4, 0);
		spawner.AddComponent<SpawnsQua>().qua = new[] { Target<Down_MoveChicken, QuaMouseDown>("Gift", "Popup+40") };

		GameObject particles = new GameObject("Particles");
		particles.AddComponent<Particle>();
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Renderer>();
	}

	static void Buttons(GameObject o)
	{
		ButtonManager buttons = Sounds(o.AddComponent<ButtonManager>());
		buttons.unpause = new GameObject("PausePanel");
		buttons.help_button = new GameObject("HelpPanel");
	}

	/// <summary>
	/// Builds a prefab with a mover and a hit script whose audio fields are filled and whose public
	/// ScreemScore field holds a popup prefab; if THit lacks that field, GetField returns null and
	/// the call throws.
	/// </summary>
	static GameObject Target<TMove, THit>(string name, string popup) where TMove : Component, new() where THit : Component, new()
	{
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<TMove>();
		THit hit = Sounds(prefab.AddComponent<THit>());
		typeof(THit).GetField("ScreemScore").SetValue(hit, Engine.Prefab(popup));
		return prefab;
	}

	static Text Label(GameObject o)
	{
		Text label = o.AddComponent<Text>();
		label.text = "";
		return label;
	}

	// Every clip is named after its field.
	static T Sounds<T>(T c) where T : Component
	{
		// GetFields sees only public fields; each clip takes its field's name, so playing the
		// field Sound_button reports "sound Sound_button".
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(c, new AudioClip { name = f.Name });
			}
		}
		return c;
	}
}
