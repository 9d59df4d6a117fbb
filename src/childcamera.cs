/*
 * Pitches the camera it sits on while the left mouse button is held, hiding the cursor. The cursor
 * is shown again only when neither mouse button is down, so it stays hidden during right-button
 * flying.
 */
using UnityEngine;

public class childcamera : MonoBehaviour
{
    public float zoomSensitivity = 10.0f;
    public float mouseSensitivity = 5.0f;
    public float speedSensitivity = 20.0f;
    private float m_deltX;
    private float m_deltY;
    private Camera childCamera;

    void Start()
    {
        childCamera = GetComponent<Camera>();
        m_deltX = childCamera.transform.rotation.eulerAngles.y;
        m_deltY = childCamera.transform.rotation.eulerAngles.x;
    }
    void Update()
    {

        if (Input.GetMouseButton(0))
        {

            LockCursor(true);
            ULRotation();
        }
        else if (!Input.GetMouseButton(1))
        {
            LockCursor(false);
        }
    }
    private void ULRotation()
    {
        // Yaw stays at its starting value and only pitch accumulates; upward mouse motion lowers
        // the angle and tilts the view up.
        m_deltY -= Input.GetAxis("Mouse Y") * mouseSensitivity;
        childCamera.transform.rotation = Quaternion.Euler(m_deltY, m_deltX, 0);
    }
    private void LockCursor(bool b)
    {
        Cursor.visible = b ? false : true;
    }
}
