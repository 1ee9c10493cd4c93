using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. Every button sets Scene_Number before it opens the scene "loading"; after
/// a short moment this sets "load" (the splash waits for it) and opens that scene.
/// </summary>
public class loading : MonoBehaviour
{
    public static int Scene_Number;

    // Indexed by Scene_Number, as the next and back buttons of the scenes number them.
    static readonly string[] scenes = { "mainpage", "selection", "dough", "toping", "mixing", "truck", "oven", "dressup", "final" };

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("load", 1);
        SceneManager.LoadScene(scenes[Scene_Number]);
    }
}
