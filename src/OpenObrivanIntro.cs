using UnityEngine;

/// <summary>
/// Hides Intro at start and shows it once a left click's ray from the main camera hits this
/// object's own collider.
/// </summary>
public class OpenObrivanIntro : MonoBehaviour
{
    public GameObject Intro;
    public GameObject definedButton;

    void Start()
    {
        // Replaces any Inspector value with this object.
        definedButton = gameObject;
        Intro.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Input.GetMouseButtonDown(0)&&Physics.Raycast(ray,out hit)&&hit.collider.gameObject==gameObject)
        {
            Intro.SetActive(true);
        }
    }
}
