/*
 * Shows the on or off music sprite on this UI image each frame, following the shared music flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundMusicIcon : MonoBehaviour {

	public Sprite musicOn, musicOff;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		if(globalScript.soundMusic == true)
		{
			GetComponent<Image>().sprite = musicOn;
		}
		else
		{
			GetComponent<Image>().sprite = musicOff;
		}
	}
}
