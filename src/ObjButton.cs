/*
 * Toggles objIns by click. Each click flips obj, and every frame Update copies obj onto objIns's
 * active state. ObjData only holds a position array and a value.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ObjButton : MonoBehaviour, IPointerClickHandler
{
    public GameObject objIns;
    public GameObject objec;
    public GameObject player;
    public bool obj;

    // Use this for initialization
    void Start()
    {
   
    }

    // Update is called once per frame
    void Update()
    {
        if (obj)
        {
            objIns.SetActive(true);
        }
        else
        {
            objIns.SetActive(false);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {

        obj = !obj;
    }

   

}
public class ObjData
{

    public float[] position;
    
    public float value;

    public ObjData()
    {



    }


}
