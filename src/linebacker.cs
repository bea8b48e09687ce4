/*
 * Linebacker actions called from gameScript and elsewhere: tackledRandom drops the linebacker into
 * one of three lanes, and resetDown returns it to its start height and clears its animation flags
 * before each down.
 */
using UnityEngine;

public partial class linebacker : MonoBehaviour
{
    public GameObject explosion;
    public GameObject scripts;
    public bool touchingLB = false;

    public void tackledRandom()
    {
        // Random.Range(0, 3) on ints gives 0, 1 or 2, mapped to x 2, -2 or 0; z is set to 0 in
        // every case.
        int randomNumber = Random.Range(0, 3);

        if (randomNumber == 0)
        {
            Vector3 trans = new Vector3(2f, this.transform.position.y, 0f);
            this.transform.position = trans;
            this.GetComponent<Animator>().SetBool("stiffArming", false);
        }
        if (randomNumber == 1)
        {
            Vector3 trans = new Vector3(-2f, this.transform.position.y, 0f);
            this.transform.position = trans;
            this.GetComponent<Animator>().SetBool("stiffArming", false);
        }
        if (randomNumber == 2)
        {
            Vector3 trans = new Vector3(0, this.transform.position.y, 0f);
            this.transform.position = trans;
            this.GetComponent<Animator>().SetBool("stiffArming", false);
        }
    }

    public void resetDown()
    {
        // Only y is reset, to startYposition; x and z keep their current values.
        Vector3 vTemp = new Vector3(transform.position.x, startYposition, transform.position.z);
        transform.position = vTemp;
        anim.SetBool("tackling", false);
        anim.SetBool("touchdown", false);
        anim.SetBool("gettingUp", false);
        anim.SetBool("pancaked", false);
        // In beast mode the Animator's tackled flag is set to true instead of false; every other
        // flag is cleared either way.
        if(!globalScript.beastMode)
        {
            this.GetComponent<Animator>().SetBool("touchdown", false);
            this.GetComponent<Animator>().SetBool("tackled", false);
            this.GetComponent<Animator>().SetBool("spinning", false);
            this.GetComponent<Animator>().SetBool("flame", false);
            this.GetComponent<Animator>().SetBool("stiffArming", false);
        } else
        {
            this.GetComponent<Animator>().SetBool("touchdown", false);
            this.GetComponent<Animator>().SetBool("tackled", true);
            this.GetComponent<Animator>().SetBool("spinning", false);
            this.GetComponent<Animator>().SetBool("flame", false);
            this.GetComponent<Animator>().SetBool("flame", false);
            this.GetComponent<Animator>().SetBool("stiffArming", false);
        }

    }
}
