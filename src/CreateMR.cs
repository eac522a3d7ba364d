/*
 * Lets held UI buttons rotate or move the object selected in the editor scene. Each fixed step it
 * reads selectedObj from the Craetecontrolles on "CanvasCreate", and the button's own name picks
 * the action: "(1)" names rotate it at 80 degrees per second, while names ending in M move it one
 * unit per second. Pointer down and up set rotate or move only for names in that group, so a
 * button outside both groups does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CreateMR : MonoBehaviour,IPointerDownHandler, IPointerUpHandler {
public bool rotate;
public bool move;
public GameObject sObj;
	void Start () {
	
	}

	void FixedUpdate () {
	sObj = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().selectedObj;
	// With no selection, every rotation and move is skipped for this step.
	if(sObj != null){
	if(rotate && gameObject.name == "UP (1)"){
	sObj.transform.Rotate(Vector3.left * 80 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Down (1)"){
	sObj.transform.Rotate(Vector3.right * 80 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Right (1)"){
	sObj.transform.Rotate(Vector3.up * 80 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "left (1)"){
	sObj.transform.Rotate(Vector3.down * 80 * Time.fixedDeltaTime);
	}
	
		if(move && gameObject.name == "UPM"){
	// Translate uses the object's local axes by default, so "UPM" moves along its own up, which
	// shifts as the object is rotated.
	sObj.transform.Translate(Vector3.up * 1f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "DownM"){
	sObj.transform.Translate(Vector3.down * 1f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "RightM"){
	sObj.transform.Translate(Vector3.right * 1f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "leftM"){
	sObj.transform.Translate(Vector3.left * 1f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "ForwM"){
	sObj.transform.Translate(Vector3.forward * 1f * Time.fixedDeltaTime);
	}
		if(move && gameObject.name == "BackM"){
	sObj.transform.Translate(Vector3.back * 1f * Time.fixedDeltaTime);
	}
	}
	}
	public void OnPointerDown(PointerEventData eventData){
	if(gameObject.name == "UP (1)" || gameObject.name == "Down (1)" ||gameObject.name == "Right (1)" ||gameObject.name == "left (1)"){
	rotate = true;
	}
	if(gameObject.name == "UPM" || gameObject.name == "DownM" ||gameObject.name == "RightM" ||gameObject.name == "leftM" || gameObject.name == "ForwM" || gameObject.name == "BackM" ){
	move = true;
	}
}
public void OnPointerUp(PointerEventData eventData){
	if(gameObject.name == "UP (1)" || gameObject.name == "Down (1)" ||gameObject.name == "Right (1)" ||gameObject.name == "left (1)"){
	rotate = false;
	}
		if(gameObject.name == "UPM" || gameObject.name == "DownM" ||gameObject.name == "RightM" ||gameObject.name == "leftM" || gameObject.name == "ForwM" || gameObject.name == "BackM" ){
	move = false;
	}
}
}
