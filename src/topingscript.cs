/*
 * Runs the toppings step of the game. Start reads GameManager.Instance.slct_pizza (1, 2 or 3),
 * slides in one grid and hides two of prtygrid, wdnggrid and bdaygrid. It also locks that type's
 * topping buttons and sets b_ketchp pulsing. k_btton brings ktcp in and makes it draggable, and
 * ktchpcall plays the pour, then unlocks the buttons for that type. A choice made through i_select
 * arms Update, which drops a copy of the chosen prefab onto dough for each click inside a fixed
 * rectangle; the eighth one brings in the next button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class topingscript : MonoBehaviour {
    /// <summary>
    /// ktcp is what k_btton slides in, what receives Drag1 and what ketchpwork tilts. ksplsh's
    /// renderer and animator are on only during the pour. p_tray only has its BoxCollider turned
    /// off in Start.
    /// </summary>
    public GameObject ktcp, ksplsh, p_tray, prtygrid, wdnggrid, bdaygrid;
    /// <summary>
    /// These are the prefabs to place, indexed by GameManager.Instance.titms as set by i_select; an
    /// index outside the array throws when a click places a topping.
    /// </summary>
    public GameObject[] items;
    /// <summary>
    /// Holds the last click point with z forced to 0; Update instantiates the topping there.
    /// </summary>
    public Vector3 Position;
    public ParticleSystem cmp;
    public ParticleSystem endp;
    public AudioSource scmp;

    void Start() {
        PlayerPrefs.SetInt("load", 0);
        GameManager.Instance.topng = false;
        GameManager.Instance.sitems = 0;
        GameManager.Instance.s_topng = 0;
        ktcp.GetComponent<BoxCollider>().enabled = false;
        p_tray.GetComponent<BoxCollider>().enabled = false;
        ksplsh.GetComponent<MeshRenderer>().enabled = false;
        // These are separate ifs on one value, so at most one runs. Any other slct_pizza value
        // moves no grid, disables no button and leaves all three grid objects active.
        if (GameManager.Instance.slct_pizza == 1) {
            iTween.MoveTo(GameObject.Find("sgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1));
            iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            prtygrid.SetActive(false);
            bdaygrid.SetActive(false);
            // These buttons stay off until ketchpwork turns them back on after the pour, so the
            // pour has to come before they respond.
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_sfood").GetComponent<tk2dButton>().enabled = false;
        }
        if (GameManager.Instance.slct_pizza == 2) {
            iTween.MoveTo(GameObject.Find("vgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1));
            iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            wdnggrid.SetActive(false);
            bdaygrid.SetActive(false);
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_sfchkn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_sfchkn1").GetComponent<tk2dButton>().enabled = false;
        }
        if (GameManager.Instance.slct_pizza == 3) {
            iTween.MoveTo(GameObject.Find("bgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1));
            iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            prtygrid.SetActive(false);
            wdnggrid.SetActive(false);
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("b_chicken").GetComponent<tk2dButton>().enabled = false;
        }
        StartCoroutine("textwork");
    }

    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Position = new Vector3(ray.origin.x, ray.origin.y, 0);

            // The nested ifs form one hit box on the ray origin: x strictly between -1.32 and
            // 0.96, and y strictly between -2.89 and -1.7. A click at (0, -2.0) places a topping;
            // (1.0, -2.0) does not, because 1.0 is not below 0.96.
            if (ray.origin.x > -1.32f) {
                if (ray.origin.x < 0.96f) {
                    if (ray.origin.y > -2.89f) {
                        if (ray.origin.y < -1.7f) {
                            // topng stays false from Start until i_select is called, so clicks
                            // before a choice do nothing.
                            if (GameManager.Instance.topng) {
                                iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 10f, "y", -0.33f, "time", 1));
                                GameObject.Find("b_click").GetComponent<AudioSource>().Play();
                                cmp.Play();
                                // Each click makes a new instance of items[titms] at Position and
                                // parents it under dough.
                                GameObject topping = Instantiate(items[GameManager.Instance.titms], Position, transform.localRotation);
                                // This counts every placed topping. The count keeps rising past 8,
                                // so the check below matches only on the frame where it is exactly
                                // 8.
                                GameManager.Instance.sitems = GameManager.Instance.sitems + 1;
                                topping.transform.parent = GameObject.Find("dough").transform;
                            }
                        }
                    }
                }
            }
        }
        // Runs once, when the eighth topping is placed: s_topng marks it done until Start clears
        // it again.
        if (GameManager.Instance.sitems == 8 && GameManager.Instance.s_topng != 10) {
            cmp.Play();
            scmp.Play();
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4f, "y", 1.79, "time", 1f, "delay", 0.3f));
            iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            GameManager.Instance.s_topng = 10;
        }
    }

    /// <summary>
    /// itm must be a valid index into items. The indicator is placed at (0.66, -1.72), inside the x
    /// range of the click hit box and just above its top edge.
    /// </summary>
    public void i_select(int itm) {
        GameManager.Instance.topng = true;
        GameManager.Instance.titms = itm;
        GameObject.Find("indicator").transform.position = new Vector2(.66f, -1.72f);
    }

    public void k_btton() {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // When the move ends, iTween calls dragketchp on this object by name. Disabling b_ketchp
        // keeps a second press from starting another move and adding a second Drag1.
        iTween.MoveTo(ktcp, iTween.Hash("x", 3.54f, "y", -1.95f, "time", 1f, "oncomplete", "dragketchp", "OnCompleteTarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 3.7f, "y", -0.91f, "time", 1f, "delay", .1f));
        iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1f, 1f, 1), "time", 1));
        GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
    }

    /// <summary>
    /// Drag1 is added 0.2 s after arrival and the collider is switched on 0.1 s later; Start turned
    /// ktcp's collider off, and it stays off until this point.
    /// </summary>
    IEnumerator dragketchp() {
        yield return new WaitForSeconds(0.2f);
        ktcp.AddComponent<Drag1>();
        yield return new WaitForSeconds(0.1f);
        ktcp.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// The timing is fixed: a tilt to 50 degrees, then the splash and sound after 0.2 s, then
    /// klayer grows to full scale over 7 s while the coroutine waits the same 7 s, so the splash
    /// stops as the layer finishes. The buttons unlock after 9.3 s in all (0.3 + 0.2 + 0.3 + 7 + 1
    /// + 0.5).
    /// </summary>
    IEnumerator ketchpwork() {
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(ktcp, iTween.Hash("z", 50, "time", 1));
        yield return new WaitForSeconds(.2f);
        ksplsh.GetComponent<MeshRenderer>().enabled = true;
        ksplsh.GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("s_ketchp").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(GameObject.Find("klayer"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 7));
        yield return new WaitForSeconds(7);
        ksplsh.GetComponent<MeshRenderer>().enabled = false;
        ksplsh.GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("s_ketchp").GetComponent<AudioSource>().Stop();
        iTween.RotateTo(ktcp, iTween.Hash("z", 0, "time", 1));
        yield return new WaitForSeconds(1);
        iTween.MoveTo(ktcp, iTween.Hash("x", 8, "time", 1));
        cmp.Play();
        scmp.Play();
        yield return new WaitForSeconds(.5f);
        // Each type re-enables exactly the buttons Start disabled for it, sets them pulsing and
        // keeps b_ketchp off.
        if (GameManager.Instance.slct_pizza == 1) {
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_sfood").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
            iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_sfood"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
        }
        if (GameManager.Instance.slct_pizza == 2) {
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_sfchkn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_sfchkn1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
            iTween.ScaleTo(GameObject.Find("b_sfchkn"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
        }
        if (GameManager.Instance.slct_pizza == 3) {
            GameObject.Find("b_chicken").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
            iTween.ScaleTo(GameObject.Find("b_chicken"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1, "looptype", iTween.LoopType.pingPong));
        }
    }

    public void ktchpcall() {
        StartCoroutine("ketchpwork");
    }

    /// <summary>
    /// Each panel button slides its own panel to (4.25, -0.76) and sends other panels and ktcp off
    /// to x 8. sfch_button brings two panels in side by side, with g_chicken at x 3.14 next to
    /// g_sfood.
    /// </summary>
    public void ch_button() {
        GameObject.Find("i_click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 4.25f, "y", -0.76f, "time", 1));
        iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
    }

    public void vg_button() {
        GameObject.Find("i_click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 4.25f, "y", -0.76f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 8f, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8f, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time", 1));
    }

    public void chk_button() {
        GameObject.Find("i_click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 4.25f, "y", -0.76f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time", 1));
    }

    public void sf_button() {
        GameObject.Find("i_click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 4.25f, "y", -0.76f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time", 1));
    }

    public void sfch_button() {
        GameObject.Find("i_click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 4.25f, "y", -0.76f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 3.14f, "y", -0.76f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8, "y", -0.25f, "time", 1));
        iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time", 1));
    }

    /// <summary>
    /// Grows the intro text, plays s_topng and shakes the text; after 2 s it stops the sound and
    /// shrinks the text to zero. The ping-pong shake is not stopped here.
    /// </summary>
    IEnumerator textwork() {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
        GameObject.Find("s_topng").GetComponent<AudioSource>().Play();
        iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
        yield return new WaitForSeconds(2);
        GameObject.Find("s_topng").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));
    }

    /// <summary>
    /// loading.Scene_Number is static and survives the scene change; next goes to 6, and back goes
    /// to 2.
    /// </summary>
    public void nextbutton() {
        GameObject.Find("nxt").GetComponent<AudioSource>().Play();
        loading.Scene_Number = 6;
        Application.LoadLevel("loading");
    }

    public void backbutton() {
        GameObject.Find("nxt").GetComponent<AudioSource>().Play();
        loading.Scene_Number = 2;
        Application.LoadLevel("loading");
        Destroy(GameObject.Find("tray"));
    }
}
