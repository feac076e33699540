/*
 * Stand-in for Unity's scene manager, UI and events (UnityEngine.SceneManagement, UnityEngine.UI,
 * UnityEngine.Events): only what the game's scripts call. A button is clicked by the host.
 */
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame: every object not kept by
        /// DontDestroyOnLoad goes, and the host's table builds the scene of that name.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button : Component
    {
        public UnityEvent onClick { get; } = new UnityEvent();

        /// <summary>The button's own Image.</summary>
        public Image image => GetComponent<Image>();
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(0, 0, 0);
    }
}
