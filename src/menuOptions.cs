/*
 * Menu button handlers flip the shared music and sound-effect flags in globalScript. Turning music
 * back on also asks the gameScript on the scripts object to start playing.
 */
using UnityEngine;

public class menuOptions : MonoBehaviour 
{
	public GameObject scripts;

	void Start ()
	{

	}

	void Update ()
	{
		
	}

	public void toggleMusic()
	{
		if(globalScript.soundMusic == true)
		{		
			globalScript.soundMusic = false;
		}
		else
		{
			globalScript.soundMusic = true;
			if(scripts.GetComponent<gameScript>() != null)
			{
				scripts.GetComponent<gameScript>().playMusic();
			}
		}
	}

	public void toggleSoundFX()
	{
		if(globalScript.soundSoundFX == true)
		{		
			globalScript.soundSoundFX = false;
		}
		else
		{
			globalScript.soundSoundFX = true;
		}
	}
}
