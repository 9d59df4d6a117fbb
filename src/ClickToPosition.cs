/*
 * Each left click inside a fixed screen rectangle moves the player on the ground plane by the
 * click's offset from a fixed reference point in that rectangle.
 */
using UnityEngine;

public class ClickToPosition : MonoBehaviour
{
    public GameObject player;
    public GameObject playericon;

    Vector3 pos;
    float x;
    float y;
    public float scale;

    float moveX;
    float moveY;

    public float screenscale_x;
    public float screenscale_y;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            x = Input.mousePosition.x;
            y = Input.mousePosition.y;
            print(x+120);
            print(y+121);
            // The rectangle's pixel bounds are multiplied by screenscale_x and screenscale_y, so
            // the same area can fit other resolutions. Clicks outside it do nothing.
            if (x>800*screenscale_x && x <1070*screenscale_x && y>200*screenscale_y && y <410*screenscale_y)
            {
                pos = player.transform.position;
                // The offset from the reference point is divided by scale. For example, with
                // screenscale_x 1 and scale 10, a click at x 933 gives moveX 1.
                moveX = ((Input.mousePosition.x-923*screenscale_x) / scale);
                moveY = ((Input.mousePosition.y-308*screenscale_y) / scale);
                // Screen Y becomes world Z, and the player's height is kept.
                player.transform.position = pos +  new Vector3(moveX , 0f, moveY);
            }

        }
    }
}
