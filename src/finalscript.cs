/*
 * Plays a closing sequence chosen by GameManager.Instance.slct_pizza, and only the values 1, 2 and
 * 3 show anything. Awake turns on the matching backdrop, moves the object named tray and starts a
 * looping pulse on home. Start then runs a timed coroutine for the same value. It pops up and
 * shakes a text object while its sound plays. For 2 and 3 it also flies b1, b2 and b3 one after
 * another, hiding each with a particle burst and the scmp sound. Every branch ends by sliding home
 * into place, and homebutton leaves for the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class finalscript : MonoBehaviour
{
    /// <summary>
    /// Backdrop roots. Awake leaves only one active: weding for value 1, prty for 2, bday for 3.
    /// Any other value leaves them as the scene saved them.
    /// </summary>
    public GameObject prty, weding, bday;
    /// <summary>
    /// Bursts played as objects are hidden. Value 2 plays g3, g1 and g2 in that order, value 3
    /// plays gg1 to gg3, and value 1 plays gg4 alone.
    /// </summary>
    public ParticleSystem g1, g2, g3, gg1, gg2, gg3, gg4;
    /// <summary>
    /// One sound played together with each of those bursts.
    /// </summary>
    public AudioSource scmp;
    /// <summary>
    /// Awake runs before Start, so the right backdrop is already on when the coroutine begins. The
    /// three branches differ only in which backdrop is active. The tray position and the home pulse
    /// are the same in each: home scales to 1.2 over one second and back, repeating without end.
    /// </summary>
    public void Awake()
    {
      if(GameManager.Instance.slct_pizza == 1)
        {
            prty.SetActive(false);
            weding.SetActive(true);
            bday.SetActive(false);
            // GameObject.Find returns null when no active object has this name, so tray and home
            // must exist in the scene or these lines throw.
            GameObject.Find("tray").transform.position = new Vector2(1.88f, -0.09f);
            iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
        }
        if (GameManager.Instance.slct_pizza == 2)
        {
            prty.SetActive(true);
            weding.SetActive(false);
            bday.SetActive(false);
            GameObject.Find("tray").transform.position = new Vector2(1.88f, -0.09f);
            iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
        }
        if (GameManager.Instance.slct_pizza==3)
        {
            prty.SetActive(false);
            weding.SetActive(false);
            bday.SetActive(true);
            GameObject.Find("tray").transform.position = new Vector2(1.88f, -0.09f);
            iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
        }
    }
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the waits spread the sequence over
    /// frames. Value 1 waits 0.5 s and then 2 s, about 2.5 s before home moves. Values 2 and 3 add
    /// three steps of 1.5 s each, 0.5 + 2 + 4.5 = 7 s.
    /// </summary>
    IEnumerator Start()
    {
        // Clears the PlayerPrefs key load, which the main page also sets to 0 when it starts.
        PlayerPrefs.SetInt("load", 0);
        Debug.Log(GameManager.Instance.slct_pizza);
        if (GameManager.Instance.slct_pizza == 1)
        {
            yield return new WaitForSeconds(.5f);
            iTween.ScaleTo(GameObject.Find("wtext"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
            GameObject.Find("s_wedng").GetComponent<AudioSource>().Play();
            // The ping-pong shake runs while the sound plays during the 2 s wait below.
            iTween.ShakeRotation(GameObject.Find("wtext"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", .3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
            yield return new WaitForSeconds(2);
            GameObject.Find("s_wedng").GetComponent<AudioSource>().Stop();
            // Scaling to zero hides the text again once its sound has been stopped.
            iTween.ScaleTo(GameObject.Find("wtext"), iTween.Hash("scale", new Vector3(0f, 0f, 0f)));
            gg4.Play();
            scmp.Play();
            // Last step of every branch: home slides to (-0.06, -2.17), starting after 0.3 s and
            // taking 1 s.
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -0.06f, "y", -2.17f, "time", 1f, "delay", 0.3f));
        }
        if (GameManager.Instance.slct_pizza == 2)
        {
            yield return new WaitForSeconds(.5f);
            iTween.ScaleTo(GameObject.Find("ptext"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
            GameObject.Find("s_party").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("ptext"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", .3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
            yield return new WaitForSeconds(2);
            GameObject.Find("s_party").GetComponent<AudioSource>().Stop();
            iTween.ScaleTo(GameObject.Find("ptext"), iTween.Hash("scale", new Vector3(0f, 0f, 0f)));
            // b1 waits 1 s and then moves for 1 s. The 1.5 s wait below therefore ends halfway
            // through its flight, and b1 is hidden at that point while the burst plays.
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", -1.31f, "y", 1.53f, "time", 1f, "delay", 1f));

            yield return new WaitForSeconds(1.5f);
            // Only the MeshRenderer is switched off, so the object itself stays active in the
            // scene.
            GameObject.Find("b1").GetComponent<MeshRenderer>().enabled = false;
            g3.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", -0.02f, "y", 1.71f, "time", 1f, "delay", 1f));
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("b2").GetComponent<MeshRenderer>().enabled = false;
            g1.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", 2.29f, "y", 1.56f, "time", 1f, "delay", 1f));
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("b3").GetComponent<MeshRenderer>().enabled = false;
            g2.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -0.06f, "y", -2.17f, "time", 1f, "delay", 0.3f));

        }
        if (GameManager.Instance.slct_pizza ==3)
        {
            yield return new WaitForSeconds(.5f);
            iTween.ScaleTo(GameObject.Find("btext"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
            GameObject.Find("s_bd").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("btext"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", .3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
            yield return new WaitForSeconds(2);
            GameObject.Find("s_bd").GetComponent<AudioSource>().Stop();
            iTween.ScaleTo(GameObject.Find("btext"), iTween.Hash("scale", new Vector3(0f, 0f, 0f)));
            // Same three-step pattern as value 2, with other targets and the gg bursts.
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", 2.33f, "y", 1.89f, "time", 1f, "delay", 1f));

            yield return new WaitForSeconds(1.5f);
            GameObject.Find("b1").GetComponent<MeshRenderer>().enabled = false;
            Debug.Log("dn");
            gg1.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", -2.1f, "y", 1.5f, "time", 1f, "delay", 1f));
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("b2").GetComponent<MeshRenderer>().enabled = false;
            Debug.Log("d2n");
            gg2.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", -0.07f, "y", 1.66f, "time", 1f, "delay", 1f));
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("b3").GetComponent<MeshRenderer>().enabled = false;
            Debug.Log("dn3");
            gg3.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -0.06f, "y", -2.17f, "time", 1f, "delay", 0.3f));

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Plays the click sound and removes the tray. It then stores 0 in loading.Scene_Number, the
    /// same static that playbutton sets to 1, loads the scene named loading and asks for a video
    /// ad.
    /// </summary>
    public void homebutton()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        Destroy(GameObject.Find("tray"));
        // Destroy takes effect only at the end of the current frame, so Find still returns tray
        // here and it is moved to (8, 1).
        GameObject.Find("tray").transform.position = new Vector2(8f, 1f);
        loading.Scene_Number = 0;
        Application.LoadLevel("loading");
        ElneRexAds.Show_Unity_video_Ad();
    }

    IEnumerator ptextwork()
    {
        yield return new WaitForSeconds(.5f);
    }
    /// <summary>
    /// Runs the value 1 text step from Start on its own. It waits half a second, grows and shakes
    /// wtext with its sound for 2 s, then shrinks it to zero.
    /// </summary>
    IEnumerator wtextwork()
    {
        yield return new WaitForSeconds(.5f);

        iTween.ScaleTo(GameObject.Find("wtext"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        GameObject.Find("s_wedng").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("wtext"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", .3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        yield return new WaitForSeconds(2);
        GameObject.Find("s_wedng").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("wtext"), iTween.Hash("scale", new Vector3(0f, 0f, 0f)));
    }
    /// <summary>
    /// Same steps as wtextwork, using btext and the s_bd sound.
    /// </summary>
    IEnumerator btextwork()
    {
        yield return new WaitForSeconds(.5f);

        iTween.ScaleTo(GameObject.Find("btext"), iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
        GameObject.Find("s_bd").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("btext"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", .3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        yield return new WaitForSeconds(2);
        GameObject.Find("s_bd").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("btext"), iTween.Hash("scale", new Vector3(0f, 0f, 0f)));

    }
}
