/*
 * Switches the editor between player mode and object mode on click. Player mode shows the Player
 * sprite, hides PlayerO and shows ObjO, and object mode does the reverse; Update reapplies the
 * current state every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class plObj : MonoBehaviour,IPointerClickHandler {
public Sprite Player;
public Sprite obj;
public bool player = true;
public Button plobj;
public GameObject PlayerO;
public GameObject ObjO;
	void Start () {
	
	}
	void Update () {
if(player){
	gameObject.GetComponent<Image>().sprite = Player;
PlayerO.SetActive(false);
ObjO.SetActive(true);

}
if(!player){
gameObject.GetComponent<Image>().sprite = obj;
PlayerO.SetActive(true);
ObjO.SetActive(false);
}
	}
	public void OnPointerClick(PointerEventData eventData){
	player = !player;
	if(player){
	gameObject.GetComponent<Image>().sprite = Player;
PlayerO.SetActive(false);
ObjO.SetActive(true);
}
if(!player){
gameObject.GetComponent<Image>().sprite = obj;
PlayerO.SetActive(true);
ObjO.SetActive(false);
}
	}
}
