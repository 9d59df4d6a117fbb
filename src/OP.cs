/*
 * Menu button handlers start the tour by loading build index 1, show or hide an instruction panel
 * that begins hidden, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OP : MonoBehaviour
{
    public GameObject OpInstruction;

    void Start()
    {
        OpInstruction.SetActive(false);
    }

    void Update()
    {
        
    }

    public void BeginTour()
    {
        SceneManager.LoadScene(1);
    }

    public void OpInsOpen()
    {
        OpInstruction.SetActive(true);
    }

    public void OpInsClose()
    {
        OpInstruction.SetActive(false);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
