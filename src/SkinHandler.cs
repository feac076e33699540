/*
 * Re-skins the current screen for the chosen world. Start checks the active scene's name and calls
 * only the setters that screen needs. Each setter reads a sprite or colour from SaveManager's
 * lists. Fields used by a scene's setters must be assigned in that scene.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkinHandler : MonoBehaviour
{
    //background and field sprites
    public Image background;
    public Image field;

    public Button watchAdButton;

    public Text rulesHeading;
    public GameObject slider;
    public Text normalPiece;
    public Text kingedPiece;
    // Start is called before the first frame update
    void Start()
    {
        Scene scene = SceneManager.GetActiveScene();


        // Names must match exactly, and a scene with no matching name is left unchanged.
        if (scene.name == "Tutorial")
        {
            
            SetBackground();
            ChangeRulesText();
        }

        if (scene.name == "Options")
        {
            SetBackground();
            
        }

        if (scene.name == "MainJawn")
        {
            
            SetBackground();
            ChangeFieldColor();
        }

        if (scene.name == "Shop")
        {
            
            ChangeWatchAdButton();
            ChangeShopSlider();
            ChangeShopPieceText();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void SetBackground()
    {
        Image backgroundImage = background.GetComponent<Image>();
        // The active world indexes the backgrounds list, so with world 3 active the fourth sprite
        // is shown; the list needs an entry at that index.
        backgroundImage.sprite = SaveManager.Instance.backgrounds[SaveManager.Instance.state.activeWorld];
    }
    void ChangeFieldColor()
    {
        Image fieldImage = field.GetComponent<Image>();
        fieldImage.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];
    }

    public void ChangeWatchAdButton()
    {
        Image watchAd = watchAdButton.GetComponent<Image>();
        watchAd.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];
    }

    public void ChangeRulesText()
    {
        Text rulesHeadingText = rulesHeading.GetComponent<Text>();
        // The tutorial heading, shop slider and piece labels all take the colour at the active
        // world's index. With world 2 active, each of them uses the third colour.
        rulesHeadingText.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];
    }

    public void ChangeShopSlider()
    {
        Image sliderImage = slider.GetComponent<Image>();
        sliderImage.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];

    }

    public void ChangeShopPieceText()
    {
        Text normalPieceText = normalPiece.GetComponent<Text>();
        normalPieceText.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];

        Text kingedPieceText = kingedPiece.GetComponent<Text>();
        kingedPieceText.color = SaveManager.Instance.fieldColors[SaveManager.Instance.state.activeWorld];

    }


}
