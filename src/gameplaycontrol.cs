using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


/// <summary>
/// Runs the in-level UI: the pause panel, the win and lose screens, the enemy counter and the
/// loading bar shown while a scene reloads.
/// </summary>
public class gameplaycontrol : MonoBehaviour {
   
	public GameObject pausepanel;
	public GameObject levelfail;
	public GameObject levelcomplete;
	public GameObject gameplaycontrols;
    public GameObject gamebutons;
    public GameObject loading;
    public Slider sld;

    private AsyncOperation _asyncLoad;
    private bool pause;
    public Text txt;
    private FPSPlayer fps;
    private bool _canPause;
    private bool adsshow;

    /// <summary>
    /// Reapplies the saved sound setting when the app pauses or resumes. A "SOUND" of 0 keeps audio
    /// muted, and a missing key counts as sound on.
    /// </summary>
    void OnApplicationPause()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
    }

	// Use this for initialization
	void Start () {
        adsshow = true;
        Time.timeScale = 1;
        // _canPause gates the Escape key. It is cleared when the level ends, so Escape cannot bring
        // the pause panel up over the win or lose screen.
        _canPause = true;
        
        sld.minValue = 0f;
		levelfail.SetActive (false);
		levelcomplete.SetActive (false);
		pausepanel.SetActive(false);
        // Needs an object tagged "Player" that carries FPSPlayer, or the following lines
        // dereference null.
        if (!fps)
        {
            fps = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
        }
        print(fps.gameObject.name);
	}
	
	// Update is called once per frame
	void Update () {
        txt.text = "Enemies : " + GameManager._enemiesKilled + " / " + GameManager._enemiesToBeKilled;
		if( Input.GetKeyDown(KeyCode.Escape) && _canPause)
		{
            pause = !pause;
            if (pause)
			{
                if (adsshow)
                {
                    Advertisement.Show();
                    adsshow = false;
                }
				pausepanel.SetActive(true);
				gameplaycontrols.SetActive (false);
                gamebutons.SetActive(false);
                Time.timeScale = 0;
                AdsScript.Instance._ADChartboostInterstialShow();
			}
			else
			{
				pausepanel.SetActive(false);
				gameplaycontrols.SetActive (true);
                gamebutons.SetActive(true);
                Time.timeScale = 1;
			}
		}
        if(_asyncLoad != null)
        {
            sld.value = _asyncLoad.progress;
        }
        
        // Checked every frame, so while hitPoints stays at or below zero the fail screen is
        // reapplied each frame. adsshow limits the ads to one showing until resume or home sets it
        // again.
        if (fps.hitPoints <= 0)
        {
           
            levelfail.SetActive(true);
            _canPause = false;
            gameplaycontrols.SetActive(false);
            gamebutons.SetActive(false);
            Time.timeScale = 0;
            if (adsshow)
            {
                AdsScript.Instance._ADShowAdColony();
                Advertisement.Show();
                
                adsshow = false;
            }
        }
		// Equal counts end the level. Both counts are static on GameManager, and level_enemies
		// sets the target.
		if( GameManager._enemiesToBeKilled == GameManager._enemiesKilled)
		{
           
            levelcomplete.SetActive(true);
            _canPause = false;
            gameplaycontrols.SetActive(false);
            gamebutons.SetActive(false);
            Time.timeScale = 0;
            if (adsshow)
            {
                AdsScript.Instance._ADUnityShow();
                Advertisement.Show();
               
                adsshow = false;
            }
            
		}
		
	}
	
	public void pausebutton()
	{
      
		pausepanel.SetActive (true);
		gameplaycontrols.SetActive (false);
        gamebutons.SetActive(false);
        Time.timeScale = 0;
        pause = true;
        if (adsshow)
        {
            AdsScript.Instance._ADChartboostInterstialShow();
            adsshow = false;
        }
	}
	public void restratbutton()
	{
        // Clearing adsshow stops the win and lose checks from showing more ads while the scene
        // reloads.
        adsshow = false;
        loading.SetActive(true);
        _asyncLoad = Application.LoadLevelAsync(Application.loadedLevel);
	}
   
	public void homebutton()
	{
        adsshow = true;
        AdsScript.Instance._ADUnityShow();
        loading.SetActive(true);
        _asyncLoad = Application.LoadLevelAsync(0);
        // Tells menutap in the menu scene to skip its continue prompt.
        GameManager._levelload = true;
		
	}
	public void resumebutton()
	{
        _canPause = true;
		pause = false;
		Time.timeScale = 1;
		pausepanel.SetActive(false);
		gameplaycontrols.SetActive (true);
        gamebutons.SetActive(true);
        // Re-arms the one-shot Unity ad for the next pause.
        adsshow = true;
		
	}
	public void nextbutton()
	{
        loading.SetActive(true);    
        // Stores the highest level completed in "level", which levelselection reads to unlock the
        // next one.
        PlayerPrefs.SetInt("level", Mathf.Max(PlayerPrefs.GetInt("level"), Application.loadedLevel));
        _asyncLoad = Application.LoadLevelAsync(0);
        GameManager._levelload = true;
    }

}
