/*
 * Raises OnClick when a left mouse press lands on this object's own collider, as seen through the
 * main camera.
 */
using UnityEngine;
using UnityEngine.Events;

public class GetButton : MonoBehaviour
{
    public GameObject definedButton;

    public UnityEvent OnClick = new UnityEvent();

    void Start()
    {
        definedButton = gameObject;
    }

    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        // Raycast reports only the nearest hit, so a collider in front of this one takes the
        // click.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            Debug.Log("Button Clicked");

            OnClick.Invoke();
        }
    }
}
