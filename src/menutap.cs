/*
 * Hides the continue prompt at start when GameManager._levelload is set; otherwise the first click
 * while it shows requests a banner, hides it and shows the menu buttons.
 */
using UnityEngine;

public class menutap : MonoBehaviour {

    public GameObject _countinue;
    public GameObject menuButtons;
   	
	// Use this for initialization
	void Start () {
        if (GameManager._levelload)
        {
            _countinue.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
        if(Input.GetMouseButtonDown(0))
        {
            if (_countinue.activeSelf)
            {
                AdsScript.Instance.RequestBanner1();
                _countinue.SetActive(false);
                menuButtons.SetActive(true);
            }
        }
        
	}
}
