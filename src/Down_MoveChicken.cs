/*
 * Moves the object down at a random 1 to 4.5 units a second and shrinks it by up to 0.5 or grows
 * it by up to 0.1 in x and y. It is destroyed once it leaves a box 4.5 units above or below and 6
 * either side of the camera.
 */
using UnityEngine;

public class Down_MoveChicken : MonoBehaviour 
{
	private Transform cameraTransform;
	
	public float speed;
	
	public void Start()
	{
		speed = Random.Range(1.0f, 4.5f);
		
		float randomScale = Random.Range(- 0.5f, 0.1f);
		transform.localScale += new Vector3(randomScale, randomScale, 0.0f);
		
		cameraTransform = Camera.main.transform;
	}
	
	public void Update () 
	{
		transform.Translate(Vector3.down * speed * Time.deltaTime);
		
		if(transform.position.y >cameraTransform.position.y + 4.5f)
		{
			Destroy(gameObject);
		}
		
		if(transform.position.y < cameraTransform.position.y - 4.5f)
		{
			Destroy(gameObject);
		}
		if (transform.position.x < cameraTransform.position.x - 6.0f)
		{
			Destroy(gameObject);	
		}
		if (transform.position.x > cameraTransform.position.x + 6.0f)
		{
			Destroy(gameObject);	
		}
	}
}
