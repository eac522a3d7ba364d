/*
 * Relaunches the ball off two paddles named AI(1) and AI(2). A hit on either one zeroes the ball's
 * velocity and pushes it along that paddle's right axis, with the two paddles pushing in opposite
 * directions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ball : MonoBehaviour {

    public bool start;
    // Use this for initialization
    void Start ()
    {
        start = true;
	}

    // Update is called once per frame
    void Update()
    {

    }

    public void OnCollisionEnter(Collision collision)
    {

        if (collision.transform.name == "AI(1)")
        {
            // Zeroing first makes the rebound depend only on the push, not on the incoming speed.
            // At a 0.02 step the push is 10000 × 0.02 = 200.
            gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;        
            gameObject.GetComponent<Rigidbody>().AddForce(collision.transform.right * 10000 * Time.deltaTime);
        }
    

        if (collision.transform.name == "AI(2)")
        {

            gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;    
            gameObject.GetComponent<Rigidbody>().AddForce(collision.transform.right * -10000 * Time.deltaTime);
        }
    }

    IEnumerator waits()
    {
        yield return new WaitForSeconds(10);
    }
}
