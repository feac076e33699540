/*
 * Moves a button ten units up into view once the static Gameplay.isGameOver flag turns true, and
 * back down once it turns false. movementDone makes sure each move happens only once per change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MakeButtonVisible : MonoBehaviour
{
    public GameObject button;
    private bool movementDone;

    // Start is called before the first frame update
    void Start()
    {
        movementDone = false;
        // The button starts ten units below where it was placed. Update's moves are relative, so
        // they rely on this starting offset.
        button.transform.position += new Vector3(0, -10, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (Gameplay.isGameOver && movementDone == false)
        {
            button.transform.position += new Vector3(0, 10, 0);
            movementDone = true;
        }
        if (Gameplay.isGameOver == false && movementDone == true)
        {
            PutButtonBackOffScreen();
        }
    }

    void PutButtonBackOffScreen()
    {
        button.transform.position += new Vector3(0, -10, 0);
        movementDone = false;
    }
}
