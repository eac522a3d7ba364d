using UnityEngine;

public class Destroy : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// Removes this object half a second after it touches something named exactly "Floor".
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.transform.name == "Floor")
        {
            Destroy(gameObject, 0.5f);
        }


    }

}
