/*
 * On a click on this object, stores the player's position as text in PlayerPrefs and loads build
 * index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChangeCM : MonoBehaviour
{
    public GameObject definedButton;

    public Transform Player;

    private Vector3 PlayerPosition;

    // Start is called before the first frame update
    void Start()
    {
        definedButton = gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject)
        {
            PlayerPosition = Player.position;

            // Saved in Vector3.ToString's parenthesized, rounded form, so a reader must parse that
            // text back.
            PlayerPrefs.SetString("PlayerLocation", PlayerPosition.ToString());

            SceneManager.LoadScene(2);
        }
    }
}
