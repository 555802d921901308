/*
 * Spawns a prefab from qua at this spawner's height and a random x within the screen width. The
 * first spawn comes after 10 to 80 seconds, then one every 90 seconds, since both bounds of the
 * later wait are 90.
 */
using UnityEngine;
using System.Collections;

public class SpawnsQua : MonoBehaviour 
{
	public GameObject[] qua ;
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
		// Half a unit in from the right screen edge; spawns land between -maxWidth and maxWidth.
		maxWidth = upperRightPoint.x - 0.5f;
		
		StartCoroutine(Spawn());
	}
	
	IEnumerator Spawn()
	{
		int randomIndex = Random.Range (0, qua.Length);
		
		yield return new WaitForSeconds(Random.Range(10f, 80f));
		
		while(true)
		{
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth, maxWidth), transform.position.y, 0);
			
			Instantiate(qua[randomIndex], spawnPosition, Quaternion.identity);
			
			yield return new WaitForSeconds(Random.Range(90.0f, 90.0f));
		}
	}
}
