/*
 * Drops copies of a coin prefab at a random horizontal position, at this object's height, on a
 * delay that shortens as level.scorelevel rises. Start measures the camera's visible right edge
 * once and launches the Spawn coroutine, which loops for the object's lifetime and reads the score
 * after each spawn.
 */
using System.Collections;
using UnityEngine;

public class SpawnRandom : MonoBehaviour
{
    public GameObject[] coin;
    public Camera cam;
    private float maxWidth;

    public Score level;

    void Start ()
    {
            if (cam == null)
        {
            cam = Camera.main; 
        }
        Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
        Vector3 upperRightPoint = cam.ScreenToWorldPoint(upperCorner);
        // World x of the screen's right edge, pulled in by 0.5 units so spawns stay inside the
        // view; Spawn draws x from the symmetric range -maxWidth to maxWidth.
        maxWidth = upperRightPoint.x - 0.5f;
        StartCoroutine (Spawn ());
    }

    IEnumerator Spawn ()
    {

        // Chosen once before the loop, so every spawn reuses this same coin prefab.
        int randomIndex = Random.Range(0, coin.Length);
        // The first coin appears after 2 to 5 seconds.
        yield return new WaitForSeconds (Random.Range(2.0f,5.0f));

        while (true)

            {
            Vector3 spawnPosition = new Vector3 (Random.Range(-maxWidth, maxWidth), transform.position.y, 0.0f);

            Instantiate (coin[randomIndex], spawnPosition, Quaternion.identity);
                //1
                if (level.scorelevel == 0)
                {
                    // Each check matches one exact scorelevel and re-reads the score after any
                    // earlier wait, so if the score reaches another listed value during a wait, a
                    // second wait follows before the next spawn; e.g. level 800 waits 9 - 1.5 =
                    // 7.5 s.
                    yield return new WaitForSeconds(9f);
                }
                //2 
                if (level.scorelevel == 800)
                {
                    yield return new WaitForSeconds(9f-1.5f);
                }

                //3
                if (level.scorelevel == 1900)
                {
                    yield return new WaitForSeconds(9f-2.57f);
                }
                //4
                if (level.scorelevel == 3200)
                {
                    yield return new WaitForSeconds(9f-3.4f);
                }
                //5
                if (level.scorelevel == 4600)
                {
                    yield return new WaitForSeconds(9f - 4f);
                }
                //6
                if (level.scorelevel == 6400)
                {
                    yield return new WaitForSeconds(9f - 4.5f);
                }
                //7
                if (level.scorelevel == 8300)
                {
                    yield return new WaitForSeconds(9f - 4.9f);
                }
                //8
                if (level.scorelevel == 10400)
                {
                    yield return new WaitForSeconds(9f - 5.25f);
                }
                //9
                if (level.scorelevel == 12700)
                {
                    yield return new WaitForSeconds(9f - 5.54f);
                }
                //10
                if (level.scorelevel == 15100)
                {
                    yield return new WaitForSeconds(9f - 5.79f);
                }
                // From 17700 upward the gap stays at 9 - 6 = 3 seconds.
                if (level.scorelevel >= 17700)
                {
                    yield return new WaitForSeconds(9f - 6f);
                }
            }
    }
}
