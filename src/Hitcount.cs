/*
 * Counts touches, by trigger or collision, with objects tagged "hitObj"; Cup and Target compare
 * hitcount with their countNeeded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Hitcount : MonoBehaviour {
public string target;
public int hitcount;
	void Start () {
	}

	void Update () {
	}
	void OnTriggerEnter(Collider other){
	if(other.transform.tag == "hitObj"){
	hitcount += 1;
}
	}
	void OnCollisionEnter(Collision col){
	if(col.transform.tag == "hitObj"){
	hitcount += 1;
}
	}
}
