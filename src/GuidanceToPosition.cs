using UnityEngine;

public class GuidanceToPosition : MonoBehaviour
{
    public GameObject definedButton;

    public Transform player;

    public Vector3 AimPosition;

    // Start is called before the first frame update
    void Start()
    {
        definedButton = gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        // Fires only when this object is the nearest collider under the cursor.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            // AimPosition is a world position, not an offset from this object, so every click puts
            // the player on the same spot.
            player.transform.position = AimPosition;
        }
    }

}
