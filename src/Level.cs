/*
 * Loads the scene named in levelname when this UI element is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Level : MonoBehaviour,IPointerClickHandler {
public string levelname;
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void OnPointerClick(PointerEventData eventData){
	SceneManager.LoadScene(levelname);
	}
}
