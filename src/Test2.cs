using UnityEngine;


public class Test2 : MonoBehaviour {
    public float force;
    public float testForce;
    public float RotX;
    public float RotY;
    public float height;
    public float gravity;
    public float testGravity;
    public float testMultiplier;
    public float testGMultiplier;
    float startTime;
    public float time;
    public bool fire = true;
    public bool fin;
    public Vector3 velocity;
    public GameObject ball;
    public GameObject target;
    public GameObject heightind;
    public GameObject testBall;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // These are scaled copies recomputed every frame. For example, gravity 9.81 with a
        // multiplier of 2 gives 19.62.
        testGravity = gravity * testGMultiplier;
        testForce = force * testMultiplier;
        // startTime is never assigned in this class, so time equals Time.time.
        time = Time.time - startTime;
        transform.LookAt(heightind.transform);
        transform.rotation = Quaternion.Euler(0, 0, RotX);
        heightind.transform.position = new Vector3(gameObject.transform.position.x + (target.transform.position.x - gameObject.transform.position.x) / 2,heightind.transform.position.y, gameObject.transform.position.z + (target.transform.position.z - gameObject.transform.position.z) / 2);
        // fire allows a single shot. shootBall clears it, and nothing in this class sets it back.
        // The key is read here, in the frame it goes down, and not in FixedUpdate, which a frame
        // may skip.
        if (Input.GetKeyDown(KeyCode.Space) && fire == true)
        {
            shootBall();
        }
    }

    private void FixedUpdate()
    {

    }

    public void shootBall()
    {
        fire = false;

        GameObject ballClone = Instantiate(ball, gameObject.transform.position, gameObject.transform.rotation);
        // The clone's speed is exactly the velocity field, regardless of the Rigidbody's mass.
        ballClone.GetComponent<Rigidbody>().velocity = velocity;
    }
}
