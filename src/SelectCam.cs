using UnityEngine;
using UnityEngine.EventSystems;

public class SelectCam : MonoBehaviour, IPointerClickHandler
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Makes the object tagged MainCamera the selected object on CanvasCreate's Craetecontrolles.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().selectedObj = GameObject.FindGameObjectWithTag("MainCamera");
    }
}
