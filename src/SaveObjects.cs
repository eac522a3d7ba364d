/*
 * Keeps the scene's list of placed objects and writes and reads it as three files under Game_data:
 * type IDs, names and a count. On Start it loads the lists and spawns one prefab per type ID,
 * renamed so that each clone's SaveObjData finds its own file. When save is set, FixedUpdate
 * writes the lists and then raises the Craetecontrolles save flag that makes each object write its
 * pose.
 */
using System.IO;
using UnityEngine;

public class SaveObjects : MonoBehaviour {

    public string[] objects;
    public GameObject[] GO;
    public string[] GOID;
    public bool save;
    public int count;
    // Use this for initialization
    void Start () {
        
        LoadObject();

        
    }
	
	// Update is called once per frame
	void FixedUpdate ()
    {

        
        // Clears its own flag, writes the type and name lists and the count, then raises the Craetecontrolles
        // flag so each object writes its own file.
        if (save==true)
        {
            save = false;
            // The lists are written first, in this order, because saveCount does not create the
            // Game_data directory and relies on saveObjectType having done so.
            saveObjectType();
            saveobjName();
            saveCount();
            GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().save = true;

        }

        // count follows the name list length, so the count written above comes from the previous
        // step or from loading.
        count = objects.Length;
    }


    public void LoadObject()
    {
        if (File.Exists(Application.persistentDataPath + "/Game_data/count.txt"))
        {
            string[] countLines = File.ReadAllLines(Application.persistentDataPath + "/Game_data/count.txt");
            count = int.Parse(countLines[0]);
        }
        if (File.Exists(Application.persistentDataPath + "/Game_data/ObjectsType.txt"))
        {
            GOID = File.ReadAllLines(Application.persistentDataPath + "/Game_data/ObjectsType.txt");
        }

        if (File.Exists(Application.persistentDataPath + "/Game_data/ObjectsNames.txt"))
        {
            objects = File.ReadAllLines(Application.persistentDataPath + "/Game_data/ObjectsNames.txt");
        }

        for (int i = 0; i < GOID.Length; i++)
        {

            // Each GOID entry is parsed as an index into the GO prefab array and paired with the
            // name at the same index, so objects must be at least as long as GOID. Null prefab
            // slots are skipped.
            if (GO[int.Parse(GOID[i])] != null)
            {
                GameObject gameobj = Instantiate(GO[int.Parse(GOID[i])]);
                gameobj.transform.name = objects[i];


            }
        }

    }

    public void saveCount()
    {
        string[] countLines = new string[1];
        countLines[0] = count.ToString();
        File.WriteAllLines(Application.persistentDataPath + "/Game_data/count.txt", countLines);
    }

    public void saveObjectType()
    {

        if (Directory.Exists(Application.persistentDataPath + "/Game_data"))
        {
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/ObjectsType.txt", GOID);
        }
        else
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Game_data");
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/ObjectsType.txt", GOID);
        }
    }
    public void saveobjName()
    {

        if (Directory.Exists(Application.persistentDataPath + "/Game_data"))
        {
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/ObjectsNames.txt", objects);
        }
        else
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Game_data");
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/ObjectsNames.txt", objects);
        }
    }
}
