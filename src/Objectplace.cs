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
        GameObject placedObj = Instantiate(ObjI, cam.transform.position, cam.transform.rotation);
        placedObj.transform.Translate(Vector3.forward * 2);

        // Saved files are named after the object, so the running ID suffix keeps names from this
        // button distinct. IDs already in the list, such as those of a reloaded track, are skipped.
        while (System.Array.IndexOf(GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects, placedObj.transform.name + ID) >= 0) ID++;
        placedObj.transform.name = placedObj.transform.name + ID.ToString();
        ID++;

        GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().count++;
        int newCount = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().count;

        string[] oldObjects = GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects;
        string[] oldGOID = GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID;

        // Both arrays are rebuilt at newCount entries. The loop copies the first newCount - 1 old
        // entries and the new object takes the last slot. For example, count 3 copies indexes 0
        // and 1 and writes index 2. The old arrays must hold at least newCount - 1 entries.
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects = new string[newCount];
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID = new string[newCount];

        for (int i = 0; i < newCount - 1; i++)
        {
            if (oldObjects[i] != null)
            {
                GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects[i] = oldObjects[i];
            }
            if (oldGOID[i] != null)
            {

                GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID[i] = oldGOID[i];

            }
        }

        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().objects[newCount - 1] = placedObj.transform.name;
        GameObject.Find("CanvasCreate").GetComponent<SaveObjects>().GOID[newCount - 1] = placedObj.GetComponent<SaveObjData>().ID.ToString();

        if (placedObj.GetComponent<ShootTag>() != null)
        {
            // These are the starting slider values for the two half-pipe tags. Any other tag keeps
            // the prefab's slider value.
            if (placedObj.GetComponent<ShootTag>().shttag == "halfPipe")
            {
                placedObj.GetComponent<ShootTag>().slider.value = 0.3f;
            }
            if (placedObj.GetComponent<ShootTag>().shttag == "HAlfPipe 1")
            {
                placedObj.GetComponent<ShootTag>().slider.value = 3f;
            }
        }

    

    }
}
