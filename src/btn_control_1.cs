/*
 * Steps a UI image through four sprites loaded from Resources under museum_a, with up and down
 * buttons that wrap around, and shows the first one at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class btn_control_1 : MonoBehaviour
{
    public Button Btn_up;

    public Button Btn_down;

    public Sprite sprite;

    public Image Img;

    private string path = null;

    /// <summary>
    /// Index of the shown sprite, kept in 1 to 4 and matching the number in the file name.
    /// </summary>
    int num = 1;

    // Start is called before the first frame update
    void Start()
    {
        Btn_up.onClick.AddListener(UpClick);
        Btn_down.onClick.AddListener(DownClick);

        ChangeImg();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void UpClick()
    {
        num += 1;

        if (num > 4)
        {
            num = 1;
        }

        ChangeImg();
    }

    void DownClick()
    {
        num -= 1;

        if (num < 1)
        {
            // Below 1 wraps to 4, so going down from the first shows museum4; going up from 4
            // likewise wraps to 1.
            num = 4;
        }

        ChangeImg();
    }


    private void ChangeImg()
    {
        if (num == 1)
        {
            Img.sprite = Resources.Load("museum_a/museum1", typeof(Sprite)) as Sprite;
        }
        else if (num == 2)
        {
            Img.sprite = Resources.Load("museum_a/museum2", typeof(Sprite)) as Sprite;
        }
        else if (num == 3)
        {
            Img.sprite = Resources.Load("museum_a/museum3", typeof(Sprite)) as Sprite;
        }
        else if (num == 4)
        {
            Img.sprite = Resources.Load("museum_a/museum4", typeof(Sprite)) as Sprite;
        }
    }

    
}
