/*
 * Sets the attached Text to a fixed not-enough message at start; the button and image fields are
 * only held.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NotEnoughSpaceCash : MonoBehaviour
{
	public Button button;
    public Image spaceCashImage;

    public Text text;

    // Use this for initialization
    void Start()
    {
    	text.text = "Not Enough     ";
    }

    void Setup() {
    	
    }
}
