/*
 * Declares a behaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class PAuseCon : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
	
	}
}
