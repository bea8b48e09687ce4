/*
 * Stiff-arm pickup that scrolls and despawns like the other pickups. On touching the player it
 * refills stiffArmCount and plays the power-up sound.
 */
using UnityEngine;

public class pickupStiffArm : MonoBehaviour 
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
			// The count is set to the maximum rather than added to, so a second pickup does not
			// stack charges.
			globalScript.stiffArmCount = globalScript.stiffArmMax;
			scripts.GetComponent<gameScript>().playSoundPowerUp();
			Destroy(gameObject);
		}
	}
}
