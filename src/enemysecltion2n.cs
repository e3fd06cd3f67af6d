/*
 * Activates the enemies object when the static kill count equals six.
 */
using UnityEngine;

public class enemysecltion2n : MonoBehaviour {

	public GameObject enemies;


	void Start () {
	
	}


	void Update () {

	

		if(GameManager._enemiesKilled == 6)
		{
			enemies.SetActive(true);
		}

	}
}
