/*
 * Drives the player's animator and health from the shared globalScript flags. Each frame, Update
 * copies the touchdown, beast-mode and stiff-arm state into the animator and particles. It also
 * ends a spin by clearing the spinning flag near the end of the spin animation. ApplyDamage and
 * resetDown handle tackles and the reset between downs.
 */
using UnityEngine;

public class player : MonoBehaviour 
{
	private Animator anim;
	public GameObject beastModeParticles;
	public GameObject scripts;

	void Start() 
	{
		anim = GetComponent<Animator>();
		beastModeParticles.SetActive(false);
	}

	void Update () 
	{
		if(globalScript.touchdown == true)
		{
			anim.SetBool("touchdown", true);
			anim.SetBool("stiffArming", false);
		}

		//beast Mode
		if(globalScript.beastMode == true)
		{
			beastModeParticles.SetActive(true);
		}
		else
		{
			beastModeParticles.SetActive(false);
		}

		if(globalScript.stiffArming == true)
		{
			anim.SetBool("stiffArming", true);
		}
		else
		{
			anim.SetBool("stiffArming", false);
		}

		if(anim.GetCurrentAnimatorStateInfo(0).IsName("spinMove"))
		{
			if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f) //if animation is complete
			{
				globalScript.spinning = false;
				anim.SetBool("spinning", false);
			}
		}

	}

	void ApplyDamage(float damage)
	{	
		// Each hit removes a fixed 100 whatever the argument. Health starts at strength, so a
		// strength of 300 survives two hits and the third one tackles.
		globalScript.health -= 100;

		if(globalScript.health <= 0)
		{	
			globalScript.gamePaused = true;
			globalScript.tackled = true;
			globalScript.down ++;
			scripts.GetComponent<gameScript>().saveData();
			Handheld.Vibrate();
			anim.SetBool("tackled", true);
			scripts.GetComponent<gameScript>().playSoundTackled();
			scripts.GetComponent<gameScript>().saveData();
		}
	}

	public void resetDown()
	{
		globalScript.health = globalScript.strength;
		anim.SetBool("tackled", false);
		anim.SetBool("touchdown", false);
		anim.SetBool("spinning", false);
		anim.SetBool("stiffArming", false);
	}

	public void spinMove()
	{
		// A spin starts only while the player is neither tackled, scoring nor already spinning.
		// Update clears the flag at 90% of spinMove.
		if(globalScript.tackled == false && globalScript.touchdown == false && globalScript.spinning == false)
		{
			globalScript.spinning = true;
			anim.SetBool("spinning", true);
			globalScript.spins --;
		}
	}

	public void spinEnd()
	{
		anim.SetBool("spinning", false);
	}
}
