using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Opencreate : MonoBehaviour, IPointerClickHandler
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Loads the scene by its name, so "Create" must be in the build's scene list.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        SceneManager.LoadScene("Create");
    }

    
}
