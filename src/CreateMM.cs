/*
 * Clicking this UI element shows an ad if one is ready, then loads the scene named "main".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;

public class CreateMM : MonoBehaviour,IPointerClickHandler {
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void OnPointerClick(PointerEventData eventData){
		if (Advertisement.IsReady())
            Advertisement.Show();
	SceneManager.LoadScene("main");
	}
}
