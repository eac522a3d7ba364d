using UnityEngine;

public class Launcher : MonoBehaviour {

    public GameObject Ball;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        
    }

    private void FixedUpdate()
    {
        // Each Space press spawns a copy of Ball at this pose, and no force is added here.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GameObject ball = (GameObject)Instantiate(Ball, gameObject.transform.position, gameObject.transform.rotation);
            
        }
    }
    public void Shoot()
    {
        

    }
}
