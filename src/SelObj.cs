using UnityEngine;

/// <summary>
/// This component has no behaviour; its Unity messages are empty.
/// </summary>
public class SelObj : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {

    }
}
