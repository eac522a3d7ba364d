/*
 * Tracks the object selected in the editor scene, marks it with a cloned light, and backs the
 * delete, reset and save buttons. A left click raycasts up to 1000 units into the scene and
 * selects the hit object's parent when it has one, or the hit object itself when it has none.
 * CreateAim and CreateMR read selectedObj from here each fixed step to turn or move it. Reset and
 * load are raised and then cleared after 0.2 seconds by coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Craetecontrolles : MonoBehaviour {
public GameObject selectedObj;
public Light selectLight;
public Light TselectLight;
public Slider slider;
public GameObject cam;
public GameObject shooter;
public bool Reset;
public bool save;
public bool load;

public int count;
	void Start () {
	// The clone is what gets moved and parented to the selection, so the selectLight prefab itself
	// stays untouched.
	TselectLight = Instantiate(selectLight);
	load = true;
	StartCoroutine(Loadwait());
	}
	void FixedUpdate () {
	count = gameObject.GetComponent<SaveObjects>().count;
	StartCoroutine(savewait());
	if(Input.GetMouseButtonDown(0)){
	select();
}
	if(selectedObj != null){
	TselectLight.transform.position = selectedObj.transform.position;
	TselectLight.transform.SetParent(selectedObj.transform);
}
	if(save){
	save = false;
}
	TselectLight.enabled = true;
	cam = GameObject.FindGameObjectWithTag("MainCamera");
	}
	void select()
{
 RaycastHit hit;
 Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
 GameObject selectedBefore = selectedObj;
 if (Physics.Raycast(ray, out hit, 1000))
 {
 if(hit.transform.parent != null){
// A click on any child of "Gym" keeps the previous selection.
if(hit.transform.parent.name == "Gym"){
selectedObj = selectedBefore;
}else{
GameObject hitObject = GameObject.Find(hit.transform.name);

if(hit.transform.GetComponent<ShootTag>() != null){
slider.value = hit.transform.GetComponent<ShootTag>().shootfloat;
}
// Selecting by the parent's name makes a click on a child pick the whole group, and
// GameObject.Find returns the first object with that name.
selectedObj = GameObject.Find(hitObject.transform.parent.name);
}
}else {
	if(hit.transform.GetComponent<ShootTag>() != null){
slider.value = hit.transform.GetComponent<ShootTag>().shootfloat;
}
selectedObj = GameObject.Find(hit.transform.name);

}
}
	}
	public void deleteObj(){
	if(selectedObj != null){
	if(selectedObj != cam){
	Destroy(selectedObj);
	// The camera becomes the selection, and a new light is cloned because the old one was parented
	// to the destroyed object and went with it.
	selectedObj = cam;
	TselectLight = Instantiate(selectLight);

}
}
}
	public void ResetObj(){
	Reset = true;
	StartCoroutine(resetwait());
	
}
	public void saveData(){
	GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().save = true;
}
	IEnumerator resetwait(){
	yield return new WaitForSeconds(0.2f);
	Reset = false;
	}
	IEnumerator savewait(){
	yield return new WaitForSeconds(0.002f);
	save = false;
	}
	IEnumerator Loadwait(){
	yield return new WaitForSeconds(0.2f);
	load = false;
	}
}
