using UnityEngine;

public class move : MonoBehaviour {

    public bool col;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Slides 0.1 units along local X each frame until the first collision.
        if (col == false)
        {
            gameObject.transform.Translate(new Vector3(0.1f, 0, 0));
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        col = true;
    }
}
