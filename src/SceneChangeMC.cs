/*
 * Loads the scene at build index 1 when a left mouse press hits this object's own collider through
 * the main camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChangeMC : MonoBehaviour
{
    public GameObject definedButton;

    void Start()
    {
        definedButton = gameObject;
    }

    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            SceneManager.LoadScene(1);
        }
    }
}
