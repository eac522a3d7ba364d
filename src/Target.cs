/*
 * Ends the level when a ball or ammo strikes this target outside the "Create" scene: it shows an
 * ad if one is ready, destroys the target and the projectile, and loads levelname. A projectile
 * tagged "BAll" or "Ammo" that carries a Hitcount must have at least countNeeded hits first, while
 * one without a Hitcount wins at once. In "Create", whatever collides is destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Target : MonoBehaviour {
public string levelname;
public int hitcount;
public int countNeeded;
public float waittime;
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
	if(SceneManager.GetActiveScene().name != "Create"){
	if(col.transform.GetComponent<Hitcount>() != null){
	if(col.transform.tag == "BAll"){
	if(col.transform.GetComponent<Hitcount>().hitcount >= countNeeded){
	if (Advertisement.IsReady())
            Advertisement.Show();
		Destroy(gameObject);
		Destroy(col.gameObject);
		SceneManager.LoadScene(levelname);
	}
}

	if(col.transform.tag == "Ammo"){
	if(col.transform.GetComponent<Hitcount>().hitcount >= countNeeded){
	if (Advertisement.IsReady())
            Advertisement.Show();
		Destroy(gameObject);
		Destroy(col.gameObject);
		SceneManager.LoadScene(levelname);
	}
}
}else{
if(col.transform.tag == "BAll"){
	if (Advertisement.IsReady())
            Advertisement.Show();
		Destroy(gameObject);
		Destroy(col.gameObject);
		SceneManager.LoadScene(levelname);
}
	if(col.transform.tag == "Ammo"){
	if (Advertisement.IsReady())
            Advertisement.Show();
		Destroy(gameObject);
		Destroy(col.gameObject);
		SceneManager.LoadScene(levelname);
}
}
}else{
Destroy(col.gameObject);
}

}
}
