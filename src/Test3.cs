/*
 * Moves a ball by hand on each physics step. Gravity integrates vertical velocity over the elapsed
 * fixed time, adds any one-shot OVelocity, subtracts quadratic drag on all axes and writes the
 * result to the Rigidbody. Hitting an object named "Grond" resets the timers through initMove and
 * queues a rebound speed, which the next Gravity call uses instead.
 */
using UnityEngine;

public class Test3 : MonoBehaviour
{

    public double prevtime;
    public double StartTime = 0;
    public double BTime = 0;
    public double VTime = 0;
    public double colTime;
    public double prevColTime = 0;
    public double time;

    public double Gvelocity;
    public double Fvelocity = 0;
    public double TotalVelocity;
    public double gravity;

    public double timePassed = 0;
    public double StartVelocity;

    public double testtime;
    public double bounciness;

    public double Distance;
    public double posX = 0;

    public double posZ = 0;
    public double prevPosX;
    public double prevPosZ;
    public double _posX = 0;
    public double _posZ = 0;

    public double OVelocity;
    public double Ry;
    public double Rx;
    public double Rz;
    public float Drag;
    public float A;
    public float P;

    public bool fall = true;
    public bool Collided;
    public double maxHeight;
    public bool InCollision;
    void Start()
    {
        
        
        // Cross-sectional area of a sphere whose diameter is localScale.x; a scale of 1 gives
        // about 0.785.
        A = Mathf.PI * (transform.localScale.x / 2 * (transform.localScale.x / 2));
     
        initMove(0);
       
        fall = true;
        print("velocity : " + gameObject.GetComponent<Rigidbody>().velocity.x);
    }
    void initMove(double _startVelocity)
    {
        StartTime = Time.fixedTime;
        time = 0;
        colTime = 0;
        prevColTime = 0;

        prevtime = StartTime - Time.fixedTime;
        BTime = 0;
        Gvelocity = 0;
        StartVelocity = _startVelocity;
        maxHeight = 0;
    } 

    void FixedUpdate()
    {
       
        Gravity();
      
    }

    public void Gravity()
    {
       
        double timeNow = Time.fixedTime - StartTime;
        float Vx = gameObject.GetComponent<Rigidbody>().velocity.x;
        float Vz = gameObject.GetComponent<Rigidbody>().velocity.z;


        timePassed = timeNow - prevtime;
        if (!fall)
        {
            Gvelocity = StartVelocity;
            fall = true;
        }
        else
        {
            // With gravity -9.81 and a 0.02 s step, each call adds -0.1962; OVelocity counts only
            // once because it is zeroed at the end of the call.
            Gvelocity = OVelocity + Gvelocity + timePassed * gravity;

        }
        StartVelocity = 0;
        

        // Drag grows with the square of speed, and Sign keeps it against the motion; it is
        // subtracted straight from velocity, without mass or step length.
        Ry = Drag * (A * P) / 2 * (Mathf.Sign((float)Gvelocity) * (Gvelocity * Gvelocity));
        Rx = Drag * (A * P) / 2 * (Mathf.Sign(Vx) * (Vx * Vx));
        Rz = Drag * (A * P) / 2 * (Mathf.Sign(Vz) * (Vz * Vz));

        Gvelocity = Gvelocity - Ry;
        Vx -= (float)Rx;
        Vz -= (float)Rz;

        gameObject.GetComponent<Rigidbody>().velocity = new Vector3(Vx, (float)Gvelocity, Vz);

        if (transform.position.y >= maxHeight)
        {
            maxHeight = transform.position.y;
        }

        TotalVelocity = Gvelocity;

        prevtime = timeNow;
        OVelocity = 0;
    }


    public void OnCollisionEnter(Collision col)   
    {
        colTime = time - prevColTime;
        if (col.transform.name ==  "Grond")
        {
            // TotalVelocity is negative while falling, so the rebound points upward: bounciness
            // 0.8 and -5 give 4.
            initMove(-(bounciness * TotalVelocity));

            // Set after initMove so that the next Gravity call takes the rebound speed as it is
            // and skips the gravity step.
            fall = false;
        }
        prevColTime = colTime;
    }

    void OnCollisionStay(Collision collision)
    {
        InCollision = true;
    }

    void OnCollisionExit(Collision collision)
    {
        InCollision = false;
    }
}
