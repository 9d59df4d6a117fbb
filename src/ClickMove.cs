using UnityEngine;
using UnityEngine.UI;

public class ClickMove : MonoBehaviour
{
    public RawImage go;
    public GameObject player;

    float width;
    float height;
    float goa;
    float gob;

    float mouvx;
    float mouvy;

    Vector3[] cor = new Vector3[4];
    Vector3[] gocor= new Vector3[4];

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<RectTransform>().GetWorldCorners(cor);
        go.GetComponent<RectTransform>().GetWorldCorners(gocor);
        foreach(Vector3 point in gocor)
        {
            print(point);
        }

        goa=gocor[2].x-gocor[0].x;
        gob=gocor[1].z-gocor[0].z;
        width=cor[2].x-cor[0].x;
        height=cor[1].y-cor[0].y;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //마우스 좌표를 퍼센트로 나타낸 상대적비율
            mouvx = (Input.mousePosition.x - cor[0].x) / width;
            mouvy= (Input.mousePosition.y - cor[0].y) / height;
            
            //미니맵 각 꼭짓점 좌표- 본래 맵 각 꼭짓점 좌표
            player.transform.position = new Vector3(goa*mouvx+gocor[0].x, 13f, gob*mouvy+gocor[0].z);
        }
    }
}
