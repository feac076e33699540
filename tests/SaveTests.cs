/*
 * Checks the save round trip: the default save written on first start, loading an edited save,
 * printing it as XML and clearing it.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void FirstStartWritesTheDefaultSaveAndLaterStartsLoadIt()
    {
        Play.Start();
        Assert.Contains("<spaceCash>100</spaceCash>", PlayerPrefs.GetString("save"));
        SaveManager save = Play.Get<SaveManager>("SaveManager");
        Assert.True(save.isWorldOwned(0));
        Assert.False(save.isWorldOwned(1));
        Assert.True(save.isPieceOwned(1));
        Assert.False(save.isPieceOwned(2));

        Play.Save.spaceCash = 7;
        save.Save();
        Play.Load("Title");
        Assert.Equal(7, Play.Save.spaceCash);

        save.PrintXML();
        Assert.Contains("<spaceCash>7</spaceCash>", Play.Log.ToString().Substring(Play.Log.ToString().LastIndexOf("<?xml")));
        // After ResetSave removes the key, Save writes 100 again, so the cash held in memory is
        // reset as well.
        save.ResetSave();
        Assert.False(PlayerPrefs.HasKey("save"));
        save.Save();
        Assert.Contains("<spaceCash>100</spaceCash>", PlayerPrefs.GetString("save"));
    }
}
