/*
 * Handles the UI buttons. Pause stops time by setting timeScale to 0 and shows the unpause panel,
 * and UnPause restores 1. Menu, GameScene and MoreGame show an interstitial and play the click
 * sound before changing scene or opening the store search page. GameSceneMenu and QuitGame play
 * the click without an ad.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour 
{
	public GameObject unpause;
	public AudioClip Sound_button;
	public GameObject help_button;
	
	void Start () 
	{
		unpause.SetActive (false);
		help_button.SetActive (false);
		// Requested when the scene starts, ahead of the ShowInterstitial calls in the button
		// handlers.
		AdmobHandler.admob.RequestInterstitial();
	}
	
	public void Pause()
	{
		// Other scripts act only while timeScale is exactly 1, so at 0 shots and target taps are
		// ignored.
		Time.timeScale = 0;
		unpause.SetActive (true);
	}
	
	public void UnPause()
	{
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Time.timeScale = 1;
		unpause.SetActive (false);
	}
	
	public void Menu()
	{
		AdmobHandler.admob.ShowInterstitial();
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		// As in Score.Back_Menu: the menu's next game starts at level 1 with no score.
		Score.controlLevel = 0;
		Score.scorepoints = 0;
		Application.LoadLevel("Menu");
	}
	
	public void GameScene()
	{
		AdmobHandler.admob.ShowInterstitial();
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Application.LoadLevel("banga");
	}
	
	public void MoreGame()
	{
		AdmobHandler.admob.ShowInterstitial();
        AudioSource.PlayClipAtPoint(Sound_button, transform.position);
        Application.OpenURL("https://play.google.com/store/search?q=sollanix&c=apps");
	}
	
	public void QuitGame()
	{
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Application.Quit();
	}
	
	public void HelpGame()
	{
		help_button.SetActive (true );
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
	}
	
	public void GameSceneMenu()
	{
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Application.LoadLevel("banga");
	}
	
	void Update () 
	{
	
	}
}
