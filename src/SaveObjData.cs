/*
 * Saves one placed object's pose and value to its own text file and restores them on load. Start
 * captures the transform into a string array, then loadData overwrites the pose and value if a
 * file for this name exists. FixedUpdate rebuilds the same array every physics step and, while the
 * Craetecontrolles save flag is set, rewrites the file each step. The value comes in from ShootTag
 * and goes back to it on load.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;

public class SaveObjData : MonoBehaviour
{
    public float[] position;
    public float[] rotation;
    public float rotX;
    public float rotY;
    public float rotZ;
    public float value;
    public string[] data;
    public string name;
    public string GOType;
    public int ID;

	// Use this for initialization
	void Start ()
    {
        // The name is read in Start, so a rename made right after Instantiate, as Objectplace
        // does, is the one used for the file name.
        name = gameObject.transform.name;
        position = new float[3];
        position[0] = gameObject.transform.position.x;
        position[1] = gameObject.transform.position.y;
        position[2] = gameObject.transform.position.z;

        rotation = new float[3];
        rotation[0] = gameObject.transform.eulerAngles.x;
        rotation[1] = gameObject.transform.eulerAngles.y;
        rotation[2] = gameObject.transform.eulerAngles.z;

        data = new string[8];
        data[0] = position[0].ToString();
        data[1] = position[1].ToString();
        data[2] = position[2].ToString();
        data[3] = rotation[0].ToString();
        data[4] = rotation[1].ToString();
        data[5] = rotation[2].ToString();
        data[6] = value.ToString();



        loadData();
        
    }
	
	// Update is called once per frame
	void FixedUpdate ()
    {

        
        rotX = gameObject.transform.eulerAngles.x;
        rotY = gameObject.transform.eulerAngles.y;
        rotZ = gameObject.transform.eulerAngles.z;

        position = new float[3];
        position[0] = gameObject.transform.position.x;
        position[1] = gameObject.transform.position.y;
        position[2] = gameObject.transform.position.z;

        rotation = new float[3];
        rotation[0] = gameObject.transform.eulerAngles.x;
        rotation[1] = gameObject.transform.eulerAngles.y;
        rotation[2] = gameObject.transform.eulerAngles.z;

        data = new string[8];
        data[0] = position[0].ToString();
        data[1] = position[1].ToString();
        data[2] = position[2].ToString();
        data[3] = rotation[0].ToString();
        data[4] = rotation[1].ToString();
        data[5] = rotation[2].ToString();
        data[6] = value.ToString();

        if (GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().save == true)
        {
            SaveData();
        }
    }


    public void SaveData()
    {

        // The directory is created on the first save, and the file path is
        // persistentDataPath/Game_data/<name>.txt.
        if (Directory.Exists(Application.persistentDataPath + "/Game_data"))
        {
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/" + name + ".txt", data);
        }
        else
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/Game_data");
            File.WriteAllLines(Application.persistentDataPath + "/Game_data/" + name + ".txt", data);
        }
    }

    public void loadData()
    {
        if (File.Exists(Application.persistentDataPath + "/Game_data/" + name + ".txt"))
        {
            // Parsing expects at least seven numeric lines. The pose is applied straight to the
            // transform, and the value is handed to ShootTag, which this object must have.
            data = File.ReadAllLines(Application.persistentDataPath + "/Game_data/" + name + ".txt");
            gameObject.transform.position = new Vector3(float.Parse(data[0]), float.Parse(data[1]), float.Parse(data[2]));
            gameObject.transform.eulerAngles = new Vector3(float.Parse(data[3]), float.Parse(data[4]), float.Parse(data[5]));
            value = float.Parse(data[6]);
            gameObject.GetComponent<ShootTag>().shootfloat = value;
        }

    }


}
