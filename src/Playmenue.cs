/*
 * Drives the main menu. On first entry (GameManager._levelload false) a loading slider fills and
 * then a tap-to-continue panel appears; otherwise the menu buttons show at once. A saved "SOUND"
 * preference (1 on, 0 off, default 1) pauses the AudioListener and swaps the sound button's
 * sprite. Escape toggles the quit dialog only while _exit is true. The static
 * levelselection._levelselection flag stops the loading step from finishing twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class Playmenue : MonoBehaviour {


	public GameObject _taptocontinu;
	public GameObject _levelscreen;
	public GameObject _loadingScreen;
	public GameObject menuButtons;
	public GameObject quitDialog;

	public Slider sld;

	public Sprite SoundOff;
	public Sprite SoundOn;

	bool showQuit = false;
	public bool _exit;

	/// <summary>
	/// Reapplies the saved sound setting whenever the application pauses or resumes.
	/// </summary>
	void OnApplicationPause()
	{
		if( PlayerPrefs.GetInt("SOUND" ,1) == 0 )
		{
			AudioListener.pause  = true;
		}
		else{
			AudioListener.pause = false;
		}
	}
	
	void Start()
	{
		sld.value = 0;
		// A level's pause, fail or complete screen leaves the time scale at 0.
		Time.timeScale = 1;
		_exit = false;
		print( GameManager._levelload );
		if(GameManager._levelload == false)
		{
			
			_loadingScreen.SetActive(true);
			_taptocontinu.SetActive(false);
			_levelscreen.SetActive(false);
			quitDialog.SetActive(false);

			menuButtons.SetActive(false);
			Debug.Log("working loading");
			
		}
		else
		{
	
			_loadingScreen.SetActive(false);
			_taptocontinu.SetActive(false);
			_levelscreen.SetActive(false);
			quitDialog.SetActive(false);
			menuButtons.SetActive(true);
			Debug.Log("working main");
		}

		if( PlayerPrefs.GetInt("SOUND" ,1) == 0 )
		{
			AudioListener.pause  = true;
			// The sprite lives on the child named "soundOnButton" under menuButtons.
			menuButtons.transform.FindChild("soundOnButton").GetComponent<Image>().sprite =SoundOff;
		}
		else{
			AudioListener.pause = false;
			menuButtons.transform.FindChild("soundOnButton").GetComponent<Image>().sprite =SoundOn;
		}
	}	
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && _exit )
		{
			showQuit = !showQuit;
			if(showQuit == true)
			{
				quitDialog.SetActive(true);
				menuButtons.SetActive(false);
			}
			else
			{
				quitDialog.SetActive(false);
				menuButtons.SetActive(true);
			}
		}


		// Time.time counts from application start; for example, if maxValue is 10, the bar fills 5
		// s after launch.
		if(Time.time > 0 && sld.value < sld.maxValue && levelselection._levelselection == false && GameManager._levelload ==false)
		{
			sld.value = Mathf.Clamp (Time.time	*2 , 0 ,10 );
		
			print ("working");
		}

		// Setting the static flag makes this block run once, and _exit turns on Escape handling.
		if(sld.value == sld.maxValue && levelselection._levelselection ==false)
		{
			_taptocontinu.SetActive(true);
			_loadingScreen.SetActive(false);

			Debug.Log("Loading bar");

			levelselection._levelselection = true;

			_exit = true;
		}


		
	}
	
	/// <summary>
	/// Leaving the menu for the level screen turns off Escape handling again.
	/// </summary>
	public void PlayButtonClick()
	{
		menuButtons.SetActive(false);
		_levelscreen.SetActive(true);
		AdsScript.Instance._ADInterstitialShow();
		_exit = false;
	}		
	
	
	public void MoreButtonClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=SelleFen");
	}
	
	public void HelpButtonClick()
	{
		menuButtons.SetActive(false);
	}
	
	/// <summary>
	/// Flips the stored preference and updates audio and sprite together.
	/// </summary>
	public void SoundButtonClick()
	{
		if(PlayerPrefs.GetInt("SOUND" ,1) == 1)
		{
			PlayerPrefs.SetInt("SOUND",0);
			AudioListener.pause  = true;
			menuButtons.transform.FindChild("soundOnButton").GetComponent<Image>().sprite =SoundOff;
		}
		else {
			PlayerPrefs.SetInt("SOUND",1);
			AudioListener.pause = false;
			menuButtons.transform.FindChild("soundOnButton").GetComponent<Image>().sprite =SoundOn;
		}

	}
	
	public void YesButtonClick()
	{
		Application.Quit();
	}
	
	public void NoButtonClick()
	{
		showQuit = false;
		quitDialog.SetActive(false);
		menuButtons.SetActive(true);
	}
	
	/// <summary>
	/// Setting showQuit here means the next Escape closes the dialog.
	/// </summary>
	public void Exit()
	{
		showQuit = true;
		quitDialog.SetActive(true);
		menuButtons.SetActive(false);
		AdsScript.Instance._ADInterstitialShow();
	}

	public void rateus()
	{
		Application.OpenURL("market://details?id=com.SelleFen.ZombieHunterAssaultMission");
	}

	public void facebook()
	{
		Application.OpenURL("https://www.facebook.com/elverex/?ref=nf");
	}

	public void tiwiter()
	{
		Application.OpenURL("https://twitter.com/fenvelio");
	}
	


	 

		


}
