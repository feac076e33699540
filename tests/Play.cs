using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as example/ does: its scenes, input and frames, on a fresh engine.</summary>
static class Play
{
    public static StringWriter Log;

    /// <summary>A fresh start at Title, with empty PlayerPrefs and the game's statics at rest.</summary>
    public static void Start()
    {
        Engine.Reset();
        foreach (FieldInfo field in typeof(Gameplay).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (!field.IsLiteral && !field.IsInitOnly)
                field.SetValue(null, null);
        Log = new StringWriter();
        System.Console.SetError(Log);
        Engine.sceneBuilder = Scenes.Build;
        Engine.Load("Title");
        Engine.Frame();
    }

    /// <summary>From the title through the start menu into the game, its first frame run.</summary>
    public static void Game(bool vsComputer = false, bool fresh = true)
    {
        if (fresh)
            Start();
        Engine.Click(0, 0);
        Engine.Frame();
        if (vsComputer)
            Press("VsButton");
        Press("StartButton");
        Engine.Frame();
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
    }

    public static string Scene => SceneManager.GetActiveScene().name;
    public static SaveState Save => SaveManager.Instance.state;
    public static string Board => string.Concat(Gameplay.gameboard);

    public static GameObject Find(string name) => Engine.Active().LastOrDefault(g => g.name == name);
    public static T Get<T>(string name) => Find(name).GetComponent<T>();
    public static void Press(string name) => Engine.Frame(Get<Button>(name).onClick.Invoke);

    /// <summary>A click on a cell of the board, two units apart, row 0 at the top.</summary>
    public static void Cell(params int[] cells)
    {
        foreach (int cell in cells)
            Engine.Click((cell % 3 - 1) * 2, (1 - cell / 3) * 2);
    }

    /// <summary>The cells whose highlight is on.</summary>
    public static string Lit => string.Concat(Enumerable.Range(0, 9).Where(i => Get<SpriteRenderer>("slot" + i).enabled));

    /// <summary>Player 1 takes the top row, whoever moves first, and reset is pressed.</summary>
    public static void WinRoundForPlayer1()
    {
        if (Gameplay.isPlayerOnesTurn)
            Cell(0, 3, 1, 4, 2);
        else
            Cell(3, 0, 4, 1, 8, 2);
        Assert.Equal(1, Gameplay.winner);
        Press("ResetButton");
    }
}
