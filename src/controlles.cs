/*
 * Handles the play scene's buttons: Pause toggles time and a pause panel, shoot spawns the shooter
 * prefab at the aimer's pose, and mainMenu shows an ad if ready and returns to "main".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;



public class controlles : MonoBehaviour {
public bool pause;
public GameObject shooter;
public GameObject aimer;
public GameObject PAuse;
public Slider slider;
public int dTime;


	void Start () {
	
	}
	
	
	void FixedUpdate () {

	}
	public void Pause(){
	pause = !pause;
	if(pause){
		Time.timeScale = 0;
		PAuse.SetActive(true);
	}
		if(!pause){
		Time.timeScale = 1;
		PAuse.SetActive(false);
	}
	}
	public void shoot(){
		GameObject shootclone = Instantiate(shooter, aimer.transform.position, aimer.transform.rotation);
		shootclone.transform.rotation = aimer.transform.rotation;
		// dTime is in seconds, and each shot is destroyed that long after it is fired.
		Destroy(shootclone, dTime);
	}
	public void mainMenu(){
		if (Advertisement.IsReady())
            Advertisement.Show();
		SceneManager.LoadScene("main");
	}
}
