using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Copies the player's hitPoints to the slider every frame. Needs an object tagged "Player" that
/// carries FPSPlayer.
/// </summary>
public class healthbar : MonoBehaviour {
    private FPSPlayer FPSPlayerHealth;
    public Slider slid;
    public Text txt;
   
    // Use this for initialization
    void Start () {
        if (!FPSPlayerHealth)
        {
            FPSPlayerHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
        }
        slid.value = 100;
    }
	
	// Update is called once per frame
	void Update () {
        slid.value = FPSPlayerHealth.hitPoints;
	}
    
}
