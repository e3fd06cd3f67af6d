using UnityEngine;

public class level_enemies : MonoBehaviour
{
    public int levelenmies;
	// Use this for initialization
	void Awake () {
        // Set in Awake so the target exists before any Update compares it.
        GameManager._enemiesToBeKilled = levelenmies;
        GameManager._enemiesKilled = 0;
	}

    void Start()
    {
        GameManager._enemiesToBeKilled = levelenmies;
    }

	// Update is called once per frame
	void Update () {
	
	}
}
