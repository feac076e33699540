/*
 * Loads a scene by name, so a UI button can switch scenes by passing that name.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
    public void LoadScene (string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
