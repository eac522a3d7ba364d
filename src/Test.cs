using UnityEngine;

/// <summary>
/// Aims a launch at target that peaks at height h, and draws the predicted arc every frame.
/// </summary>
public class Test : MonoBehaviour
{
    public GameObject ball;
    public GameObject height;

    public float h = 25f;
    public float gravity = -9.81f;
    public Transform target;
    public Vector3 velocityX;
    public Vector3 velocityZ;
    public Vector3 velocityY;
    public Vector3 Force;

    public float Ry;
    public float Rx;
    public float Rz;
    public float Drag;
    public float A;
    public float P;


    private LaunchData CalculateLaunchVelocity()
    {
        float displacementY = target.position.y - transform.position.y;
        Vector3 displacementX = new Vector3(target.position.x - transform.position.x, 0, 0);
        Vector3 displacementZ = new Vector3(0, 0, target.position.z - transform.position.z);

        // This is the rise time to the apex plus the fall time to the target. With h 25, gravity
        // -9.81 and displacementY 0, it is about 2.26 + 2.26 = 4.52 s. h must be positive and at
        // least displacementY, or a root is NaN.
        float timetoTarget = Mathf.Sqrt(-2 * h / gravity) + Mathf.Sqrt(2 * (displacementY - h) / gravity);
        // sqrt(-2gh) is the launch speed needed to reach the apex, about 22.1 for h 25. Like
        // drawPath and timetoTarget, it leaves drag out.
        velocityY = Vector3.up * Mathf.Sqrt(-2 * gravity * h);
        // The horizontal parts cover each displacement in the flight time.
        velocityX = displacementX / timetoTarget;
        velocityZ = displacementZ / timetoTarget;

        


        // -Sign(gravity) makes the vertical part point up when gravity is negative.
        return new LaunchData(velocityX + velocityZ + (velocityY * -Mathf.Sign(gravity)), timetoTarget);
    }

    // Use this for initialization
    void Start()
    {
        // ball must carry a Test3 component.
        Drag = ball.GetComponent<Test3>().Drag;
        A =ball.GetComponent<Test3>().A;
        P= ball.GetComponent<Test3>().P;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            launch();
        }
        Drag = ball.GetComponent<Test3>().Drag;
        // Cross-section area, taking the X scale as the diameter. A scale of 1 gives π × 0.25 ≈
        // 0.785.
        A = Mathf.PI * ((ball.transform.localScale.x/2) * (ball.transform.localScale.x/2));
        P = ball.GetComponent<Test3>().P;
        drawPath();
        // h follows the marker's height, so moving the marker up or down sets the arc's peak.
        h = height.transform.position.y - transform.position.y;
        // The marker's X and Z are set to the midpoint between this position and the target.
        height.transform.position = new Vector3(transform.position.x + (target.position.x - transform.position.x) / 2, height.transform.position.y, transform.position.z + (target.position.z - transform.position.z) / 2);
    }

    private void FixedUpdate()
    {

    }

    void drawPath()
    {
        LaunchData launchData = CalculateLaunchVelocity();
        Vector3 previouspoint = transform.position;

        int reso = 30;
        for (int i = 1; i <= reso; i++)
        {
            float simulationTime = (float)i/reso * launchData.TimeToTarget;
            // Samples s = v·t + g·t²/2 at 30 points up to TimeToTarget, with no drag term.
            Vector3 displacement = launchData.Vi * simulationTime + Vector3.up * gravity * simulationTime * simulationTime / 2;
            Vector3 drawpoint = transform.position + displacement;
            Debug.DrawLine(previouspoint, drawpoint, Color.blue);
            previouspoint = drawpoint;
        }
    }

    void launch()
    {
        GameObject ballClone = Instantiate(ball, gameObject.transform.position, gameObject.transform.rotation);
        ballClone.GetComponent<Rigidbody>().velocity = CalculateLaunchVelocity().Vi;
        ballClone.GetComponent<Test3>().OVelocity = CalculateLaunchVelocity().Vi.y;
    }

    struct LaunchData
    {
        public readonly Vector3 Vi;
        public readonly float TimeToTarget;

        public LaunchData(Vector3 Vi, float TimeToTarget)
        {
            this.Vi = Vi;
            this.TimeToTarget = TimeToTarget;
        }
    }
}
