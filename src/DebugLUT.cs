/*
 * Each frame, writes an FMColor component's LUT mode to a UI text and steps the mode back or
 * forward on the left or right arrow key.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugLUT : MonoBehaviour
{
    public FMColor FC;

    public Text DebugText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (FC == null)
        {
            // Looked up lazily on the main camera; until it is found, nothing is shown and the
            // keys do nothing.
            FC = Camera.main.GetComponent<FMColor>();
        }
        else
        {
            DebugText.text = ((int)FC.LutMode).ToString() + " / " + (System.Enum.GetNames(typeof(LutPack)).Length - 1).ToString() + " : " + FC.LutMode.ToString();


            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                FC.Action_PreviousLUT();
            }

            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                FC.Action_NextLUT();
            }
        }
    }
}
