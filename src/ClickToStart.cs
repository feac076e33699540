/*
 * Loads the StartMenu1 scene on the frame the left mouse button goes down; LoadScene can also be
 * called directly with any scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickToStart : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0

            ))
        {
            LoadScene("StartMenu1");
        }
    }

    // Loads the scene with the given name
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
