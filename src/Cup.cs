/*
 * Serves as a goal for objects tagged "BAll". Outside the "Create" scene, a ball whose hit count
 * exactly equals countNeeded shows an ad if ready, is destroyed, and levelname is loaded. In
 * "Create", any such ball is simply destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Cup : MonoBehaviour {
public GameObject parent;
public int hitcount;
public int countNeeded;
public string levelname;
public float waittime;

	void Start () {
	
	}
	
	void FixedUpdate () {
	
	}
	void OnCollisionEnter(Collision col){
	if(col.transform.tag == "BAll"){
		if(SceneManager.GetActiveScene().name != "Create"){
	if(col.transform.GetComponent<Hitcount>().hitcount == countNeeded){
	if (Advertisement.IsReady())
            Advertisement.Show();
		Destroy(col.gameObject);
		SceneManager.LoadScene(levelname);
	}
}else{
Destroy(col.gameObject);
}
}
}
	
}
