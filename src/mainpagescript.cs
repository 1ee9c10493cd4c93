/*
 * Runs the title screen. Start shows a banner ad, begins the eye blink loop and clears the load
 * flag. It starts the background music if it is not already playing and sets Play and text pulsing
 * and shaking. setEyes swaps the close and open objects on a timer and then restarts itself. The
 * public methods open store pages or, for play, show a child object and load the loading scene
 * with target 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class mainpagescript : MonoBehaviour
{
    public GameObject close, open;

    // Start is called before the first frame update
    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
        StartCoroutine("setEyes");
        PlayerPrefs.SetInt("load", 0);
        // Checking isPlaying keeps a track that is already running from starting over from the
        // beginning.
        if (!GameObject.Find("bg_sound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("bg_sound").GetComponent<AudioSource>().Play();
        }
        iTween.ScaleTo(GameObject.Find("Play"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(2f, 2f, 2f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopCcenter);
        
    }
    /// <summary>
    /// One cycle lasts 0.7 + 0.71 + 0.7 = 2.11 s. The eyes stay closed for 0.71 s and open for
    /// about 1.4 s across the cycle boundary. The loop goes on by starting a new copy of this
    /// coroutine.
    /// </summary>
    IEnumerator setEyes()
    {
        Debug.Log("1");
        yield return new WaitForSeconds(.7f);
        close.SetActive(true);
        open.SetActive(false);
        yield return new WaitForSeconds(.71f);
        close.SetActive(false);
        open.SetActive(true);
        yield return new WaitForSeconds(.7f);
        StartCoroutine("setEyes");
    }
    // Update is called once per frame
    void Update()
    {

    }

    
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pizza.delivery.cooking.games");
    }
    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    public void playbutton()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Turns on this object's second child (index 1) before the scene changes.
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
        // loading.Scene_Number is set to 1 here, while homebutton on the final screen stores 0 the
        // same way.
        loading.Scene_Number = 1;
        SceneManager.LoadScene("loading");
    }
}
