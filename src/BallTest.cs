using UnityEngine;

public class BallTest : MonoBehaviour
{
    public GameObject Ball;
    public float force;
    public float Rotx;
    public float Roty;
    public float dis;
    GameObject ball;
    // Use this for initialization
    void Start()
    {
        // For Rotx 10 this gives 10000 / 10 / 10000 = 0.1. Rotx 0 gives infinity, because float
        // division does not throw.
        dis = 10000 / Mathf.Abs(Rotx) / (Mathf.Abs(Rotx) * 1000f);

    transform.rotation = Quaternion.Euler(Rotx, 0, 0);
}
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ball = Instantiate(Ball, gameObject.transform.position, Quaternion.identity);
            // Force scales with frame time. For example, force 50000 over a 0.016 s frame gives
            // 800.
            ball.transform.GetComponent<Rigidbody>().AddForce(transform.forward * force * Time.deltaTime);
        }
        if (Input.GetKeyDown(KeyCode.Escape) && ball != null)
        {
            // This moves the last spawned ball back to the start.
            ball.transform.position = new Vector3(0, 0.03f , 0);
            ball.transform.rotation =  Quaternion.Euler(Rotx, 0, 0);
        }
    }
}
