/*
 * Tapping it while timeScale is exactly 1 plays a sound, removes it, calls Score.UnAddPoint three
 * times and spawns ScreemScore 1 unit lower and 0.3 to the right.
 */
using UnityEngine;

public class HomeScore : MonoBehaviour
{
	public GameObject ScreemScore;
	public AudioClip  Sound_home;
	
	public void OnMouseDown()
	{
		if(Time.timeScale == 1)
		{
			AudioSource.PlayClipAtPoint(Sound_home, transform.position);
			Destroy(gameObject);
			Score.UnAddPoint();
			Score.UnAddPoint();
			Score.UnAddPoint();
			
			Vector3 newPosition = transform.position;
			newPosition.y += -1.0f;
			newPosition.x += 0.3f;
			Instantiate(ScreemScore, newPosition, Quaternion.identity);
		}
	}
}
