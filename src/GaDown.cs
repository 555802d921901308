/*
 * Rises for the first 0.3 seconds while timedown is above 4.7, hangs still until timedown drops
 * below 3.0, then falls at 4 units a second. It is destroyed 4.5 units below the camera.
 */
using UnityEngine;

public class GaDown : MonoBehaviour 
{
	private Transform cameraTransform;
	
	private int speedChickenDown = 4;
	private float timedown = 5.0f;
	
	void Start () 
	{
		cameraTransform = Camera.main.transform;
		
		float randomScale = Random.Range(-0.3f, 0.1f);
		transform.localScale += new Vector3(randomScale, randomScale, 0.0f);
	}
	
	void Update () 
	{
		timedown -= Time.deltaTime;
		if(timedown >4.7f)
		{
			transform.Translate(Vector3.up * speedChickenDown * Time.deltaTime);
		}
		if(timedown <3.0f)
		{
			transform.Translate(Vector3.down * speedChickenDown * Time.deltaTime);
		}
		
		
		
		
		if(transform.position.y < cameraTransform.position.y - 4.5f)
		{
			Destroy(gameObject);
		}
		
	}
	
}
