/*
 * Moves this object back and forth along its local x axis at movespeed, flipping direction
 * whenever its world x reaches stop or -stop.
 */
using UnityEngine;

public class TMove : MonoBehaviour {
public float movespeed;
public float stop;
bool changeDirection;
	void FixedUpdate () {
	if(gameObject.transform.position.x >= stop || gameObject.transform.position.x <= -stop){
	changeDirection = !changeDirection;
}
	if(changeDirection){
		gameObject.transform.Translate(Vector3.right * movespeed * Time.fixedDeltaTime);
	
}else{
		gameObject.transform.Translate(Vector3.right * -movespeed * Time.fixedDeltaTime);
}
	}
}
