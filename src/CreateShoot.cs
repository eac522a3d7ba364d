using UnityEngine;
using UnityEngine.EventSystems;

public class CreateShoot : MonoBehaviour, IPointerClickHandler
{
    public GameObject selObj;
    public GameObject shooter;
    public GameObject Tball;
    public GameObject BBall;
    public GameObject Arrow;
    public float shootforce;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        selObj = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().selectedObj;

        if(selObj != null)
        {
            // An object without ShootTag clears shooter, so a click then does nothing.
            if(selObj.GetComponent<ShootTag>() != null)
            {
                shooter = selObj.GetComponent<ShootTag>().Sht;
            }
            else
            {
                shooter = null;
            }
        }
    }

    /// <summary>
    /// Fires only when an object is selected and the last selected object carried a ShootTag; the
    /// object is hidden so only its projectile shows.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if(shooter != null && selObj != null)
        {
            if (selObj.GetComponent<Collider>() != null)
            {
                selObj.GetComponent<Collider>().enabled = false; //원근 때문에 맞아서 제거될걸 방지
            }
            if (selObj.GetComponent<MeshRenderer>() != null)
            {
                selObj.GetComponent<MeshRenderer>().enabled = false;
            }
            for (int i = 0; i < selObj.transform.childCount; i++) //자식오브젝트 (화염방사기) 비활성화
            {
                selObj.transform.GetChild(i).gameObject.SetActive(false);
            }

            for (int i = 0; i < 1; i++) 
            {
                GameObject shootball = Instantiate(shooter, selObj.transform.position, selObj.transform.rotation);
                // Pushes along world forward, not the object's facing. With shootfloat 2 and a
                // 0.02 fixedDeltaTime the force is 2 × 500 × 0.02 = 20.
                shootball.GetComponent<Rigidbody>().AddForce(Vector3.forward *
                    selObj.GetComponent<ShootTag>().shootfloat * 500f * Time.fixedDeltaTime);
            }

        }
    }
}
