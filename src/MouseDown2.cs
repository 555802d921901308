/*
 * A clickable chicken that, only while time runs at normal speed, removes itself and scores.
 */
using UnityEngine;

public class MouseDown2 : MonoBehaviour {

    public GameObject ScreemScore;
   
    public AudioClip Sound_chicken;
    public void OnMouseDown()
    {
        if (Time.timeScale ==1)
        {
            Destroy(gameObject);

            // Each AddPoint adds 10, so these two calls give twice what MouseDown gives.
            Score.AddPoint();
            Score.AddPoint();
            AudioSource.PlayClipAtPoint(Sound_chicken, transform.position);
            Instantiate(ScreemScore, transform.position, Quaternion.identity);//acrescenta 20 pontos na contagem
        }
    }
}
