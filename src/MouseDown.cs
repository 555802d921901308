/*
 * Plays a sound on start; when clicked at normal time scale, removes the chicken, scores once and
 * spawns a marker where it stood.
 */
using UnityEngine;

public class MouseDown : MonoBehaviour
{
   public GameObject ScreemScore;
   public AudioClip Sound_chickendown;

    public AudioClip Sound_chicken;

   void Start()
    {
        AudioSource.PlayClipAtPoint(Sound_chicken, transform.position);
    }

   public void OnMouseDown()
    {

        if (Time.timeScale == 1) 
        {
            // Destroy waits until the frame ends, so the position stays usable in the lines below.
            Destroy(gameObject);
            Score.AddPoint();
            AudioSource.PlayClipAtPoint(Sound_chickendown, transform.position);
            Instantiate(ScreemScore, transform.position, Quaternion.identity); //acrescenta 10 pontos na contagem
        }
    }

}
