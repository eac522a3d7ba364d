using UnityEngine;

public class AI : MonoBehaviour {

    public GameObject ball;
	// Use this for initialization
	void Start ()
    {
		
	}

    // Update is called once per frame
    void Update()
    {
        // Keeps its own X and tracks the ball on Y and Z every frame.
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, ball.transform.position.y, ball.transform.position.z);

    }
}
