/*
 * Plays this object's AudioSource on every collision and stops it 0.3 seconds later through a
 * coroutine, so each hit gives a short sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class PPballSound : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void OnCollisionEnter(Collision collision){
		
		gameObject.GetComponent<AudioSource>().Play();
		StartCoroutine(stop());
	}
	public IEnumerator stop(){
	yield return new WaitForSeconds(0.3f);
	this.gameObject.GetComponent<AudioSource>().Stop();
	}
}
