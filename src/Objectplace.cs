using UnityEngine;
using UnityEngine.EventSystems;

public class Objectplace : MonoBehaviour, IPointerClickHandler
{
    public GameObject ObjI;
    public GameObject cam;
    public int ID;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
    }

    /// <summary>
    /// Spawns ObjI two units in front of the camera, then grows the SaveObjects arrays by one slot
    /// and records the new object there.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        GameObject _ObjI = Instantiate(ObjI, cam.transform.position, cam.transform.rotation);
        _ObjI.transform.Translate(Vector3.forward * 2);

        // Saved files are named after the object, so the running ID suffix keeps names from this
        // button distinct. IDs already in the list, such as those of a reloaded track, are skipped.
        while (System.Array.IndexOf(GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects, _ObjI.transform.name + ID) >= 0) ID++;
        _ObjI.transform.name = _ObjI.transform.name + ID.ToString();
        ID++;

        GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().count++;
        int count1 = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().count;

        string[] objectss = GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects;
        string[] GOIDD = GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID;

        // Both arrays are rebuilt at count1 entries. The loop copies the first count1 - 1 old
        // entries and the new object takes the last slot. For example, count 3 copies indexes 0
        // and 1 and writes index 2. The old arrays must hold at least count1 - 1 entries.
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects = new string[count1];
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID = new string[count1];

        for (int i = 0; i < count1 - 1; i++)
        {
            if (objectss[i] != null)
            {
                GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects[i] = objectss[i];
            }
            if (GOIDD[i] != null)
            {

                GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID[i] = GOIDD[i];

            }
        }

        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects[count1 - 1] = _ObjI.transform.name;
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID[count1 - 1] = _ObjI.GetComponent<SaveObjData>().ID.ToString();

        if (_ObjI.GetComponent<ShootTag>() != null)
        {
            // These are the starting slider values for the two half-pipe tags. Any other tag keeps
            // the prefab's slider value.
            if (_ObjI.GetComponent<ShootTag>().shttag == "halfPipe")
            {
                _ObjI.GetComponent<ShootTag>().slider.value = 0.3f;
            }
            if (_ObjI.GetComponent<ShootTag>().shttag == "HAlfPipe 1")
            {
                _ObjI.GetComponent<ShootTag>().slider.value = 3f;
            }
        }

    

    }
}
