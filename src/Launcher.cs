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
        // Each Space press spawns a copy of Ball at this pose, and no force is added here. The key
        // is read once a frame, so a frame with no physics step or with several still gives one copy.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Instantiate(Ball, gameObject.transform.position, gameObject.transform.rotation);
            
        }
    }

    private void FixedUpdate()
    {
    }
    public void Shoot()
    {
        

    }
}
