/*
 * Rotates whatever object Craetecontrolles on "CanvasCreate" has selected, at 30 degrees per
 * second while this UI element is held, with the direction chosen by the element's name.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CreateAim : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
public GameObject aim;
public bool rotate;
	void Start () {
	
	}
	void FixedUpdate () {
	// Read every step so rotation follows selection changes; with no selection nothing turns.
	aim = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().selectedObj;
	if(aim == null) return;
	if(rotate && gameObject.name == "UP"){
	aim.transform.Rotate(Vector3.left * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Down"){
	aim.transform.Rotate(Vector3.right * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "Right"){
	aim.transform.Rotate(Vector3.up * 30 * Time.fixedDeltaTime);
	}
		if(rotate && gameObject.name == "left"){
	aim.transform.Rotate(Vector3.down * 30 * Time.fixedDeltaTime);
	}
	}
	/// <summary>
	/// rotate stays true from press to release, so the selected object turns for as long as the
	/// hold lasts.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
	rotate = true;
}
public void OnPointerUp(PointerEventData eventData){
	rotate = false;
}
}
