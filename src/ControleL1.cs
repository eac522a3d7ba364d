using UnityEngine;

/// <summary>
/// Holds a force value in the Inspector and has no behaviour of its own.
/// </summary>
public class ControleL1 : MonoBehaviour {

    public float force;
    // Use this for initialization
    void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}
   
}
