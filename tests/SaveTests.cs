using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void FirstStartWritesTheDefaultSaveAndTheNextStartLoadsIt()
    {
        Engine.Reset();
        Engine.sceneBuilder = name => new GameObject("SaveManager").AddComponent<SaveManager>();
        Engine.Load("Title");

        string xml = PlayerPrefs.GetString("save");
        Assert.Contains("<spaceCash>100</spaceCash>", xml);

        SaveManager.Instance.state.spaceCash = 7;
        SaveManager.Instance.Save();
        Engine.Load("Title");
        Assert.Equal(7, SaveManager.Instance.state.spaceCash);
    }
}
