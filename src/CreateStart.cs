using UnityEngine;

/// <summary>
/// Only holds the gym reference; Start and Update do nothing.
/// </summary>
public class CreateStart : MonoBehaviour
{
    public GameObject gym;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
