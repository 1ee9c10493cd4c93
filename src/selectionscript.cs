/*
 * Runs a selection screen: Start resets the shared choice and sets three scene objects pulsing,
 * and each of the three public handlers plays a sound, loads the loading scene with scene number
 * 4, stores its own choice and shows an interstitial ad.
 */
using UnityEngine;

public class selectionscript : MonoBehaviour
{
	// Use this for initialization

	void Start ()
	{
	
// Reset on each start of the screen; 0 differs from the 1, 2 and 3 the handlers store.
GameManager.Instance.slct_pizza = 0;

// Scales to 1.2 on x and y over one second, then ping-pongs back and forth without end, with z set
// to 1.
iTween.ScaleTo(	GameObject.Find("weddingpizza"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",1.0f,"looptype",iTween.LoopType.pingPong,"easetype","linear"));
iTween.ScaleTo(	GameObject.Find("partypizza"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",1.0f,"looptype",iTween.LoopType.pingPong,"easetype","linear"));
iTween.ScaleTo(	GameObject.Find("bdaypizza"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",1.0f,"looptype",iTween.LoopType.pingPong,"easetype","linear"));


	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	public void p_wedding()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play();

		// The three handlers are the same except for the value they store in slct_pizza.
		loading.Scene_Number = 4;

		Application.LoadLevel( "loading");
		
		
		GameManager.Instance.slct_pizza = 1;
		ElneRexAds.Show_Interstatial();
	
	}

	public void p_party()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play();

		
		loading.Scene_Number = 4;
		
		Application.LoadLevel( "loading");
		
		
	GameManager.Instance.slct_pizza = 2;
		ElneRexAds.Show_Interstatial();
		
	}

	public void p_bday()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play();

		
		loading.Scene_Number = 4;
		
		Application.LoadLevel( "loading");
		
		
		GameManager.Instance.slct_pizza = 3;
		ElneRexAds.Show_Interstatial();
	}

}
