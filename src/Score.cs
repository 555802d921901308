/*
 * Runs one timed round and the level progression around it. Start advances the static level
 * counter, resets time and panels, and picks that level's baseline and target, while chicken
 * clicks raise the static total through AddPoint. Update counts down, refreshes labels and toggles
 * the banner by time scale. At zero the round passes if the total is 600 above the baseline;
 * otherwise it ends and both statics reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public AudioClip Sound_gameover;
    public AudioClip Sound_levelcompoleted;
    public Text level_score;
    public Text level_targetscore;
    public Text scoreLabel;
    public Text timeLabel;
    public GameObject gameOver;
    public Text scoreGameOver;
    public Text targetGameOver;
    public Text levelGameOver;
    public GameObject pausse;
    public GameObject screen_levelcompleted;
    public Text scorelevecompleted;
    public Text targetlevecompleted;
    public Text levellevecompleted;
    /// <summary>
    /// Round length in seconds; Update subtracts frame time from it, so it freezes while the time
    /// scale is 0.
    /// </summary>
    public float timegame = 90;
    public Text txt_hightScore;
    private int hightScore;
    /// <summary>
    /// Static, so it survives scene reloads: each Start adds 1, and game over or Back_Menu set it
    /// back to 0.
    /// </summary>
    public static int controlLevel = 0;
    /// <summary>
    /// Static running total shared with the chicken scripts; it carries over between levels and is
    /// cleared only on game over or in Back_Menu.
    /// </summary>
    public static int scorepoints = 0;
    /// <summary>
    /// Baseline the total must be at least 600 above when time runs out; Start sets it per level.
    /// </summary>
    public int scorelevel = 0;
   

    void Start () //tudo que é recebido
    {
        AdmobHandler.admob.RequestInterstitial();
        controlLevel++;
        txt_hightScore.text = "High Score: " + PlayerPrefs.GetInt("DaylaScore");
        // The end screens leave the static time scale at 0; without this reset a reloaded round
        // would stay frozen and ignore clicks.
        Time.timeScale = 1;
        screen_levelcompleted.SetActive(false);
        pausse.SetActive(true);
        gameOver.SetActive(false);
        

//levels do jogo//
        if (scorepoints - scorelevel >= 0 && controlLevel == 1 )
        {
            // Level 1 uses baseline 0, so the round passes at 600 points; its check holds whenever
            // the total is not negative.
            scorelevel = 0;
            level_score.text = "Level 1";
            level_targetscore.text = "Target 600";
        }
        // Only the block matching controlLevel runs; its points check reads scorelevel before the
        // block sets it, so it compares against the field's initial value.
        if (scorepoints - scorelevel >= 600 && controlLevel == 2)
        {
            // Baseline 800 with target 1400: a total of 1450 at timeout gives 1450 - 800 = 650,
            // enough to pass.
            scorelevel = 800;
            level_score.text = "Level 2";
            level_targetscore.text = "Target 1400";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 3)
        {
            scorelevel = 1900;
            level_score.text = "Level 3"; 
            level_targetscore.text = "Target 2500";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 4)
        {
            scorelevel = 3200;
            level_score.text = "Level 4"; 
            level_targetscore.text = "Target 3800";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 5)
        {
            scorelevel = 4600;
            level_score.text = "Level 5"; 
            level_targetscore.text = "Target 5200"; 
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 6)
        {
            scorelevel = 6400;
            level_score.text = "Level 6";
            level_targetscore.text = "Target 7000";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 7)
        {
            scorelevel = 8300;
            level_score.text = "Level 7";
            level_targetscore.text = "Target 8900";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 8)
        {
            scorelevel = 10400;
            level_score.text = "Level 8";
            level_targetscore.text = "Target 11000";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 9)
        {
            scorelevel = 12700;
            level_score.text = "Level 9";
            level_targetscore.text = "Target 13300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 10)
        {
            scorelevel = 15100;
            level_score.text = "Level 10";
            level_targetscore.text = "Target 15700";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 11)
        {
            scorelevel = 17700;
            level_score.text = "Level 11";
            level_targetscore.text = "Target 18300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 12)
        {
            scorelevel = 20700;
            level_score.text = "Level 12";
            level_targetscore.text = "Target 21300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 13)
        {
            scorelevel = 23700;
            level_score.text = "Level 13";
            level_targetscore.text = "Target 24300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 14)
        {
            scorelevel = 26700;
            level_score.text = "Level 14";
            level_targetscore.text = "Target 27300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 15)
        {
            scorelevel = 29700;
            level_score.text = "Level 15";
            level_targetscore.text = "Target 30300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 16)
        {
            scorelevel = 32700;
            level_score.text = "Level 16"; 
            level_targetscore.text = "Target 33300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 17)
        {
            scorelevel = 35700;
            level_score.text = "Level 17";
            level_targetscore.text = "Target 36300";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 18)
        {
            scorelevel = 39400;
            level_score.text = "Level 18";
            level_targetscore.text = "Target 40000";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 19)
        {
            scorelevel = 44400;
            level_score.text = "Level 19";
            level_targetscore.text = "Target 45000";
        }
        if (scorepoints - scorelevel >= 600 && controlLevel == 20)
        {
            // With controlLevel above 20 no block matches, so scorelevel and both labels keep
            // their earlier values.
            scorelevel = 49400;
            level_score.text = "Level 20";
            level_targetscore.text = "Target 50000";
        }
    }


    //acrescentar pontos na class contadora//
    public static void AddPoint() //adiciona os pontos
    {
        scorepoints = scorepoints + 10;
    }

    //unAcrescentar pontos na class contadora//
    public static void UnAddPoint() //remove os pontos caso o player clique em uma galinha que não tem ponto na tela
    {
        scorepoints = scorepoints - 10;
    }

    void Update() //tudo que esta acontecendo
    {
 // mostra o tempo atual do jogo e chama o Banner do admob//
        if (Time.timeScale == 0)
        {
            // Both checks run every frame, so the banner stays shown exactly while time is
            // stopped.
            AdmobHandler.admob.ShowBanner();
        }
         if  (Time.timeScale != 0) 
         {
              AdmobHandler.admob.HideBanner();
         }

//contagem de tempo do jogo//
        timegame -= Time.deltaTime;
        timeLabel.text = "Time: " + timegame.ToString("0");
        scoreLabel.text = "Score: " + scorepoints.ToString();


//contagem de pontos//
        // The end screens stop time, so this runs once and not again each stopped frame.
        if (timegame <= 0 && Time.timeScale != 0)
        {

            // Clamped so the frozen frames that follow keep showing Time: 0 rather than a negative
            // count.
            timegame = 0;
            // Pass when the total is at least 600 above the baseline, that is at or above the
            // shown target; scorepoints is kept for the next level.
            if (scorepoints - scorelevel >= 600)
            {
                AudioSource.PlayClipAtPoint(Sound_levelcompoleted, transform.position);
                ScoreOver();
                txt_hightScore.text = "High Score: " + PlayerPrefs.GetInt("DaylaScore");

                scorelevecompleted.text = "Score: " + scorepoints.ToString();
                targetlevecompleted.text = level_targetscore.text;
                levellevecompleted.text = level_score.text;
                // Stopping time also makes chicken clicks ignored, since they need a time scale of
                // 1.
                Time.timeScale = 0;
                pausse.SetActive(false);
                screen_levelcompleted.SetActive(true);
            }

            // The pass branch leaves scorepoints unchanged, so this check is false after it and
            // only one branch runs.
            if (scorepoints - scorelevel < 600)
            {
                controlLevel = 0;
                AudioSource.PlayClipAtPoint(Sound_gameover, transform.position);
                levelGameOver.text =  level_score.text;
                targetGameOver.text = level_targetscore.text;
                scoreGameOver.text = "Score: " + scorepoints.ToString();
                // Must run before scorepoints is cleared, or the high score check would compare 0.
                ScoreOver();
                scorepoints = 0;
                Time.timeScale = 0;
                gameOver.SetActive(true);
                pausse.SetActive(false);
            }

        }
    }
    //fazer o ScoreheGH//

    void ScoreOver()
    {
        // Writes only on a strictly higher total; GetInt gives 0 when no best is stored, so any
        // positive total is saved the first time.
        if (scorepoints > PlayerPrefs.GetInt("DaylaScore"))
        {
            hightScore = scorepoints;
            PlayerPrefs.SetInt("DaylaScore", hightScore);
        }
       
    }

    public void Back_Menu()
    {
        AdmobHandler.admob.ShowInterstitial();
        // Clearing both statics here makes the next round start at Level 1 with 0 points.
        controlLevel = 0;
        scorepoints = 0;
        Application.LoadLevel("Menu");
    }
}
