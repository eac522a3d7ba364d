/*
 * Moves the camera object while a direction button is held. The "(1)" names rotate it at 30
 * degrees per second, and "UPM", "DownM", "RightM" and "leftM" move it 0.3 units per second.
 * Pointer down and up set rotate or move only when the button's name is in that group, and
 * FixedUpdate applies whichever flag is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class player : MonoBehaviour,IPointerDownHandler, IPointerUpHandler {
public bool rotate;
public bool move;
public GameObject cam;
	void Start () {
	
	}
	
	void FixedUpdate () {
	// No name belongs to both groups, so one button never rotates and moves at the same time.
	if(rotate && gameObject.name == "UP (1)"){
	cam.transform.Rotate(Vector3.left * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Down (1)"){
	cam.transform.Rotate(Vector3.right * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Right (1)"){
	cam.transform.Rotate(Vector3.up * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "left (1)"){
	cam.transform.Rotate(Vector3.down * 30 * Time.fixedDeltaTime);
	}
	
		if(move && gameObject.name == "UPM"){
	// Translate works in the camera's local space, so "UPM" follows the camera's own up axis as it
	// tilts.
	cam.transform.Translate(Vector3.up * 0.3f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "DownM"){
	cam.transform.Translate(Vector3.down * 0.3f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "RightM"){
	cam.transform.Translate(Vector3.right * 0.3f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "leftM"){
	cam.transform.Translate(Vector3.left * 0.3f * Time.fixedDeltaTime);
	}
	}
	public void OnPointerDown(PointerEventData eventData){
	if(gameObject.name == "UP (1)" || gameObject.name == "Down (1)" ||gameObject.name == "Right (1)" ||gameObject.name == "left (1)"){
	rotate = true;
	}
	if(gameObject.name == "UPM" || gameObject.name == "DownM" ||gameObject.name == "RightM" ||gameObject.name == "leftM"){
	move = true;
	}
}
public void OnPointerUp(PointerEventData eventData){
	if(gameObject.name == "UP (1)" || gameObject.name == "Down (1)" ||gameObject.name == "Right (1)" ||gameObject.name == "left (1)"){
	rotate = false;
	}
		if(gameObject.name == "UPM" || gameObject.name == "DownM" ||gameObject.name == "RightM" ||gameObject.name == "leftM"){
	move = false;
	}
}
}
