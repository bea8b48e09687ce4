/*
 * Moves a defender down the screen each physics step while play is live, sending it back to the
 * top at a random x once it falls 9 units below the player, and steering it sideways toward the
 * player in the lower part of the screen. Update copies the shared globalScript tackled and
 * touchdown flags into animator bools. Collisions either damage the player or, under beastMode,
 * stiffArming or an activated blocker, mark the defender pancaked and award stars.
 */
using UnityEngine;

public partial class linebacker : MonoBehaviour {
	
	private Animator anim;
    public GameObject player;
	public float startYposition;

    public float moveSpeed = .02f;
    // Use this for initialization
    void Start () {
		anim = GetComponent<Animator>();
	}
	
	void FixedUpdate () {
        if (globalScript.touchdown == false && globalScript.tackled == false)
        {
            // Scrolls by the shared globalScript.speed so every defender moves down at the same
            // rate.
            Vector3 vTemp = new Vector3(transform.position.x, transform.position.y - globalScript.speed, transform.position.z);
            transform.position = vTemp;
			

			
			
			// if he is off screen
			if(transform.position.y < player.transform.position.y - 9){

				// Respawn also clears every animator bool, since a leftover pancaked flag would
				// stop this defender from damaging the player at the collision check.
				float xPos = Random.Range(-3f,3f);
				transform.position = new Vector3 (xPos, 10, transform.position.z);
				transform.eulerAngles = new Vector3 (90, 180, 0);

				anim.SetBool ("tackling",false);
				anim.SetBool ("touchdown",false);
				anim.SetBool ("gettingUp",false);
				anim.SetBool ("pancaked",false);

				globalScript.stars ++;

			}
			
			
			
			
			

			// Chasing starts only at y <= 5; above that the defender just scrolls.
			if(transform.position.y <= 5){
				if(player.transform.position.x > transform.position.x){
					Vector3 vTemp2 = new Vector3(transform.position.x + moveSpeed, transform.position.y, transform.position.z);
					transform.position = vTemp2;
				}
				
				if(player.transform.position.x < transform.position.x){
					Vector3 vTemp2 = new Vector3(transform.position.x - moveSpeed, transform.position.y, transform.position.z);
					transform.position = vTemp2;
				}
                // Tackling turns on only while more than 3 units above the player, and the next
                // check clears it whenever y > 2. Player at -2, defender at 1.5: gap 3.5, so it
                // stays set; defender at 3: set, then cleared.
                if ((transform.position.y - player.transform.position.y) > 3 && !globalScript.beastMode)
                {
                    anim.SetBool("tackling", true);
                }
				if(transform.position.y > 2)
				anim.SetBool("tackling",false);
			}
        }
        
	}

	/// <summary>
	/// Animator flags are set but never cleared here; only a respawn resets them.
	/// </summary>
	void Update(){
		if(globalScript.tackled == true){
			anim.SetBool("gettingUp",true);
			anim.SetBool("tackling",false);
		}

		if (globalScript.touchdown == true) {
			anim.SetBool("touchdown",true);

			
		}
	}

	void OnCollisionEnter(Collision col){
		if (globalScript.touchdown == false) {
			if (globalScript.beastMode == false && globalScript.spinning == false && globalScript.stiffArming == false && anim.GetBool("pancaked") == false && col.gameObject.name == ("player")) {  
				col.gameObject.SendMessage ("ApplyDamage", 5f);
				scripts.GetComponent<gameScript> ().playSoundHit ();
			}
			if (globalScript.beastMode == true || globalScript.stiffArming == true) {
				if (col.gameObject.name == ("player")) {
					anim.SetBool ("pancaked", true);	
					globalScript.stars += 10 * globalScript.multiplier;
					GameObject s = Instantiate(Resources.Load ("stars", typeof(GameObject))) as GameObject;
					Vector3 v = new Vector3(player.transform.position.x,player.transform.position.y,player.transform.position.z);
					s.transform.position = v;
					scripts.GetComponent<gameScript> ().playSoundPancaked ();
				}

			}

			// if his blocker is hurting the lineBacker :( 
			if (globalScript.blockerActivated == true && col.gameObject.name == ("blocker")) {
				anim.SetBool ("pancaked", true);	
				globalScript.stars += 10 * globalScript.multiplier;
				GameObject s = Instantiate(Resources.Load ("stars", typeof(GameObject))) as GameObject;
				Vector3 v = new Vector3(col.transform.position.x,col.transform.position.y,col.transform.position.z);
				s.transform.position = v;
				scripts.GetComponent<gameScript> ().playSoundPancaked ();
			}


			// Pancaked is set earlier in this same call, so a beastMode or stiff-arm hit also
			// pushes the defender 10 units down at once.
			if (anim.GetBool ("pancaked") == true && col.gameObject.name == ("player")) {
				scripts.GetComponent<gameScript>().playSoundHit ();
				Vector3 vTemp2 = new Vector3 (transform.position.x, transform.position.y - 10, transform.position.z);
				transform.position = vTemp2;
			}
		}
	}
}
