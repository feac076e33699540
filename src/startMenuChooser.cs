/*
 * Sends the player to the start-menu scene of the active world. On Start it compares the
 * remembered world with the saved one. When they differ, it loads the scene named StartMenu
 * followed by the world number, from 0 to 9. A saved value outside 0 to 9 loads nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class startMenuChooser : MonoBehaviour
{
    /// <summary>
    /// The world of the start-menu scene that holds this chooser, set in that scene.
    /// </summary>
    public int world;    

    // Start is called before the first frame update
    private void Start()
    {
        print("onAWAKE ");
        
        if (world != SaveManager.Instance.state.activeWorld)
        {

            if (SaveManager.Instance.state.activeWorld == 0)
            {
                SceneManager.LoadScene("StartMenu0");
            }
              
            if (SaveManager.Instance.state.activeWorld == 1)
            {
                SceneManager.LoadScene("StartMenu1");
            }
            if (SaveManager.Instance.state.activeWorld == 2)
            {
                SceneManager.LoadScene("StartMenu2");
            }

            if (SaveManager.Instance.state.activeWorld == 3)
            {
                SceneManager.LoadScene("StartMenu3");
            }

            if (SaveManager.Instance.state.activeWorld == 4)
            {
                SceneManager.LoadScene("StartMenu4");
            }

            if (SaveManager.Instance.state.activeWorld == 5)
            {
                SceneManager.LoadScene("StartMenu5");
            }

            if (SaveManager.Instance.state.activeWorld == 6)
            {
                SceneManager.LoadScene("StartMenu6");
            }

            if (SaveManager.Instance.state.activeWorld == 7)
            {
                SceneManager.LoadScene("StartMenu7");
            }

            if (SaveManager.Instance.state.activeWorld == 8)
            {
                SceneManager.LoadScene("StartMenu8");
            }

            if (SaveManager.Instance.state.activeWorld == 9)
            {
                SceneManager.LoadScene("StartMenu9");
            }

        }

        // Runs even after a load call, because LoadScene only takes effect at the end of the
        // frame.
        world = SaveManager.Instance.state.activeWorld;
    }
}
