/*
 * Drifts left at 1 unit a second and up at a fifth of that, 0.2, and is destroyed 6 units left of
 * the camera.
 */
using UnityEngine;

public class HomeMover : MonoBehaviour 
{
	private float speedHouse = 1;
	private Transform cameraTransform;
	
	private float speedHouseUp;
	
	void Start () 
	{
		cameraTransform = Camera.main.transform;
		speedHouseUp = speedHouse/5;
	}
	
	void Update () 
	{
		transform.Translate(Vector3.left * speedHouse* Time.deltaTime);
		
		transform.Translate(Vector3.up * speedHouseUp* Time.deltaTime);
		
		if(transform.position.x < cameraTransform.position.x - 6.0f)
		 {
			Destroy(gameObject);
		}
	}
}
