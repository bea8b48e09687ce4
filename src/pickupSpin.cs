/*
 * Spin pickup that scrolls down by globalScript.speed per frame unless the player is tackled or
 * has scored. It despawns five units below the player and adds one spin on contact with the
 * player.
 */
using UnityEngine;

public class pickupSpin : MonoBehaviour 
{
	public GameObject player;
	public GameObject scripts;



	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("player");
		scripts = GameObject.Find("Scripts");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(globalScript.tackled == false && globalScript.touchdown == false)
			transform.position = new Vector3(transform.position.x, transform.position.y - globalScript.speed, transform.position.z);

		if(transform.position.y < player.transform.position.y - 5)
		{	
			Destroy(gameObject);
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(globalScript.touchdown == false && col.gameObject.name == "player")
		{	
			scripts.GetComponent<gameScript>().playSoundPing();
			globalScript.spins++;
			Destroy(gameObject);
		}
	}
}
