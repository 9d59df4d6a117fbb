/*
 * Turns a minimap click into camera travel. The click becomes a world point through the second
 * entry of Camera.allCameras, and Update moves the MainCamera-tagged object toward it at its
 * current height, within fixed bounds. A static flag carries the pending move from the click
 * handler to Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class smallmap : MonoBehaviour, IPointerClickHandler
{
    Vector3 worldPosition;       //最终坐标 
    Vector3 pointPSInLocal;
    private Camera[] cameras;
    private Transform point;
    private GameObject MainCamera;
    public static bool isGo = false;

    private static smallmap _instance;
    public static smallmap Instance
    {
        get
        {
            if (_instance == null)
                _instance = FindObjectOfType<smallmap>();
            return _instance;
        }
    }

    void Start()
    {
        point = gameObject.transform.Find("Image");
        pointPSInLocal = new Vector3(0, 0, 0);
        MainCamera = GameObject.FindWithTag("MainCamera");
        cameras = Camera.allCameras;
    }

    // Update is called once per frame
    void Update()
    {
        if (isGo)
        {
            Vector3 target = new Vector3(worldPosition.x, MainCamera.transform.position.y, worldPosition.z);
            Vector3 clamped = ClampToMap(target);
            // Steps at most 5 units per frame. Exact equality with the clamped target ends the
            // move, which MoveTowards reaches once the target is within range.
            MainCamera.transform.position = Vector3.MoveTowards(MainCamera.transform.position, clamped, 5f);
            if (MainCamera.transform.position == clamped)
            {
                isGo = false;
            }
        }
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        point.position = Input.mousePosition;
        Vector3 local = point.localPosition;
        // Shifts the marker's local position by 125 on x and y before treating it as screen
        // coordinates for the minimap camera.
        pointPSInLocal = new Vector3(local.x + 125, local.y + 125, local.z);
        worldPosition = cameras[1].ScreenToWorldPoint(pointPSInLocal);
        isGo = true;

    }
    Vector3 ClampToMap(Vector3 v)
    {
        v.x = Mathf.Clamp(v.x, 23.6f, 75.8f);
        v.z = Mathf.Clamp(v.z, 13.6f, 56.7f);
        return v;
    }
}
