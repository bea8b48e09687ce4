/*
 * Destroys its object once more than three seconds of frame time have built up.
 */
using UnityEngine;

public class starsScript : MonoBehaviour {

	float counter;

	void Start () 
	{
		
	}
	
	void Update () 
	{
		counter += Time.deltaTime;

		if(counter > 3)
		{
			Destroy(gameObject);
		}
	}
}
