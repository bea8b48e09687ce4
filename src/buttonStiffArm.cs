using UnityEngine;

public class buttonStiffArm : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Needs a collider on this object to receive clicks or taps. It only writes to the log.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("gklsdfklgjl");
    }
}
