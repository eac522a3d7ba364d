using UnityEngine;

public class ResetObjects : MonoBehaviour {

    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
        // Turns this object on again while CanvasCreate's Reset flag is set.
        if(GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().Reset)
        {
            gameObject.SetActive(true);
        }

        }
}
