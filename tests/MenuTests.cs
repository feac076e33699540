/*
 * Drives the menus from the title screen: which start menu scene loads, the welcome panels, the
 * match-length picker, the vs toggle and the buttons that open other scenes. Each test starts from
 * Play.Start, and most then click the title at (0, 0) and run a frame to reach the start menu.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ClickOnTheTitleLoadsStartMenu1()
    {
        Play.Start();
        // A click at (3, -1) loads StartMenu1 without any frame running.
        Engine.Click(3, -1);
        Assert.Equal("StartMenu1", Play.Scene);
    }

    [Fact]
    public void StartMenuOfTheSavedWorldIsLoadedOnceFromTheTitleAndAfterBackAndStays()
    {
        Play.Start();
        // The saved world is written to PlayerPrefs before the title click, and after two frames
        // StartMenu2 is loaded for world 2.
        Play.Save.activeWorld = 2;
        SaveManager.Instance.Save();
        Engine.Click(0, 0);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("StartMenu2", Play.Scene);
        // The chooser object is still the same one after two more frames, so the scene was not
        // loaded again.
        GameObject chooser = Play.Find("StartMenuChooser");
        Engine.Frame();
        Engine.Frame();
        Assert.Same(chooser, Play.Find("StartMenuChooser"));

        // Going to the shop and back returns to StartMenu2 after two frames, and again the scene
        // stays loaded.
        Play.Press("ShopButton");
        Engine.Frame();
        Play.Press("BackButton");
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("StartMenu2", Play.Scene);
        chooser = Play.Find("StartMenuChooser");
        Engine.Frame();
        Engine.Frame();
        Assert.Same(chooser, Play.Find("StartMenuChooser"));

        // Play.Start clears PlayerPrefs, so with no saved world the title leads to StartMenu0.
        Play.Start();
        Engine.Click(0, 0);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("StartMenu0", Play.Scene);
    }

    [Fact]
    public void WelcomePanelShowsOnTheFirstVisitOnly()
    {
        Play.Start();
        Play.Load("StartMenu0");
        showWelcomePanel welcome = Play.Get<showWelcomePanel>("WelcomeHandler");
        Assert.True(welcome.welcomePanel.activeSelf);

        // SetPanel2Active swaps the welcome panel for panel2. SetPlayerPref closes panel2, and the
        // next load then shows no welcome panel; DeletePlayerPref brings it back on the following
        // load.
        welcome.SetPanel2Active();
        Assert.False(welcome.welcomePanel.activeSelf);
        Assert.True(welcome.panel2.activeSelf);
        welcome.SetPlayerPref();
        Assert.False(welcome.panel2.activeSelf);

        Play.Load("StartMenu0");
        welcome = Play.Get<showWelcomePanel>("WelcomeHandler");
        Assert.False(welcome.welcomePanel.activeSelf);
        welcome.DeletePlayerPref();
        Play.Load("StartMenu0");
        Assert.True(Play.Get<showWelcomePanel>("WelcomeHandler").welcomePanel.activeSelf);
    }

    [Fact]
    public void LengthButtonShootsTheNumbersAndAClickOnOnePicksTheMatchLength()
    {
        Play.Start();
        Engine.Click(0, 0);
        Engine.Frame();
        // Entering the start menu also initialises the mobile ads.
        Assert.Contains("MobileAds initialised", Play.Log.ToString());
        Play.Press("LengthButton");
        // Pressing the length button triggers its animation and pushes each number exactly once.
        Assert.Contains("beingPicked", Play.Get<Animator>("LengthButton").triggers);
        foreach (string number in new[] { "3", "5", "7", "11" })
            Assert.Single(Play.Get<Rigidbody2D>(number).forces);

        // A click at (0, -5) hits no number, so picking stays on and the length stays 0.
        Engine.Click(0, -5);
        Assert.True(Play.Get<StartMenuController>("LengthButton").numPickingPart);
        Assert.Equal(0, StartMenuController.numGameLength);

        // Clicking the 5 at (-1, 3) sets the length, shows number5 on the button, ends picking,
        // clears every number's select mode and lets the game start.
        Engine.Click(-1, 3);
        Assert.Equal(5, StartMenuController.numGameLength);
        Assert.Equal("number5", Play.Get<UnityEngine.UI.Image>("LengthButton").sprite.name);
        Assert.False(Play.Get<StartMenuController>("LengthButton").numPickingPart);
        foreach (string number in new[] { "3", "5", "7", "11" })
            Assert.False(Play.Get<Animator>(number).GetBool("numSelectMode"));
        Assert.True(Play.Get<Animator>("StartButton").GetBool("canStart"));
    }

    [Fact]
    public void VsButtonSwitchesBetweenTwoPlayersAndTheComputer()
    {
        Play.Start();
        Engine.Click(0, 0);
        Engine.Frame();
        // Two players is the default. Each press flips vsPlayer and sets the animator's vsClicked
        // flag to its opposite.
        Assert.True(vsButtonClicked.vsPlayer);
        Play.Press("VsButton");
        Assert.False(vsButtonClicked.vsPlayer);
        Assert.True(Play.Get<Animator>("VsButton").GetBool("vsClicked"));
        Play.Press("VsButton");
        Assert.True(vsButtonClicked.vsPlayer);
        Assert.False(Play.Get<Animator>("VsButton").GetBool("vsClicked"));
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        Play.Start();
        foreach ((string button, string scene) in new[] { ("ShopButton", "Shop"), ("TutorialButton", "Tutorial"), ("OptionsButton", "Options"), ("StartButton", "MainJawn") })
        {
            Play.Load("StartMenu0");
            Play.Press(button);
            Assert.Equal(scene, Play.Scene);
            // Back is checked right after the press, where the scene is StartMenu1. The
            // saved-world test shows that later frames can move on from there to another start
            // menu.
            if (scene != "MainJawn")
            {
                Engine.Frame();
                Play.Press("BackButton");
                Assert.Equal("StartMenu1", Play.Scene);
            }
        }
    }
}
