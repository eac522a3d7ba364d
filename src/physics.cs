/*
 * Drives this Rigidbody's motion each fixed step with its own integration: vertical velocity grows
 * by gravity times elapsed time, and quadratic drag is then subtracted on all three axes. A
 * collision restarts the clock and seeds the next step with -bounciness times the last vertical
 * velocity, which gives a bounce. While contact lasts, incolTime rises until the vertical speed is
 * set to zero.
 */
using UnityEngine;

public class physics : MonoBehaviour {
public double prevtime;
public double StartTime;
public double BTime;
public double VTime;
public double colTime;
public double prevColTime;
public double time;
public double Gvelocity;
public double Fvelocity;
public double TotalVelocity;
public double gravity;
public double timePassed;
public double StartVelocity;
public bool fall = true;
public double bounciness;
public double OVelocity = 0;
public double incolTime = 0;

public double Ry = 0;
public double Rx = 0;
public double Rz = 0;
public float Drag;
public float A;
public float P;
public bool Collided;
public bool InCollision;

public double maxHeight;

	void Start () {
		// A is the cross-section of a sphere whose diameter is the x scale; for a scale of 1, A =
		// pi * 0.25, about 0.785.
		A = Mathf.PI * ((transform.localScale.x/2) * (transform.localScale.x/2));
		initMove(0);
		fall = true;
		print("velocity : " + gameObject.GetComponent<Rigidbody>().velocity.x);
	}
	void initMove(double _startVelocity){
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

	
	void FixedUpdate () {

Gravity();
if(InCollision){
incolTime = incolTime + 0.0015f;


}
}

	public void Gravity(){
	double CurrentTime = Time.fixedTime - StartTime;
	
	float Xvelocity = gameObject.GetComponent<Rigidbody>().velocity.x;
	float Zvelocity = gameObject.GetComponent<Rigidbody>().velocity.z;
	
	
	timePassed = CurrentTime - prevtime;
	// fall is false only right after a collision, so this step takes the bounce velocity in place
	// of integrating.
	if(!fall){
	Gvelocity = StartVelocity;
	fall = true;
	}
	else{
	// For example, with gravity = -9.81 and a 0.02 s step, Gvelocity drops by about 0.196 each
	// step.
	Gvelocity = OVelocity + Gvelocity + (timePassed * gravity);
	}
	StartVelocity = 0;
// Each drag term is Drag * A * P / 2 * v * |v|; keeping the sign of v means it is subtracted
// against the motion.
Ry = Drag * (A * P)/2 * (Mathf.Sign((float)Gvelocity) * (Gvelocity * Gvelocity));
Rx = Drag * (A * P)/2 * (Mathf.Sign(Xvelocity) * (Xvelocity * Xvelocity));
Rz = Drag * (A * P)/2 * (Mathf.Sign(Zvelocity) * (Zvelocity * Zvelocity));

Gvelocity = Gvelocity - Ry;
// After about 667 steps of contact incolTime reaches 1, and the vertical speed is reset.
if(incolTime >= 1)
Gvelocity = 0;
Xvelocity -= (float)Rx;
Zvelocity -= (float)Rz;
gameObject.GetComponent<Rigidbody>().velocity = new Vector3(Xvelocity, (float)Gvelocity, Zvelocity);


	if(transform.position.y >= maxHeight)
	{
	maxHeight = transform.position.y;
	}

	TotalVelocity = Gvelocity;
	prevtime = CurrentTime;
	OVelocity	= 0;
	
	}

public void OnCollisionEnter(Collision col){
colTime = time - prevColTime;
initMove(-bounciness * TotalVelocity);

fall = false;
prevColTime = colTime;

}
void OnCollisionStay(Collision collision){
InCollision = true;
}
void OnCollisionExit(Collision collision){
InCollision = false;
incolTime = 0;
}

}
