/*
 * Beast-mode pickup that scrolls down by globalScript.speed each frame while play is live, and is
 * removed once it is five units below the player. Touching the player resets the beast-mode
 * counter, plays two sounds and switches beast mode on.
 */
using UnityEngine;

public class pickupBeastMode : MonoBehaviour 
{
	public GameObject player;
	public GameObject scripts;

	void Start () 
	{
		player = GameObject.Find("player");
		scripts = GameObject.Find("Scripts");
	}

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
			globalScript.counterBeastMode = 0;
			scripts.GetComponent<gameScript>().playSoundPowerUp();
			scripts.GetComponent<gameScript>().playSoundFire();
			globalScript.beastMode = true;
			Destroy(gameObject);
		}
	}
}
