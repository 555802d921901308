/*
 * Spawns a randomly picked prefab from gun at this object's height and a random x within the
 * screen width. The first spawn comes after 4 to 7 seconds and the rest every 4 to 10 seconds.
 */
using UnityEngine;
using System.Collections;

public class ChickenDown : MonoBehaviour 
{
	public GameObject[] gun;
	public Camera cam;
	
	float maxWidth;
	
	void Start () 
	{
		if(cam == null)
		{
			cam = Camera.main;
		}
		
		Vector3 upperRightCornerScreenSpace = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 upperRightPoint = cam.ScreenToWorldPoint(upperRightCornerScreenSpace);
		maxWidth = upperRightPoint.x - 0.5f;
		
		StartCoroutine(Spawn());
	}
	
	IEnumerator Spawn()
	{
		// Picked once, so every spawn of this run uses the same prefab.
		int randomIndex = Random.Range(0, gun.Length);
		
		yield return new WaitForSeconds(Random.Range(4f, 7.0f));
		
		while(true)
		{
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth, maxWidth), transform.position.y, 0);
			
			Instantiate(gun[randomIndex], spawnPosition, Quaternion.identity);
			
			yield return new WaitForSeconds(Random.Range(4.0f, 10.0f));
		}
	}
}
