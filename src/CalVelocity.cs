/*
 * Declares an empty component whose only member is an empty public constructor.
 */
using UnityEngine;

public class CalVelocity : MonoBehaviour {

    public CalVelocity()
    {

    }

    
}
