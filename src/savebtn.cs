using UnityEngine;
using UnityEngine.EventSystems;

public class savebtn : MonoBehaviour, IPointerClickHandler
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
    /// Only raises the flag. Each SaveObjData writes its file on its next FixedUpdate.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().save = true;
    }
}
