/*
 * Runs a dough-rolling step: on start the roller's collider is disabled, a pointer object named
 * indicator slides in, and an intro text pops up with a sound. Calling rolercall moves the roller
 * into place and then makes it draggable. Calling rolrcall removes dragging, sends the roller off
 * screen, plays the completion effects and brings in the next button. nextbutton and backbutton
 * set loading.Scene_Number before loading the "loading" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class doughscript : MonoBehaviour
{
    /// <summary>
    /// The roller object; the coroutines below add and remove its Drag component and toggle its
    /// BoxCollider.
    /// </summary>
    public GameObject rolr;
    public ParticleSystem cmp;
    public ParticleSystem endp;
    public AudioSource scmp;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("load", 0);
        // The collider stays off until dragroler turns it on, so the roller can't be touched
        // before it has moved into place.
        rolr.GetComponent<BoxCollider>().enabled = false;

        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", -2.41, "y", -0.69, "time", 1.0f, "delay", 0.1f));
        // Coroutines here are started by their method name as a string, so renaming a coroutine
        // breaks the call without a compile error.
        StartCoroutine("textwork");

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called by name through the iTween oncomplete in moveroler. Drag is added first, and the
    /// collider is switched on 0.2 s later.
    /// </summary>
    IEnumerator dragroler()
    {
        yield return new WaitForSeconds(0.2f);
        rolr.AddComponent<Drag>();
        yield return new WaitForSeconds(0.2f);
        rolr.GetComponent<BoxCollider>().enabled = true;
    }

    IEnumerator moveroler()
    {
        yield return new WaitForSeconds(0.4f);
        // Timing from rolercall: 0.4 s wait, then a 1.0 s delay and a 1.0 s move, so the roller
        // arrives about 2.4 s in. Only then does dragroler run.
        iTween.MoveTo(rolr, iTween.Hash("x", 3.44, "y", -2.38, "time", 1.0f, "oncomplete", "dragroler", "OnCompleteTarget", this.gameObject, "delay", 1.0f));
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 3.63, "y", -1.12, "time", 1.0f, "delay", 1.1f));
        // This ping-pong scale loops with no end set here, so the roller keeps pulsing while it is
        // dragged.
        iTween.ScaleTo(rolr, iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
    }

    public void rolercall()
    {
        StartCoroutine("moveroler");
    }

    /// <summary>
    /// Drag is removed and the collider disabled before the roller is moved, so it can't be grabbed
    /// during the exit.
    /// </summary>
    IEnumerator rolerwork()
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(rolr.GetComponent<Drag>());
        GameObject.Find("s_dough").GetComponent<AudioSource>().Stop();
        rolr.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(0.3f);
        // x = 8 moves the roller out of view to the right.
        iTween.MoveTo(rolr, iTween.Hash("x", 8, "y", -2.38, "time", 1.0f));
        yield return new WaitForSeconds(0.1f);
        endp.Play();
        scmp.Play();
        yield return new WaitForSeconds(1f);
        // The next button comes in about 1.5 s after the coroutine starts.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.65, "y", -2.2, "time", 1.0f));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));

    }

    IEnumerator textwork()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
        GameObject.Find("s_stretch").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("s_stretch").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));

    }

    public void rolrcall()
    {
        StartCoroutine("rolerwork");
    }

    public void nextbutton()
    {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();
        transform.GetChild(1).gameObject.SetActive(true);

        // Scene_Number is set before the loading scene is opened, so that scene has the value when
        // it starts.
        loading.Scene_Number = 3;
        Application.LoadLevel("loading");

        ElneRexAds.Show_Interstatial();		// Show Interstitial Ad
    }

    public void backbutton()
    {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();

        loading.Scene_Number = 4;
        Application.LoadLevel("loading");
    }
}
