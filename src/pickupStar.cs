/*
 * Star pickup that moves and despawns like the other pickups. Touching the player before a
 * touchdown pays stars and spawns a "stars" object at the player's position.
 */
using UnityEngine;

public class pickupStar : MonoBehaviour 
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
			// Each star is worth 25 times the multiplier, so it pays 25, 50 or 75 across the three
			// multiplier tiers.
			globalScript.stars += 25 * globalScript.multiplier;

			GameObject obj = Instantiate(Resources.Load("stars", typeof(GameObject))) as GameObject;
			Vector3 pos = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
			obj.transform.position = pos;

			Destroy(gameObject);
		}
	}
}
