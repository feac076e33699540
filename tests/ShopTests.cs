/*
 * Exercises the shop scene and the world-themed screens: buying with space cash and the popup
 * shown when cash runs short, the cash display, the world background and colour on each screen,
 * the shop tabs and the world preview. Each test starts from Play.Start, so the cash begins at the
 * default 100.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    [Fact]
    public void BuyingTakesExactlyTheCostAndOneTooManyShowsThePopupAndChangesNothing()
    {
        Play.Start();
        Play.Load("Shop");
        SaveManager shop = Play.Get<SaveManager>("SaveManager");
        // A world costing all 100 sells and leaves 0; worldOwned is then saved as 3, with worlds 0
        // and 1 owned.
        Assert.True(shop.BuyWorld(1, 100));
        Assert.Equal(0, Play.Save.spaceCash);
        Assert.True(shop.isWorldOwned(1));
        Assert.Contains("<worldOwned>3</worldOwned>", PlayerPrefs.GetString("save"));

        // Any price above the 0 left fails and changes neither the cash nor the ownership.
        Assert.False(shop.BuyPiece(2, 1));
        Assert.Equal(0, Play.Save.spaceCash);
        Assert.False(shop.isPieceOwned(2));
        // The popup is cloned on the next frame at the world buy button's position even for a
        // piece purchase, with the text as given, trailing spaces included.
        Engine.Frame();
        GameObject popup = Play.Find("NotEnoughSpaceCash(Clone)");
        Assert.Equal(Play.Find("WorldBuyButton").transform.position, popup.transform.position);
        Assert.Equal("Not Enough     ", popup.GetComponent<Text>().text);
    }

    [Fact]
    public void SpaceCashShowsTheSavedCashAndAddsAndSubtracts()
    {
        Play.Start();
        Play.Load("Shop");
        Assert.Equal("100", Play.Get<Text>("SpaceCash").text);
        // The text shows 105 only after a frame, while a subtraction is saved at once: 105 - 10 =
        // 95.
        Play.Get<spaceCashHandler>("SpaceCash").addSpaceCash(5);
        Engine.Frame();
        Assert.Equal("105", Play.Get<Text>("SpaceCash").text);
        Play.Get<spaceCashHandler>("SpaceCash").subtractSpaceCash(10);
        Assert.Contains("<spaceCash>95</spaceCash>", PlayerPrefs.GetString("save"));
    }

    [Fact]
    public void EachScreenTakesTheActiveWorldsBackgroundAndColour()
    {
        Play.Start();
        Play.Save.activeWorld = 2;
        SaveManager.Instance.Save();
        // World 2 is saved first so that each scene loads it, and its colour is read from the save
        // manager's list.
        Color colour = SaveManager.Instance.fieldColors[2];
        Play.Load("Tutorial");
        Assert.Equal("background2", Play.Get<Image>("Background").sprite.name);
        Assert.Equal(colour, Play.Get<Text>("RulesHeading").color);
        Play.Load("Options");
        Assert.Equal("background2", Play.Get<Image>("Background").sprite.name);
        Play.Load("MainJawn");
        Assert.Equal("background2", Play.Get<Image>("Background").sprite.name);
        Assert.Equal(colour, Play.Get<Image>("Field").color);
        Play.Load("Shop");
        Assert.Equal(colour, Play.Get<Image>("WatchAdButton").color);
        Assert.Equal(colour, Play.Get<Image>("Slider").color);
        Assert.Equal(colour, Play.Get<Text>("NormalPieceText").color);
        Assert.Equal(colour, Play.Get<Text>("KingedPieceText").color);
    }

    [Fact]
    public void TabsShowTheirPanelsPicturesAndButtons()
    {
        Play.Start();
        Play.Load("Shop");
        segmentedButtonHandler tabs = Play.Get<segmentedButtonHandler>("SegmentedButtons");
        tabs.PiecePanelActive();
        // The piece tab shows its panel, the piece buy button and both texts. The music tab leaves
        // the piece buy button on. The background tab shows its picture and the world buy button.
        Assert.Equal("False True False False True False True True", States(tabs));
        tabs.MusicPanelActive();
        Assert.Equal("False False True False True False False False", States(tabs));
        tabs.BGPanelActive();
        Assert.Equal("True False False True False True False False", States(tabs));
        tabs.PiecePanelActive();
        Assert.True(tabs.piecePic.activeSelf && tabs.piecePic2.activeSelf);
    }

    /// <summary>
    /// Returns the active state of the bg, piece and music panels, bgPic, the piece and world buy
    /// buttons and the two piece texts, in that order.
    /// </summary>
    static string States(segmentedButtonHandler tabs)
    {
        return string.Join(" ", tabs.bgPanel.activeSelf, tabs.piecePanel.activeSelf, tabs.musicPanel.activeSelf, tabs.bgPic.activeSelf,
            tabs.pieceBuyButton.activeSelf, tabs.worldBuyButton.activeSelf, tabs.normalPieceText.activeSelf, tabs.kingedPieceText.activeSelf);
    }

    [Fact]
    public void PreviewShowsTheSelectedWorld()
    {
        Play.Start();
        Play.Load("Shop");
        Play.Get<shopHandler>("ShopHandler").selectedWorldIndex = 1;
        // Holding Space for a frame shows preview1_1 for world 1, and SetPreviewImage1 gives the
        // matching image for world 0 without any key.
        Engine.Hold(KeyCode.Space);
        Assert.Equal("preview1_1", Play.Get<Image>("Preview").sprite.name);
        Play.Get<shopHandler>("ShopHandler").selectedWorldIndex = 0;
        Play.Get<ImagePreviewHandler>("Preview").SetPreviewImage1();
        Assert.Equal("preview0_1", Play.Get<Image>("Preview").sprite.name);
    }
}
