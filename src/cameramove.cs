/*
 * Flies a camera rig while the right mouse button is held. Update moves it in its own local frame
 * from axis and WASD input, and FixedUpdate hides the cursor and turns it by the yaw of a separate
 * object. On start it restores a position saved as text under a PlayerPrefs key, then deletes the
 * key so it applies once.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class cameramove : MonoBehaviour
{
    public float zoomSensitivity = 10.0f;
    public float mouseSensitivity = 5.0f;
    public float speedSensitivity = 2.0f;
    private float m_deltX;
    private float m_deltY;
    public GameObject mainCamera;
    public GameObject Camera;
    void Start()
    {
        m_deltX = mainCamera.transform.rotation.eulerAngles.x;
        m_deltY = mainCamera.transform.rotation.eulerAngles.y;

        if (PlayerPrefs.HasKey("PlayerLocation"))
        {
            mainCamera.transform.position =Parse(PlayerPrefs.GetString("PlayerLocation"));
            PlayerPrefs.DeleteKey("PlayerLocation");
        }
    }
    void Update()
    {
        if (Input.GetMouseButton(1))
        {
            UFOMove();
        }
    }
    static public Vector3 Parse(string s)
    {
        // Accepts Vector3.ToString style text, so "(1.5, 2, 3)" becomes 1.5, 2, 3. Invariant
        // culture keeps the dot as the decimal separator, and fewer than three parts throws.
        s = s.Replace("(", "").Replace(")", "");
        var es = s.Split(',');

        return new Vector3(float.Parse(es[0], CultureInfo.InvariantCulture), float.Parse(es[1], CultureInfo.InvariantCulture), float.Parse(es[2], CultureInfo.InvariantCulture));
    }
    private void FixedUpdate()
    {
        if (Input.GetMouseButton(1))
        {
            LockCursor(true);
            Lookrotation();
        }
        else
        {
            LockCursor(false);
        }

    }
    void UFOMove()
    {
        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");
        if (Input.GetKey(KeyCode.W))
        {
            vertical += 1;
        }
        else if (Input.GetKey(KeyCode.S))
        {
            vertical -= 1;
        }

        if (Input.GetKey(KeyCode.A))//向左飞
        {
            horizontal -= 1;
        }
        else if (Input.GetKey(KeyCode.D))//向右飞
        {
            horizontal += 1;
        }

        // Shift doubles both inputs, so with W alone and speedSensitivity 2 the rig moves 4 units
        // per second forward.
        if (Input.GetKey(KeyCode.LeftShift))//加速
        {
            horizontal *= 2;
            vertical *= 2;
        }

        mainCamera.transform.Translate(Vector3.forward * vertical * speedSensitivity * Time.deltaTime);
        mainCamera.transform.Translate(Vector3.right * horizontal * speedSensitivity * Time.deltaTime);
        mainCamera.transform.Translate(0.0f * Vector3.up);
    }
    void Lookrotation()
    {

        // The other object's local yaw is added again on every fixed step, so the rig keeps
        // turning while that angle is nonzero and the button is held.
        m_deltY = Camera.transform.localEulerAngles.y;

        mainCamera.transform.Rotate(0, m_deltY, 0);

    }

    private void LockCursor(bool b)
    {
        Cursor.visible = b ? false : true;
    }
    private float ClampAngle(float angle, float minAngle, float maxAngle)
    {
        if (angle <= -360)
        {
            angle += 360;
        }
        if (angle >= 360)
        {
            angle -= 360;
        }
        return Mathf.Clamp(angle, minAngle, maxAngle);
    }

}
