/*
 * Swaps this UI image between the on and off sprites each frame to match the shared sound-effect
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundFxIcon : MonoBehaviour {

	public Sprite soundOn, soundOff;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		if(globalScript.soundSoundFX == true)
		{
			GetComponent<Image>().sprite = soundOn;
		}
		else
		{
			GetComponent<Image>().sprite = soundOff;
		}
	}
}
