/*
 * Tapping it while timeScale is exactly 1 plays a sound, removes it, calls Score.AddPoint four
 * times and spawns ScreemScore there. Left untouched, it is destroyed 4.5 units below the camera.
 */
using UnityEngine;

public class QuaMouseDown : MonoBehaviour 
{

	private Transform cameraTransform;
	public GameObject ScreemScore;
	public AudioClip  Sound_qua;
	
	void Start () 
	{
		cameraTransform = Camera.main.transform;
	}
	
	public void OnMouseDown()
	{
		if(Time.timeScale == 1)
		{
			AudioSource.PlayClipAtPoint(Sound_qua, transform.position);
			Destroy(gameObject);
			Score.AddPoint();
			Score.AddPoint();
			Score.AddPoint();
			Score.AddPoint();
			
			Instantiate(ScreemScore, transform.position, Quaternion.identity);
		}
	}
	
	void Update () 
	{
		if(transform.position.y < cameraTransform.position.y - 4.5f)
		{
			Destroy(gameObject);
		}
	}
}
