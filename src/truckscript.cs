/*
 * Plays the delivery drive. Start pulses the house, plays s_bus and moves the truck over 3 s.
 * iTween's completion callback then calls nextscene, which swaps the sounds and loads scene 8
 * through the loading scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class truckscript : MonoBehaviour {
    // Use this for initialization
    void Start() {
        PlayerPrefs.SetInt("load", 0);
        iTween.ScaleTo(GameObject.Find("house"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("s_bus").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 1.82f, "y", -1.11f, "time", 3, "oncomplete", "nextscene", "OnCompleteTarget", this.gameObject));
    }

    // Update is called once per frame
    void Update() {
    }

    IEnumerator nextscene() {
        GameObject.Find("s_bus").GetComponent<AudioSource>().Stop();
        GameObject.Find("s_load").GetComponent<AudioSource>().Play();
        // s_load starts 0.2 s before the scene switch.
        yield return new WaitForSeconds(0.2f);
        loading.Scene_Number = 8;
        Application.LoadLevel("loading");
    }

    /// <summary>
    /// Returns to scene 7 through the same static hand-off.
    /// </summary>
    public void backbutton() {
        GameObject.Find("s_load").GetComponent<AudioSource>().Play();
        loading.Scene_Number = 7;
        Application.LoadLevel("loading");
        Destroy(GameObject.Find("tray"));
    }	
}
