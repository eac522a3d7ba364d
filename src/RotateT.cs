/*
 * Spins this object about its up axis at rotatespeed degrees per second.
 */
using UnityEngine;

public class RotateT : MonoBehaviour {
public float rotatespeed;
	void FixedUpdate () {
		gameObject.transform.Rotate(Vector3.up* rotatespeed * Time.fixedDeltaTime);
	}
}
