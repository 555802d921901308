/*
 * Resets time scale, which a paused game can leave at zero, then shows the banner ad.
 */
using UnityEngine;

public class AdmobMenu : MonoBehaviour 
{
	void Start()
	{
		Time.timeScale = 1;
		AdmobHandler.admob.ShowBanner();
	}
}
