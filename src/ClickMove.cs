using UnityEngine;
using UnityEngine.UI;

public class ClickMove : MonoBehaviour
{
    public RawImage go;
    public GameObject player;

    float width;
    float height;
    float mapWidth;
    float mapDepth;

    float ratioX;
    float ratioY;

    Vector3[] corners = new Vector3[4];
    Vector3[] mapCorners= new Vector3[4];

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<RectTransform>().GetWorldCorners(corners);
        go.GetComponent<RectTransform>().GetWorldCorners(mapCorners);
        foreach(Vector3 point in mapCorners)
        {
            print(point);
        }

        mapWidth=mapCorners[2].x-mapCorners[0].x;
        mapDepth=mapCorners[1].z-mapCorners[0].z;
        width=corners[2].x-corners[0].x;
        height=corners[1].y-corners[0].y;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //마우스 좌표를 퍼센트로 나타낸 상대적비율
            ratioX = (Input.mousePosition.x - corners[0].x) / width;
            ratioY= (Input.mousePosition.y - corners[0].y) / height;
            
            //미니맵 각 꼭짓점 좌표- 본래 맵 각 꼭짓점 좌표
            player.transform.position = new Vector3(mapWidth*ratioX+mapCorners[0].x, 13f, mapDepth*ratioY+mapCorners[0].z);
        }
    }
}
