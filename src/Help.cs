/*
 * Update shows helpimg while help is true, and both button handlers toggle that one flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help : MonoBehaviour {
public Image helpimg;
public bool help;
	void Start () {
	
	}
	
	void Update () {
	if(help){
	helpimg.enabled = true;
}
	if(!help){
	helpimg.enabled = false;
}
	}
	public void helpvoid(){
	help = !help;
}
	
	public void BAckvoid(){
	help = !help;
}
}
