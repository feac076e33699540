/*
 * Shows the welcome panel until a stored flag marks the first visit as done; SetPanel2Active swaps
 * to a second panel, SetPlayerPref stores the flag and hides that panel, and DeletePlayerPref
 * clears it.
 */
using UnityEngine;

public class showWelcomePanel : MonoBehaviour
{
    public GameObject welcomePanel;
    public GameObject panel2;

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, so a fresh install shows the panel.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            welcomePanel.SetActive(true);
        }
        else
        {
            welcomePanel.SetActive(false);
        }
    }


    #region Playerpref End User Function

    public void SetPlayerPref()
    {
        PlayerPrefs.SetInt("FirstTime", 1);
        panel2.SetActive(false);
    }

    public void DeletePlayerPref()
    {
        PlayerPrefs.DeleteKey("FirstTime");
    }

    public void SetPanel2Active()
    {
        welcomePanel.SetActive(false);
        panel2.SetActive(true);
    }
   
    #endregion
}
