/*
 * Rotates the object in aim at 30 degrees per second while this UI element is held, turning up,
 * down, right or left as picked by the element's name: "UP", "Down", "Right" or "left".
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Aim : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
public GameObject aim;
public bool rotate;
	void Start () {
	
	}
	void FixedUpdate () {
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
	/// rotate is true from press to release, so the turn lasts exactly as long as the hold.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
	rotate = true;
}
public void OnPointerUp(PointerEventData eventData){
	rotate = false;
}
}
