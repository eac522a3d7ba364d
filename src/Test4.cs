/*
 * Aims a ball to peak at height and land at distance. Start derives the launch velocities, sums
 * the drag the ball would lose in 0.0015 s steps, and spawns the ball with that loss added back.
 */
using UnityEngine;

public class Test4 : MonoBehaviour {
	public GameObject Ball;
	public GameObject HeightInd;
	public GameObject target;
	public float Gravity;
	public float height;
	public float distance;
	public float Viy;
	public float Vix;
	public float time;
    public float TotalRx = 0;
    public float TotalRy = 0;
    public float drag;
    public float A;
    public float P;
    // Use this for initialization
    void Start () {
        A = Mathf.PI * (Ball.transform.localScale.x / 2 * (Ball.transform.localScale.x / 2));
        // Needs Gravity negative; with -9.81 and height 5, Viy is about 9.90 and the time to the
        // peak about 1.01 s.
        Viy = Mathf.Sqrt(-2 * Gravity * height);
		time = (-Viy)/Gravity;
		// Halving distance puts the peak at the midpoint: a distance of 10 gives Vix about 4.95.
		Vix = distance/2/time;

		float _Viy = Viy;
		float _Vix = Vix;

		float Hy = 0;
		float Hx = 0;

		for(float passTime = 0; passTime < time; passTime += 0.0015f){
            float riseStep = _Viy / 2 * 0.0015f;
			Hy = Hy + riseStep;
			if(Hy <= height){
                float ry = drag * (A*P)/2 * (Mathf.Sign(_Viy) * (_Viy * _Viy));

                _Viy = _Viy - ry;
				TotalRy = TotalRy - ry;
			}

            float runStep = _Vix / 2 * 0.0015f;

			Hx = Hx + runStep;
			if(Hx <= distance){
                float rx = drag * (A*P) / 2 * (Mathf.Sign(_Vix) * (_Vix * _Vix));

                _Vix = _Vix - rx;
                TotalRx = TotalRx - rx;
			}
		}
		
        
		GameObject thisBall = Instantiate(Ball, gameObject.transform.position, gameObject.transform.rotation);
		// For positive speeds TotalRx holds the summed drag as a negative amount, so subtracting
		// it raises the launch speed.
		thisBall.GetComponent<Rigidbody>().velocity = new Vector3(Vix - TotalRx, 0, 0);
        // The vertical part goes through OVelocity, which Test3's next Gravity call adds once.
        thisBall.GetComponent<Test3>().OVelocity = Viy - TotalRy;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
