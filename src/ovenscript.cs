/*
 * Runs the oven step of the game. Start shows the intro text and moves the indicator into place.
 * ovencall plays a timed baking sequence that ends with the box arriving, and iTween's completion
 * callback then makes the tray draggable. pizzaboxcall closes the box and brings in the pulsing
 * next button. GameManager.Instance.o_t is set in Start, but o_t1 turns true only once the tray
 * can be dragged again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ovenscript : MonoBehaviour {
    public ParticleSystem cmp;
    public ParticleSystem endp;
    public AudioSource scmp;

    void Start() {
        // Clears the shared "load" preference, as the other scene scripts here also do;
        // splashscript's Update switches to mainpage when it reads 1.
        PlayerPrefs.SetInt("load", 0);
        GameObject.Find("tray").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("close").GetComponent<MeshRenderer>().enabled = false;

        GameManager.Instance.o_t = true;
        GameManager.Instance.o_t1 = false;

        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", -2.3f, "y", -.89, "time", 1));
        StartCoroutine("textwork");
    }

    public void Awake() {
        // Awake runs before Start, so the tray already sits at (-2.8, -2.3) when Start enables its
        // collider; ovenwork later returns it to this same spot.
        GameObject.Find("tray").transform.position = new Vector2(-2.8f, -2.3f);
    }

    void Update() {
    }

    /// <summary>
    /// The waits add up to 5.9 s (3 + 0.4 + 1 + 1.5) before the box starts moving. The door narrows
    /// to 0.1 of its width, then regrows over 1.5 s while the tray comes back.
    /// </summary>
    IEnumerator ovenwork() {
        yield return new WaitForSeconds(3);
        iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(0.1f, 1, 1)));
        GameObject.Find("time").GetComponent<AudioSource>().Stop();
        cmp.Play();
        scmp.Play();
        yield return new WaitForSeconds(0.4f);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", -2.8f, "y", -2.3f, "time", 1));
        iTween.ScaleTo(GameObject.Find("tray"), iTween.Hash("scale", new Vector3(1f,1f, 1)));
        cmp.Play();
        iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(1, 1, 1),"time",1.5f));
        iTween.MoveTo(GameObject.Find("indicator1"), iTween.Hash("x", -1.97, "y", -.85, "time", 1));
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("oven"), iTween.Hash("x", 8f, "time", 1));
        cmp.Play();
        scmp.Play();
        yield return new WaitForSeconds(1.5f);
        // When this move ends, iTween calls dragpizza on this object by name, so renaming that
        // coroutine breaks the hand-off.
        iTween.MoveTo(GameObject.Find("box"), iTween.Hash("x", 1.67f, "y", -1.88f, "oncomplete", "dragpizza", "OnCompleteTarget", this.gameObject));
    }

    public void ovencall() {
        StartCoroutine("ovenwork");
    }

    IEnumerator dragpizza() {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("tray").AddComponent<Drag1>();
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("tray").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.o_t1 = true;
    }

    IEnumerator pizzabox() {
        yield return new WaitForSeconds(1f);
        GameObject.Find("open").GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("close").GetComponent<MeshRenderer>().enabled = true;
        endp.Play();
        scmp.Play();
        yield return new WaitForSeconds(1f);

        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.91f, "y", -2.46f, "time", 1f));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
    }

    public void pizzaboxcall() {
        StartCoroutine("pizzabox");
    }

    IEnumerator textwork() {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
        GameObject.Find("s_bake").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        yield return new WaitForSeconds(2);
        GameObject.Find("s_bake").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));
    }

    /// <summary>
    /// loading.Scene_Number is static, so it survives the change to the scene named loading; next
    /// sends 7, and back sends 3 after destroying the tray.
    /// </summary>
    public void nextbutton() {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();
        loading.Scene_Number = 7;
        Application.LoadLevel("loading");
        GameObject.Find("tray").transform.position = new Vector2(8,1);

    }

    public void backbutton() {
        GameObject.Find("s_next").GetComponent<AudioSource>().Play();
        Destroy(GameObject.Find("tray"));
        loading.Scene_Number = 3;
        Application.LoadLevel("loading");
    }
}
