/*
 * Removes this music object as soon as the shared music flag turns off.
 */
using UnityEngine;

public class musicScript : MonoBehaviour {

	void Start () 
	{
		
	}

	void Update () 
	{
		if(globalScript.soundMusic == false)
		{
			Destroy(gameObject);
		}
	}
	
}
