using UnityEngine;
using UnityEngine.EventSystems;

public class play : MonoBehaviour, IPointerClickHandler
{

    public GameObject playp;
    public GameObject lvl;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Swaps the panels on each click. Both references must be assigned in the Inspector.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        playp.SetActive(false);
        lvl.SetActive(true);
    }
}
