/*
 * Plays an opening sequence. It moves the player in a straight line between two markers and, once
 * the player touches this object's collider, swings two doors open and turns on this object's
 * AudioSource. Every timing is measured from startTime, which Start sets. After 8 s the door phase
 * ends: the audio is switched off, and the two control objects and the zombie are activated.
 */
using UnityEngine;

public class PlayerEntrance : MonoBehaviour 
{

	public float speed = 1.0F;
	public Transform  _Player;
	public Transform startMarker;
	public Transform endMarker;
	private float startTime;
	private float journeyLength;



	public Transform _doorLeft;
	public Transform _doorRight;

	public float _startAngle_R;
	public float _endAngle_R;
	public float _startAngle_L;
	public float _endAngle_L;

	/// <summary>
	/// True from the player's first contact until the 8 s mark.
	/// </summary>
	bool door = false ;


	public AudioClip EnterancMusic;
	public AudioClip BackGroundMusic;
	bool entranceOver = false;

	public GameObject playercontrol;
	public GameObject playercontrol1;
	public GameObject zombie;


	public PlayerWeapons _plyweapons;

	void Start ()
	{
	
		startTime = Time.time;
		journeyLength = Vector3.Distance(startMarker.position, endMarker.position);

		// If the inspector leaves this empty, the component is taken from the object tagged "gun".
		if( !_plyweapons )
			_plyweapons = GameObject.FindGameObjectWithTag( "gun" ).GetComponent<PlayerWeapons>();
	}
	

	void Update ()
	{
	


		float currDist = (Time.time - startTime) * speed;
		
		// For example, with speed 1 and a journeyLength of 4, the player is halfway after 2 s;
		// Vector3.Lerp clamps the fraction at 1, so the player then stays on endMarker.
		float fracJourney = currDist / journeyLength;

		_Player.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);

		// The door branch wins, so the controls only switch on after the 8 s check clears door.
		if(door==true)
		{
			LeftDoor();

			RightDoor();

			gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else if(entranceOver == true)
		{
		
			// This runs every frame after the entrance, calling SetActive(true) again each time.
			playercontrol.SetActive(true);
			playercontrol1.SetActive(true);
			zombie.SetActive(true);

			gameObject.GetComponent<AudioSource>().enabled = false;

		}

		// 8 s after Start the door phase ends and controls and the zombie switch on whether or not
		// the player reached the door.
		if(Time.time - startTime > 8)
		{
			door = false;
			entranceOver = true;
		}
		
			
	}

	void OnCollisionEnter(Collision Coll)
	{

		if(Coll.gameObject.tag == "Player")
		{
			door = true;
			// Disabling the collider keeps the contact from firing again.
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}
		

	}


	void RightDoor()

	{
		// LerpAngle clamps t, so the door is fully open about 8.3 s (1 / 0.12) after Start.
		float angle = Mathf.LerpAngle(_startAngle_R,_endAngle_R, (Time.time - startTime) * 0.12f );
		
		_doorRight.transform.eulerAngles = new Vector3 (0, angle, 0);

	}

	void LeftDoor()
	{
		float angle = Mathf.LerpAngle(_startAngle_L,_endAngle_L, (Time.time - startTime) * 0.12f );
		
		_doorLeft.transform.eulerAngles = new Vector3 (0, angle, 0);
	}
	

}
