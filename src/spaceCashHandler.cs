/*
 * Shows the saved spaceCash in a Text every frame and changes the amount through SaveManager,
 * saving after each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class spaceCashHandler : MonoBehaviour
{
    public int spaceCashz;
    public Text spaceCashText;

    // Start is called before the first frame update
    void Start()
    {
        spaceCashText.text = SaveManager.Instance.state.spaceCash.ToString();

    }

    // Update is called once per frame
    void Update()
    {
        spaceCashText.text = SaveManager.Instance.state.spaceCash.ToString();

        // spaceCashz is copied from the saved amount every frame, so the addition made in
        // addSpaceCash is replaced on the next Update.
        spaceCashz = SaveManager.Instance.state.spaceCash;

    }

    public void addSpaceCash(int cashToAdd)
    {
        SaveManager.Instance.state.spaceCash = SaveManager.Instance.state.spaceCash + cashToAdd;
        spaceCashz = spaceCashz + cashToAdd;
        // Save writes the new total to PlayerPrefs straight away.
        SaveManager.Instance.Save();

    }

    public void subtractSpaceCash(int cashToSubtract)
    {
        SaveManager.Instance.state.spaceCash = SaveManager.Instance.state.spaceCash - cashToSubtract;
        SaveManager.Instance.Save();

    }
}
