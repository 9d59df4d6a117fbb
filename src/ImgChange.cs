/*
 * Cycles this object's renderer through a list of materials, advancing one step per click on its
 * own collider and starting from the first.
 */
using UnityEngine;
using UnityEngine.Events;

public class ImgChange : MonoBehaviour
{
    public GameObject definedButton;
    public Material[] material;
    Renderer rend;
    public int i;

    private int k = 0;

    // Start is called before the first frame update
    void Start()
    {
        definedButton = gameObject;

        rend = GetComponent<Renderer>();
        rend.sharedMaterial = material[0];
    }

    // Update is called once per frame
    void Update()
    {

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            
            k += 1;
            // Wraps at i, not at the array length; with i = 3 the shown indexes go 0, 1, 2, 0.
            if (k >= i)
            {
                k -= i;
            }
            rend.sharedMaterial = material[k];
        }
    }
}
