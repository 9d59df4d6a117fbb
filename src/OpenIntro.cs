/*
 * Hides an intro object at start and shows it when a left mouse press hits this object's collider;
 * nothing in this class hides it again.
 */
using UnityEngine;

public class OpenIntro : MonoBehaviour
{
    public GameObject Intro;
    public GameObject definedButton;

    void Start()
    {
        definedButton = gameObject; 
        Intro.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            Intro.SetActive(true);
        }
    }
}
