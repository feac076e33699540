/*
 * The start of the game here: does Unity's part. It builds the scenes (Scenes.cs), turns each
 * typed command into input and frames, and prints what the player would see. Log lines go to
 * standard error.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Set before anything touches PlayerPrefs: the stub reads the file once, on first use, and
        // keeps those values in memory from then on.
        PlayerPrefs.path = args.Length > 0 ? args[0] : "playerprefs.json";
        // Engine.Load calls this table, so it must be in place before the first load.
        Engine.sceneBuilder = Scenes.Build;
        // Builds Title and runs Awake on its active scripts; Start waits for the first frame,
        // which comes only from a command.
        Engine.Load("Title");
        Report();
        string line;
        // Each input line is one command and is followed by a report; end of input ends the
        // program.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#"))
            {
                continue;
            }
            // A command with too few words (IndexOutOfRangeException) or a number that does not
            // parse (FormatException) prints a message instead; the report still follows.
            try
            {
                // Empty entries are dropped, so "click  1 2" with two spaces still gives three
                // words; blank lines were skipped above, so words[0] always exists.
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("cannot read: " + line);
            }
            Report();
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                // Coordinates are world units; Click holds the mouse down for exactly one frame.
                Engine.Click(Number(words[1]), Number(words[2]));
                break;
            // Only space is known: "key a" fails the guard and falls to the default case as an
            // unknown command.
            case "key" when words[1] == "space":
                Engine.Hold(KeyCode.Space);
                break;
            case "press":
                // Find sees only active objects, so a button on an inactive panel reports as not
                // found.
                Button button = Find(words[1])?.GetComponent<Button>();
                if (button == null)
                {
                    Console.WriteLine("no button named " + words[1]);
                    return;
                }
                // The click runs as the frame's input, after pending Starts and before Updates, as
                // the event system would place it.
                Engine.Frame(button.onClick.Invoke);
                break;
            case "call":
                Call(words[1], words.Skip(2).ToArray());
                break;
            case "frame":
                // With no count one frame runs; "frame 0" or a negative count runs none.
                for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0; n--)
                {
                    Engine.Frame();
                }
                break;
            case "show":
                // A named lookup gives a one-item array that may hold null, hence the check below;
                // with no name, every active object is shown.
                foreach (GameObject g in words.Length > 1 ? new[] { Find(words[1]) } : Engine.Active().ToArray())
                {
                    Console.WriteLine(g == null ? "no active object named " + words[1] : Describe(g));
                }
                break;
            default:
                Console.WriteLine("unknown command: " + string.Join(" ", words));
                break;
        }
    }

    /// <summary>A public method of the object's scripts is called, or a public field set.</summary>
    static void Call(string target, string[] args)
    {
        // "Gameplay.Reset" splits into the object "Gameplay" and the member "Reset"; no dot or a
        // second dot fails the length check and is reported like a missing object.
        string[] parts = target.Split('.');
        GameObject g = Find(parts[0]);
        if (g == null || parts.Length != 2)
        {
            Console.WriteLine("no active object named " + parts[0]);
            return;
        }
        // Scripts are tried in the order they were added; the first with a matching method or
        // field handles the call.
        foreach (MonoBehaviour script in g.parts.OfType<MonoBehaviour>())
        {
            // Matched by name and argument count only, and a method beats a field of the same
            // name.
            MethodInfo method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
            FieldInfo field = script.GetType().GetField(parts[1]);
            if (method != null)
            {
                // Arguments are converted now, before the frame, so "1.5" for a float parameter
                // works in any locale and a bad value surfaces as a FormatException in Main.
                object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                // Run as frame input, so any exception from the method is logged by Frame rather
                // than ending the program.
                Engine.Frame(() =>
                {
                    object result = method.Invoke(script, values);
                    if (method.ReturnType != typeof(void))
                    {
                        Console.WriteLine(parts[1] + " returned " + result);
                    }
                });
                return;
            }
            // GetField with no flags finds only public fields, and setting one needs exactly one
            // argument.
            if (field != null && args.Length == 1)
            {
                object value = Convert.ChangeType(args[0], field.FieldType, CultureInfo.InvariantCulture);
                // A static field is set with a null target.
                Engine.Frame(() => field.SetValue(field.IsStatic ? null : script, value));
                return;
            }
        }
        // Also reached for an object with no scripts at all.
        Console.WriteLine("no member " + parts[1] + " on " + parts[0]);
    }

    /// <summary>The object of the active scene before one kept from an earlier scene.</summary>
    static GameObject Find(string name)
    {
        // Active keeps the order objects entered, and kept objects entered earlier, so
        // LastOrDefault prefers the newer one, unlike GameObject.Find, which takes the first.
        return Engine.Active().LastOrDefault(g => g.name == name);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Describe(GameObject g)
    {
        string text = g.name + (g.tag != "Untagged" ? " [" + g.tag + "]" : "") + " at " + g.transform.position;
        // The Transform is always the first part and matches no case, so it adds no line.
        foreach (Component part in g.parts)
        {
            switch (part)
            {
                case SpriteRenderer renderer:
                    text += "\n  SpriteRenderer " + (renderer.enabled ? "on" : "off");
                    break;
                case Image image:
                    text += "\n  Image sprite " + (image.sprite?.name ?? "none") + ", colour " + image.color;
                    break;
                case Text label:
                    text += "\n  Text \"" + label.text + "\", colour " + label.color;
                    break;
                case Animator animator:
                    text += "\n  Animator " + string.Join(", ", animator.bools.Select(b => b.Key + " " + b.Value))
                        + "; triggers " + string.Join(", ", animator.triggers);
                    break;
                case Rigidbody2D body:
                    text += "\n  Rigidbody2D mass " + body.mass + ", forces " + string.Join(" ", body.forces)
                        + ", torques " + body.torques.Count;
                    break;
                case MonoBehaviour script:
                    text += "\n  " + script.GetType().Name + ":";
                    // DeclaredOnly leaves out fields inherited from a base script; NonPublic is
                    // asked for so that private static fields can pass the filter below.
                    foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // For example, a private static bool is shown but a private instance int
                        // is not, and an array field is skipped by Plain.
                        if ((field.IsPublic || field.IsStatic) && !field.Name.Contains('<') && Plain(field.FieldType))
                        {
                            text += " " + field.Name + "=" + field.GetValue(field.IsStatic ? null : script);
                        }
                    }
                    break;
            }
        }
        return text;
    }

    static bool Plain(Type type)
    {
        // Enums and decimal are not primitive in .NET, so fields of those types are not printed.
        return type.IsPrimitive || type == typeof(string);
    }

    /// <summary>The active scene, and where it has Gameplay, the board and the match.</summary>
    static void Report()
    {
        Console.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // Gameplay's board and flags are static and outlive its scene, so the script's presence
        // decides whether the board is printed.
        if (UnityEngine.Object.FindObjectOfType<Gameplay>() == null || Gameplay.gameboard == null)
        {
            return;
        }
        for (int row = 0; row < 3; row++)
        {
            // Cells are read row by row, three at a time, with 0 shown as a dot: a board starting
            // {1, 0, 2} prints its first row as "1 . 2".
            Console.WriteLine("  " + string.Join(" ", Gameplay.gameboard.Skip(row * 3).Take(3).Select(c => c == 0 ? "." : c.ToString())));
        }
        // The turn flag prints as player 1 when true and player 2 otherwise.
        Console.WriteLine("turn: player " + (Gameplay.isPlayerOnesTurn ? 1 : 2) + ", game over: " + Gameplay.isGameOver
            + ", winner: " + Gameplay.winner + ", wins: " + ButtonClick.player1WinCount + " to " + ButtonClick.player2WinCount
            + ", match length: " + StartMenuController.numGameLength);
    }
}
