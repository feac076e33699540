/*
 * Unity's part: the scenes the game's scene files would hold, built in code. Each object gets the
 * parts and inspector fields its scene gives it; sprites are blank named placeholders.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The table SceneManager.LoadScene builds from.</summary>
    public static void Build(string name)
    {
        // Only Title adds the SaveManager among the menu scenes; Shop adds one of its own.
        if (name == "Title")
        {
            AddSaveManager();
            Add("ClickToStart").AddComponent<ClickToStart>();
        }
        else if (name.StartsWith("StartMenu") && name.Length == 10 && char.IsDigit(name[9]))
        {
            // The name must be "StartMenu" plus exactly one digit: "StartMenu1" has length 10 and
            // gives world 1, while "StartMenu12" fails the length test and is logged as not in the
            // build.
            StartMenu(name[9] - '0');
        }
        else if (name == "MainJawn")
        {
            MainJawn();
        }
        else if (name == "Shop")
        {
            Shop();
        }
        else if (name == "Tutorial" || name == "Options")
        {
            // Tutorial and Options share a skin handler, background and a back button to
            // StartMenu1; only Tutorial gets the rules heading.
            SkinHandler skin = Add("SkinHandler").AddComponent<SkinHandler>();
            skin.background = Add("Background").AddComponent<Image>();
            if (name == "Tutorial")
            {
                skin.rulesHeading = Add("RulesHeading").AddComponent<Text>();
            }
            AddMenu(("BackButton", "StartMenu1"));
        }
        else
        {
            // The old scene has already been cleared and the active name set, so the report shows
            // this name over an empty scene.
            Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build");
        }
    }

    static void StartMenu(int world)
    {
        Add("StartMenuChooser").AddComponent<startMenuChooser>().world = world;

        showWelcomePanel welcome = Add("WelcomeHandler").AddComponent<showWelcomePanel>();
        welcome.welcomePanel = Add("WelcomePanel");
        welcome.panel2 = Add("Panel2");
        // Inactive objects are left out of Engine.Active, so Find, show and frames skip this panel
        // until it is activated.
        welcome.panel2.SetActive(false);

        // Spaced two units apart on y = 3: "3" sits at x = -3, "5" at -1, "7" at 1 and "11" at 3.
        GameObject[] numbers = new[] { "3", "5", "7", "11" }.Select((n, i) => Add(n, -3 + 2 * i, 3)).ToArray();
        foreach (GameObject number in numbers)
        {
            // Physics2D.RaycastAll only returns objects with a Rigidbody2D, so this makes the
            // numbers clickable.
            number.AddComponent<Rigidbody2D>();
            number.AddComponent<Animator>().SetBool("numSelectMode", true);
        }

        GameObject length = Add("LengthButton", 0, 0);
        length.AddComponent<Button>();
        Image lengthImage = length.AddComponent<Image>();
        // The controller, its Button, Image and Animator share one object, so pickedNumImage is
        // the length button's own image.
        StartMenuController controller = length.AddComponent<StartMenuController>();
        controller.anim = length.AddComponent<Animator>();
        controller.three = numbers[0];
        controller.five = numbers[1];
        controller.seven = numbers[2];
        controller.eleven = numbers[3];
        controller.pickedNumImage = lengthImage;
        controller.sprite3 = new Sprite("number3");
        controller.sprite5 = new Sprite("number5");
        controller.sprite7 = new Sprite("number7");
        controller.sprite11 = new Sprite("number11");
        controller.spriteIn = new Sprite("infinity");

        GameObject start = Add("StartButton", 0, -2);
        controller.startButton = start.AddComponent<Button>();
        start.AddComponent<Animator>();

        GameObject vs = Add("VsButton", 0, -3);
        vs.AddComponent<Button>();
        vs.AddComponent<Animator>();
        vs.AddComponent<vsButtonClicked>();

        MenuController menu = AddMenu(("ShopButton", "Shop"), ("TutorialButton", "Tutorial"), ("OptionsButton", "Options"));
        // StartButton is the controller's button rather than a menu button, so its MainJawn
        // listener is wired here, through the menu's LoadScene.
        controller.startButton.onClick.AddListener(() => menu.LoadScene("MainJawn"));
    }

    static void MainJawn()
    {
        setPiecesHandler pieces = Add("PiecesHandler").AddComponent<setPiecesHandler>();
        // One piece per slot in the script's playerPieces array, which therefore must exist once
        // the component is added.
        for (int i = 0; i < pieces.playerPieces.Length; i++)
        {
            // Prefabs stay out of the scene, so they are neither found nor woken until
            // instantiated, and Instantiate copies their tag.
            GameObject piece = Engine.Prefab("piece" + i);
            // SaveManager.Instance must be set by now. If both players chose the same index, that
            // piece is tagged Player1piece.
            piece.tag = i == SaveManager.Instance.state.activePlayer1Piece ? "Player1piece" : i == SaveManager.Instance.state.activePlayer2Piece ? "Player2piece" : "Untagged";
            piece.AddComponent<Rigidbody2D>();
            piece.AddComponent<Animator>();
            piece.AddComponent<SpriteRenderer>();
            pieces.playerPieces[i] = piece;
        }

        Gameplay game = Add("Gameplay").AddComponent<Gameplay>();
        game.piecesHandler = pieces.gameObject;
        game.slots = new GameObject[16];
        for (int i = 0; i < 16; i++)
        {
            // Slots 0 to 8 form a 3×3 grid two units apart around the origin, so slot 0 is at (-2,
            // 2), slot 4 at (0, 0) and slot 8 at (2, -2); slots 9 to 15 stand in a column at x =
            // 10, y = 0 to 6.
            GameObject slot = i < 9 ? Add("slot" + i, (i % 3 - 1) * 2, (1 - i / 3) * 2) : Add("slot" + i, 10, i - 9);
            slot.AddComponent<SpriteRenderer>();
            // Gameplay needs a public field for each name slot0 to slot15; each is filled as well
            // as the array.
            typeof(Gameplay).GetField("slot" + i).SetValue(game, slot);
            game.slots[i] = slot;
        }
        game.player1nodeSprite = new Sprite("player1node");
        game.player2nodeSprite = new Sprite("player2node");

        GameObject turn = Add("Turn", 0, 4.5f);
        turn.tag = "Turn";
        turn.AddComponent<Animator>();
        // The tagged object is its own indicator, so a tag search finds the same object the script
        // was given.
        turn.AddComponent<ChangeTurnIndicator>().turnIndicator = turn;

        GameObject reset = Add("ResetButton", 0, -4.5f);
        ButtonClick click = reset.AddComponent<ButtonClick>();
        click.resetGame = reset.AddComponent<Button>();
        // The reset object is both the click target and what MakeButtonVisible shows.
        click.button = reset;
        reset.AddComponent<MakeButtonVisible>().button = reset;

        game.money = AddSpaceCash();

        SkinHandler skin = Add("SkinHandler").AddComponent<SkinHandler>();
        skin.background = Add("Background").AddComponent<Image>();
        skin.field = Add("Field").AddComponent<Image>();

        Add("AddAd").AddComponent<AddAd>();
        Add("AddWinTick").AddComponent<AddWinTick>();
    }

    static void Shop()
    {
        GameObject worldBuy = Add("WorldBuyButton", 2, -3);
        worldBuy.AddComponent<Button>();
        GameObject popup = Engine.Prefab("NotEnoughSpaceCash");
        // The Text sits on the prefab; Instantiate remaps the script's reference to the clone's
        // own Text.
        popup.AddComponent<NotEnoughSpaceCash>().text = popup.AddComponent<Text>();
        // Built after the buy button and popup so both can be handed to it.
        SaveManager save = AddSaveManager();
        save.notEnoughSC = popup;
        save.buyButton = worldBuy;

        Add("ShopHandler").AddComponent<shopHandler>();

        GameObject preview = Add("Preview");
        preview.AddComponent<Image>();
        ImagePreviewHandler previews = preview.AddComponent<ImagePreviewHandler>();
        previews.preview0_1 = new Sprite("preview0_1");
        previews.preview0_2 = new Sprite("preview0_2");
        previews.preview1_1 = new Sprite("preview1_1");
        previews.preview1_2 = new Sprite("preview1_2");

        segmentedButtonHandler tabs = Add("SegmentedButtons").AddComponent<segmentedButtonHandler>();
        tabs.bgPanel = Add("BGPanel");
        tabs.piecePanel = Add("PiecePanel");
        tabs.musicPanel = Add("MusicPanel");
        tabs.piecePanelTransform = tabs.piecePanel.transform;
        tabs.bgPic = Add("BGPic");
        tabs.bgPic2 = Add("BGPic2");
        tabs.piecePic = Add("PiecePic");
        tabs.piecePic2 = Add("PiecePic2");
        tabs.worldBuyButton = worldBuy;
        tabs.pieceBuyButton = Add("PieceBuyButton");
        tabs.pieceBuyButton.AddComponent<Button>();
        tabs.normalPieceText = Add("NormalPieceText");
        tabs.kingedPieceText = Add("KingedPieceText");

        // Shop keeps no reference to its SpaceCash object, unlike MainJawn.
        AddSpaceCash();

        SkinHandler skin = Add("SkinHandler").AddComponent<SkinHandler>();
        GameObject watchAd = Add("WatchAdButton");
        skin.watchAdButton = watchAd.AddComponent<Button>();
        watchAd.AddComponent<Image>();
        skin.slider = Add("Slider");
        skin.slider.AddComponent<Image>();
        // These Text parts go onto the objects the tabs hold, so the skin handler and the tabs
        // share them.
        skin.normalPiece = tabs.normalPieceText.AddComponent<Text>();
        skin.kingedPiece = tabs.kingedPieceText.AddComponent<Text>();

        // Back always returns to world 1, whichever world the player came from.
        AddMenu(("BackButton", "StartMenu1"));
    }

    static SaveManager AddSaveManager()
    {
        SaveManager save = Add("SaveManager").AddComponent<SaveManager>();
        // SaveManager's arrays must hold at least ten entries; colour 0 is (0, 1, 0), colour 4
        // about (0.44, 0.56, 0.5), colour 9 (1, 0, 0).
        for (int i = 0; i < 10; i++)
        {
            save.backgrounds[i] = new Sprite("background" + i);
            save.fieldColors[i] = new Color(i / 9f, 1 - i / 9f, (i % 3) / 2f);
        }
        return save;
    }

    static GameObject AddSpaceCash()
    {
        GameObject cash = Add("SpaceCash", -4, 4.5f);
        cash.AddComponent<spaceCashHandler>().spaceCashText = cash.AddComponent<Text>();
        return cash;
    }

    /// <summary>A MenuController and its buttons, each wired to load its scene.</summary>
    static MenuController AddMenu(params (string button, string scene)[] buttons)
    {
        MenuController menu = Add("MenuController").AddComponent<MenuController>();
        // Each lambda captures its own loop variable, so every button loads its own scene.
        foreach ((string button, string scene) in buttons)
        {
            Add(button).AddComponent<Button>().onClick.AddListener(() => menu.LoadScene(scene));
        }
        return menu;
    }

    static GameObject Add(string name, float x = 0, float y = 0)
    {
        // The object joins the scene at once; while a scene is being built, its scripts wake only
        // after the builder returns, so fields filled in here are set by the time Awake runs.
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }
}
