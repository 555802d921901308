/*
 * Spawns a prefab from home at this spawner's own position, first after 20 to 40 seconds and then
 * every 20 to 40 seconds.
 */
using UnityEngine;
using System.Collections;

public class SpawnsHome : MonoBehaviour 
{
	public GameObject[] home;
	public Camera cam;
	
	
	float maxWidth;
	
	void Start () 
	{
		if(cam == null)
		{
			cam = Camera.main;
		}
		
		StartCoroutine(Spawn());
	}
	
	IEnumerator Spawn()
	{
		// Picked once, so each spawn repeats the same prefab.
		int randomIndex = Random.Range (0, home.Length);
		
		yield return new WaitForSeconds(Random.Range(20f, 40f));
		
		while(true)
		{
			Vector3 spawnPosition = new Vector3(transform.position.x, transform.position.y, 0);
			
			Instantiate(home[randomIndex], spawnPosition, Quaternion.identity);
			
			yield return new WaitForSeconds(Random.Range(20f, 40f));
		}
	}
}
