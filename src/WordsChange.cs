/*
 * Shows material 0 at start; the first click on this object swaps to a random later material, and
 * flag blocks every click after that.
 */
using UnityEngine;
using UnityEngine.Events;

public class WordsChange : MonoBehaviour
{
    public GameObject definedButton;
    public Material[] material;
    Renderer rend;
    public int i;

    private int j = 0;

    private int flag = 0;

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
        // Integer Random.Range excludes i, so the pick is 1 to i - 1; with i = 4 it is material 1,
        // 2 or 3.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject && flag == 0)
        {
            //洗牌

            rend.sharedMaterial = material[Random.Range(1, i)];                             
            flag = 1;
        }

    }
}
