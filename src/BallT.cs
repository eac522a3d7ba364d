/*
 * Applies its own gravity to a Rigidbody. Each physics step adds gravity times the time since the
 * previous step to the vertical velocity. While in contact nothing is added, and landing on the
 * object named Grond resets the clock. Start also slows global time to a tenth.
 */
using UnityEngine;

public class BallT : MonoBehaviour
{

    public float prevtime;
    public float startTime;
    public float velocity;
    public float gravity;
    public float timePased;
    public float StartVelocity = 0;
    public float testtime;
    public bool fall = true;
    public float bounciness;
    public bool Collided;
    public bool InCollision;
    // Use this for initialization
    void Start()
    {
        startTime = Time.time;
        // This is always 0 here, since startTime was just set to Time.time.
        prevtime = startTime - Time.time;
        velocity = 0;
        StartVelocity = 0;

        Time.timeScale = 0.1f;
        Debug.Log(prevtime);
        fall = true;

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {

        if (InCollision == false)
        {
            // prevtime holds the elapsed time at the last step, so this is the time since that
            // step. With gravity -9.81 and a 0.02 step, 0.1962 is taken off the y velocity each
            // step.
            timePased = Time.time - startTime - prevtime;

            StartVelocity = 0;

            velocity = gravity * timePased;

            Debug.Log("timePased : " + timePased);
            Debug.Log("Vf : " + velocity);
            Debug.Log("gravity : " + gravity);
        }
        if (InCollision == true)
        {
            velocity = 0;
        }
        gameObject.GetComponent<Rigidbody>().velocity = new Vector3(
            gameObject.GetComponent<Rigidbody>().velocity.x,
            gameObject.GetComponent<Rigidbody>().velocity.y + velocity,
            gameObject.GetComponent<Rigidbody>().velocity.z);

        // This is stored after the velocity change so that the next step measures only its own
        // interval.
        prevtime = Time.time - startTime;

    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.transform.name == "Grond")
        {

            Debug.Log(gameObject.transform.position);

            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(
            gameObject.GetComponent<Rigidbody>().velocity.x, 0,
            gameObject.GetComponent<Rigidbody>().velocity.z);

            Debug.Log("Start Vel : " + StartVelocity);
            Debug.Log("Vel : " + velocity);

            testtime = Time.time - startTime;
            Debug.Log("Time" + testtime);
            velocity = 0;
            // Restarting the clock and zeroing prevtime makes the next interval count from the
            // landing.
            startTime = Time.time;
            prevtime = 0;

            fall = false;
        }


    }
    private void OnCollisionStay(Collision collision)
    {
        InCollision = true;

    }
    private void OnCollisionExit(Collision collision)
    {
        InCollision = false;
    }
}
