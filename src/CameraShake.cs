/*
 * Runs the gun: each click or Space fires one of seven bullets, updates the bullet icons and
 * starts a brief camera shake. At zero bullets it sets timeScale to 1.001 as an out-of-ammo
 * marker. The marker blocks firing and target taps that test for exactly 1, shows the reload
 * button and makes clicks play the empty sound. BulletGame, called from that button, refills the
 * magazine and restores 1.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public GameObject bullet5;
	public GameObject bullet6;
	public GameObject bullet7;
	public GameObject reload;
	
	public AudioClip  GunSound;
	public AudioClip  Reload;
	public AudioClip  HetDan;
	
	public int bullet = 7;
	public bool Shaking;
	private float ShakeDecay;
	private float ShakeIntensity;
	private Vector3 OriginalPos;
	private Quaternion OriginalRot;
	
	void Start()
	{
		reload.SetActive (false);
		Shaking = false;
	}
	
	void Update()
	{
		// Icons are re-shown only on a full magazine; below that each threshold hides one, so
		// bullet 5 hides bullet7 and bullet6.
		if (bullet == 7)
		{
			bullet1.SetActive( true);
			bullet2.SetActive( true);
			bullet3.SetActive( true);
			bullet4.SetActive( true);
			bullet5.SetActive( true);
			bullet6.SetActive( true);
			bullet7.SetActive( true);
		}
		
		if (bullet <=6)
		{
			bullet7.SetActive(false);
		}
		
		if (bullet <=5)
		{
			bullet6.SetActive(false);
		}
		
		if (bullet <=4)
		{
			bullet5.SetActive(false);
		}
		
		if (bullet <=3)
		{
			bullet4.SetActive(false);
		}
		
		if (bullet <=2)
		{
			bullet3.SetActive(false);
		}
		
		if (bullet <=1)
		{
			bullet2.SetActive(false);
		}
		
		if (bullet <=0)
		{
			bullet1.SetActive(false);
		}
		
		{
			// Every frame the camera snaps back to the origin, so the shake below is an offset
			// from this pose and ends cleanly.
			transform.rotation = Quaternion.identity;
			transform.position = new Vector3(0.0f,0.0f,-10.0f);
		}
		// Read before this frame's shot, so the last shot plays no out-of-ammo sound with it.
		bool empty = bullet <= 0;
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
		{
			if (bullet > 0 && Time.timeScale == 1 )
			{
				AudioSource.PlayClipAtPoint(GunSound, transform.position);
				bullet--;
				DoShake();
            }
		}
		
		if(bullet <=0 && Time.timeScale ==1)
		{
			// Set once, since the check needs timeScale 1; while paused at 0 the marker stays
			// unset until UnPause.
			Time.timeScale = 1.001f;
			reload.SetActive(true);
		}
		
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
		{
			if(empty && Time.timeScale ==1.001f)
		{
			AudioSource.PlayClipAtPoint(HetDan, transform.position);
		}
		}
		
		if(ShakeIntensity > 0)
		{
			{
				transform.position = OriginalPos + Random.insideUnitSphere * ShakeIntensity;

				transform.rotation = new Quaternion(OriginalRot.x + Random.Range(-ShakeIntensity,ShakeIntensity) * .2f,
		                                    OriginalRot.y + Random.Range(-ShakeIntensity,ShakeIntensity) * .2f,
		                                    OriginalRot.z + Random.Range(-ShakeIntensity,ShakeIntensity) * .2f,
		                                    OriginalRot.w + Random.Range(-ShakeIntensity,ShakeIntensity) * .2f);
				// With 0.03 start and 0.02 decay the shake lasts two frames: 0.03, then 0.01, then
				// -0.01 stops it.
				ShakeIntensity -= ShakeDecay;
			}
		}
		else if(Shaking)
		{
			Shaking = false;
		}
	}
	
	public void  DoShake()
	{
		OriginalPos = transform.position;
		OriginalRot = transform.rotation;
		
		ShakeIntensity = 0.03f;
		ShakeDecay = 0.02f;
		Shaking = true;
	}
	
	public void BulletGame()
	{
		// Acts only in the out-of-ammo state, so pressing reload mid-magazine does nothing.
		if(Time.timeScale == 1.001f)
		{
			AudioSource.PlayClipAtPoint(Reload, transform.position);
			bullet = 7;
			reload.SetActive(false);
			Time.timeScale = 1;
		}
	}
}
