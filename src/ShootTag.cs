/*
 * Gives a placed object an adjustable shot strength and makes it fire on contact. Each physics
 * step it copies shootfloat into SaveObjData. While the Craetecontrolles Reset flag is set, it
 * restores its collider, renderer and children. If this object is the selected one, it reads
 * shootfloat from the shared slider and sets the slider's range by tag. On a collision, an object
 * with Sht set hides itself and spawns one Sht.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShootTag : MonoBehaviour
{
    public string shttag;
    public GameObject Sht;
    public float shootfloat;
    public Slider slider;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (gameObject.GetComponent<SaveObjData>() != null)
        {
            gameObject.GetComponent<SaveObjData>().value = shootfloat;
        }
        if (GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().Reset)
        {
            if (gameObject.GetComponent<Collider>() != null)
            {
                gameObject.GetComponent<Collider>().enabled = true;
            }
            if (gameObject.GetComponent<MeshRenderer>() != null)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = true;
            }
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                gameObject.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
        // The slider is fetched every step, so every ShootTag object uses the one slider from
        // Craetecontrolles.
        slider = GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().slider;
        if (GameObject.Find("CanvasCreate").GetComponent<Craetecontrolles>().selectedObj == gameObject)
        {
            shootfloat = slider.value;
            if (shttag == "halfPipe")
            {
                slider.maxValue = 20f;

                // For halfPipe the slider value becomes the local z scale, capped at 20 by the
                // slider.
                gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, gameObject.transform.localScale.y, shootfloat);
                

            }
            if (shttag == "CrossArrow")
            {
                slider.maxValue = 70000f;
            }
            if (shttag == "BBall" || shttag == "TBall" )
            {
                slider.maxValue = 20000f;
            }
        }

    }
    public void OnCollisionEnter(Collision collision)
    {
        
        
            
        if (Sht != null)
        {
                
            if (gameObject.GetComponent<Collider>() != null)
            {
                gameObject.GetComponent<Collider>().enabled = false;
            }
            if (gameObject.GetComponent<MeshRenderer>() != null)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
            }
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                gameObject.transform.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < 1; i++)
            {
                GameObject shot = Instantiate(Sht, gameObject.transform.position, gameObject.transform.rotation);
                // The force points along world forward, not the object's facing. A shootfloat of
                // 20000 with a 0.02 step gives 20000 × 500 × 0.02 = 200000.
                shot.GetComponent<Rigidbody>().AddForce(Vector3.forward * shootfloat * 500f * Time.fixedDeltaTime);
            }
        }
        
    }
}
