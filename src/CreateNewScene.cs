using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CreateNewScene : MonoBehaviour, IPointerClickHandler
{
    public InputField InName;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerClick(PointerEventData eventData) //무대 생성
    {
        // Adds an empty scene beside the loaded ones; Unity throws on an empty or duplicate name.
        SceneManager.CreateScene(InName.text);
    }
}
