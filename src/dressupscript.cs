/*
 * Runs a dress-up step with three clothing slots: shirt, cap and pent. Start hides each slot's
 * MeshRenderer, clears the matching GameManager flags and pulses the three buttons. Each slot
 * coroutine gets an item index i. It sets its flag, records i in GameManager, puts sprite i on the
 * chef and moves its button on to the next item, wrapping at the end of the range. Update watches
 * the three flags and reveals the next button once all are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dressupscript : MonoBehaviour
{
    public ParticleSystem cmp;
    public ParticleSystem endp;
    public AudioSource scmp;
    /// <summary>
    /// Makes sure the next-button reveal in Update runs only once, even though the flags stay true
    /// on every later frame.
    /// </summary>
    private bool nextshown;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("load", 0);
        GameObject.Find("shirt").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("cap").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("pent").GetComponent<MeshRenderer>().enabled = false;
        // The flags must start false because Update reads them to decide when every slot has been
        // chosen.
        GameManager.Instance.s_btn = false;
        GameManager.Instance.c_btn = false;
        GameManager.Instance.p_btn = false;

        iTween.ScaleTo(GameObject.Find("s_button"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("c_button"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("p_button"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));

        StartCoroutine("textwork");

    }

    // Update is called once per frame
    void Update()
    {
        // Fires on the first frame after at least one shirt, one cap and one pent have been
        // picked, in any order.
        if (!nextshown && GameManager.Instance.s_btn && GameManager.Instance.c_btn && GameManager.Instance.p_btn)
        {
            nextshown = true;
            Debug.Log("buttons");
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.89f, "y", -2.52f, "time", 1.0f));
            endp.Play();
            scmp.Play();
            iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));

        }
    }

    /// <summary>
    /// Besides setting the sprites, this records the choice in GameManager.Instance.i_s, where
    /// other code can read it.
    /// </summary>
    IEnumerator shirtbutton(int i)
    {
        GameObject.Find("b_click").GetComponent<AudioSource>().Play();
        cmp.Play();
        scmp.Play();

        GameManager.Instance.s_btn = true;
        GameManager.Instance.i_s = i;
        // next is the item the button previews. Shirts run 1 to 5: i=3 gives next=4, and i=5 wraps
        // to 1. For i above 5, next stays 1 and itemNumber is left unchanged.
        int next = 1;
        if (i < 5)
        {
            next = i + 1;
        }
        else if (i == 5)
        {
            next = 1;
        }
        // The button component stays disabled for the 0.2 s wait and is turned on again only after
        // both sprites are set.
        GameObject.Find("s_b").GetComponent<tk2dButton>().enabled = false;
        if (i < 5)
        {
            Debug.Log("check");
            GameObject.Find("s_b").GetComponent<tk2dButton>().itemNumber = i + 1;
        }
        else if (i == 5)
        {

            GameObject.Find("s_b").GetComponent<tk2dButton>().itemNumber = 1;
        }
        yield return new WaitForSeconds(0.2f);
        // The chef wears "s" + i while the button previews "s" + next, e.g. s3 on the chef and s4
        // on the button.
        GameObject.Find("shirt").GetComponent<tk2dSprite>().SetSprite("s" + i);
        GameObject.Find("shirt").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("s_b").GetComponent<tk2dSprite>().SetSprite("s" + next);
        GameObject.Find("s_b").GetComponent<tk2dButton>().enabled = true;

    }

    IEnumerator capbutton(int i)
    {
        GameObject.Find("b_click").GetComponent<AudioSource>().Play();
        cmp.Play();
        scmp.Play();

        GameManager.Instance.c_btn = true;
        GameManager.Instance.i_c = i;
        // Caps run from 1 to 7: i = 6 gives next = 7, and i = 7 wraps to 1. For i above 7, next
        // stays 1 and itemNumber is left as it was.
        int next = 1;
        if (i < 7)
        {
            next = i + 1;
        }
        else if (i == 7)
        {
            next = 1;
        }
        GameObject.Find("c_b").GetComponent<tk2dButton>().enabled = false;
        if (i < 7)
        {
            Debug.Log("check");
            GameObject.Find("c_b").GetComponent<tk2dButton>().itemNumber = i + 1;
        }
        else if (i == 7)
        {

            GameObject.Find("c_b").GetComponent<tk2dButton>().itemNumber = 1;
        }
        yield return new WaitForSeconds(0.2f);
        // The chef shows "c" + i while the button shows "c" + next, for example c7 on the chef and
        // c1 on the button.
        GameObject.Find("cap").GetComponent<tk2dSprite>().SetSprite("c" + i);
        GameObject.Find("cap").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("c_b").GetComponent<tk2dSprite>().SetSprite("c" + next);
        GameObject.Find("c_b").GetComponent<tk2dButton>().enabled = true;

    }

    IEnumerator pentbutton(int i)
    {
        GameObject.Find("b_click").GetComponent<AudioSource>().Play();
        cmp.Play();
        scmp.Play();

        GameManager.Instance.p_btn = true;
        GameManager.Instance.i_p = i;
        // Pents run from 1 to 5, the same as shirts: i = 5 wraps next to 1.
        int next = 1;
        if (i < 5)
        {
            next = i + 1;
        }
        else if (i == 5)
        {
            next = 1;
        }
        GameObject.Find("p_b").GetComponent<tk2dButton>().enabled = false;
        if (i < 5)
        {
            Debug.Log("check2");
            GameObject.Find("p_b").GetComponent<tk2dButton>().itemNumber = i + 1;
        }
        else if (i == 5)
        {

            GameObject.Find("p_b").GetComponent<tk2dButton>().itemNumber = 1;
        }
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("pent").GetComponent<tk2dSprite>().SetSprite("p" + i);
        GameObject.Find("pent").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("p_b").GetComponent<tk2dSprite>().SetSprite("p" + next);
        GameObject.Find("p_b").GetComponent<tk2dButton>().enabled = true;

    }

    IEnumerator textwork()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
        GameObject.Find("s_pizza").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        // The intro text and its sound last 3 s here, against 2 s in the dough step.
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("s_pizza").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));

    }

    public void nextbutton()
    {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();

        // Scene 5 is the forward target; backbutton below uses 6.
        loading.Scene_Number = 5;
        Application.LoadLevel("loading");
		ElneRexAds.Show_Interstatial();		// Show Interstitial Ad
    }

    public void backbutton()
    {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();

        // The object named tray is destroyed only on the back path, before the loading scene is
        // opened.
        Destroy(GameObject.Find("tray"));
        loading.Scene_Number = 6;
        Application.LoadLevel("loading");

    }
}
