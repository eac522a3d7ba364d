/*
 * On spawn, pushes this object forward with force scaled by the slider of the controlles on the
 * object named canName.
 */
using UnityEngine;

public class Shoot : MonoBehaviour {
public string canName;

	void Start () {
	gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.forward * GameObject.Find(canName).GetComponent<controlles>().slider.value * 1000 * Time.fixedDeltaTime);
	}
	
	void Update () {
	
	}
}
