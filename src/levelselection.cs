/*
 * Reads the saved "level" value and hides lock objects 2 through 6 to match it. Each level_N
 * handler hides the selection panel, shows the loading screen, starts loading the scene N build
 * indices after this one, shows an ad and lets Update copy load progress into the slider.
 * backbuton returns to the play panel instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelselection : MonoBehaviour {
    public GameObject levellock1;
    public GameObject levellock2;
    public GameObject levellock3;
    public GameObject levellock4;
    public GameObject levellock5;
    public GameObject levellock6;
    public GameObject play;
    public GameObject levlselection;
    public GameObject loadingScreen;
    public Slider sld;

    private Playmenue _play;
    private AsyncOperation asyncLoad;
    private int _levelunlock;
    public static bool _levelselection;
    private bool _slider;

    void Awake()
    {
        // Read in Awake so Start can use it; with no saved value GetInt gives 0 and all five locks
        // stay visible.
        _levelunlock = PlayerPrefs.GetInt("level");
    }

    // Use this for initialization
    void Start () {
        if (!_play)
        {
            _play = GetComponent<Playmenue>();
        }
        _levelselection = false;
        _slider = false;
        // Lock K is hidden once the value is at least K - 1, so a saved 3 hides locks 2, 3 and 4
        // and leaves 5 and 6.
        if (_levelunlock > 0)
        {
            levellock2.SetActive(false);
        }
        if (_levelunlock > 1)
        {
            levellock3.SetActive(false);
        }
        if (_levelunlock > 2)
        {
            levellock4.SetActive(false);
        }
        if (_levelunlock > 3)
        {
            levellock5.SetActive(false);
        }
        if (_levelunlock > 4)
        {
            levellock6.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // _slider stays false until a level button starts a load, so the slider is not touched
        // before then.
        if (_slider)
        {
            if (asyncLoad != null)
            {
                sld.value = asyncLoad.progress;
            }
        }
    }
    public void level_1()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        // Static, so it keeps its value across the scene load; Start sets it back to false
        // whenever this scene loads again.
        _levelselection = true;
         // The target is an offset from this scene's build index, so level_1 to level_6 need the
         // six level scenes to follow it in build order.
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 1);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void level_2()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        _levelselection = true;
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 2);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void level_3()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        _levelselection = true;
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 3);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void level_4()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        _levelselection = true;
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 4);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void level_5()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        _levelselection = true;
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 5);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void level_6()
    {
        sld.maxValue = 1;
        sld.minValue = 0;
        loadingScreen.SetActive(true);
        levlselection.SetActive(false);
        _levelselection = true;
         asyncLoad = Application.LoadLevelAsync(Application.loadedLevel + 6);
        AdsScript.Instance._adRevmoveInterstialShow();
        _slider = true;
    }
    public void backbuton()
    {
        AdsScript.Instance._ADInterstitialShow();
        levlselection.SetActive(false);
        play.SetActive(true);
        // The Playmenue looked up in Start receives the flag; without a Playmenue on this object
        // this line fails.
        _play._exit = true;
    }
}
