/*
 * Tapping it while timeScale is exactly 1 plays a sound, removes it, calls Score.UnAddPoint once
 * and spawns ScreemScore where it was.
 */
using UnityEngine;

public class Enemy_MouseDown : MonoBehaviour 
{
	public GameObject ScreemScore;
	public AudioClip Sound_bird;
	
	public void OnMouseDown()
	{
		if(Time.timeScale == 1)
		{
			AudioSource.PlayClipAtPoint(Sound_bird, transform.position);
			Destroy(gameObject);
			Score.UnAddPoint();
			
			Instantiate(ScreemScore, transform.position, Quaternion.identity);
		}
	}
}
