/*
 * Saves a PNG screenshot on each F12 press into a Screenshots folder beside the project's data
 * folder, numbering the files.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FMCOLOR_DemoScreenshot : MonoBehaviour
{
    private int order;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F12))
        {
            SaveScreenshot();
        }
    }

    void SaveScreenshot()
    {
        string folderPath = Directory.GetParent(Application.dataPath).ToString() + "/Screenshots/";

        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);
        }

        // The file name is the scene name plus the counter, so scene Hall at order 2 gives
        // Hall2.png; order restarts at 0 with each new instance.
        string filePath = folderPath + SceneManager.GetActiveScene().name + order.ToString() + ".png";

        ScreenCapture.CaptureScreenshot(filePath);

        order += 1;

        print(filePath);
    }


}
