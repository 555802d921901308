/*
 * Uses the same score-driven schedule as SpawnRandom, but places a home prefab at this object's
 * fixed x and a random height within the camera's view. Start derives the vertical bound and
 * starts Spawn, whose gap between spawns shrinks at the listed score levels.
 */
using System.Collections;
using UnityEngine;

public class SpawnRandom1 : MonoBehaviour
{
    public GameObject[] home;
    public Camera cam;
    private float maxHeight;

    public Score level;

    void Start()
    {
        if (cam == null)
        {
            cam = Camera.main;
        }
        Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
        Vector3 upperRightPoint = cam.ScreenToWorldPoint(upperCorner);
        // World y of the top edge less a 0.75 margin; Spawn draws y from -maxHeight to maxHeight.
        maxHeight = upperRightPoint.y - 0.75f;
        StartCoroutine(Spawn());
    }

    IEnumerator Spawn()
    {

        // Picked once, so every spawn uses this one home prefab.
        int randomIndex = Random.Range(0, home.Length);
        // The first spawn comes after 5 to 8 seconds, later than the coin spawner's 2 to 5.
        yield return new WaitForSeconds(Random.Range(5.0f, 8.0f));

        while (true)

        {
            Vector3 spawnPosition = new Vector3(transform.position.x, Random.Range(-maxHeight, maxHeight), 0.0f);

            Instantiate(home[randomIndex], spawnPosition, Quaternion.identity);
             //1
             if (level.scorelevel == 0)
            {
                // Only exact scorelevel values select a wait, and each check reads the current
                // score; e.g. 3200 gives 9 - 3.4 = 5.6 s.
                yield return new WaitForSeconds(9f);
            }
            //2 
            if (level.scorelevel == 800)
            {
                yield return new WaitForSeconds(9f - 1.5f);
            }

            //3
            if (level.scorelevel == 1900)
            {
                yield return new WaitForSeconds(9f - 2.57f);
            }
            //4
            if (level.scorelevel == 3200)
            {
                yield return new WaitForSeconds(9f - 3.4f);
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
            // At 17700 and above, a 3 second gap applies.
            if (level.scorelevel >= 17700)
            {
                yield return new WaitForSeconds(9f - 6f);
            }
        }
    }
}
