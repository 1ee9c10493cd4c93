using UnityEngine;

public class splashscript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("load", 0);
        // Child index 1 is activated by position in the hierarchy, so reordering this object's
        // children changes what is shown.
        gameObject.transform.GetChild (1).gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Another object must set "load" to 1. The flag is reset before loading so it fires only
        // once.
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            Application.LoadLevel("mainpage");
        }
    }
}
