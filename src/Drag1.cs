/*
 * Handles press, drag and release the same way as Drag, for the ketchup bottle and the tray. The
 * tray has two stages gated by the shared flags GameManager.Instance.o_t and o_t1. With o_t set,
 * dropping the tray in a rectangle calls ovenscript.ovencall and clears o_t; with o_t1 set, a
 * second rectangle calls pizzaboxcall. Dropping ketchp calls topingscript.ktchpcall, and release
 * restores the saved press position.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]


public class Drag1 : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	 void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		//this is to save the previous position
		GameManager.Instance.is_old_position = gameObject.transform.position;
		
		// With o_t set, pressing the tray tweens the indicator to (2.52, -0.79), shrinks the tray
		// to half size and squeezes the door's x scale to 0.1; this block and the o_t1 block below
		// both run if both flags are true.
		if(gameObject.transform.name=="tray" && GameManager.Instance.o_t)
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 2.52f, "y", -0.79f, "time", 1.0f));
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("tray"), iTween.Hash("scale", new Vector3(0.5f, 0.5f , 1.0f), "time", 1.0f));
			iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(0.1f, 1.0f , 1.0f), "time", 1.0f));
		}
		if(gameObject.transform.name=="ketchp")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.05f, "y", -0.46f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="tray" && GameManager.Instance.o_t1)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("indicator1"), iTween.Hash("x", 1.44f, "y", -0.60f, "time", 1.0f));
		}
		
		
	}
	
	void OnMouseDrag() {
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		//this is to drag the object
		transform.position = currentPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	
		// The ketchup rectangle is x between -2.17 and 1.8 and y between -3.13 and -0.04, with the
		// borders excluded.
		if(gameObject.transform.name=="ketchp")
		{
			if(gameObject.transform.position.x>-2.17f)
			{
				if(gameObject.transform.position.x<1.8f)
				{
					if(gameObject.transform.position.y>-3.13f)
					{
						if(gameObject.transform.position.y<-0.04f)
						{
							iTween.ScaleTo(GameObject.Find("ketchp"), iTween.Hash("scale", new Vector3(1,1, 1), "time", 1.0f));
							GameObject.Find("ketchp").transform.position=new Vector2(1.03f,-1.13f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.33f, "time", 1.0f));
							iTween.MoveTo(GameObject.Find("lid"), iTween.Hash("x", 8f,  "time", 1.0f));
							GameObject.Find("b_open").GetComponent<AudioSource>().Play();
							Destroy(GameObject.Find("ketchp").GetComponent<Drag1>());
							GameObject.Find("topingobject").GetComponent<topingscript>().ktchpcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		// The two tray rectangles overlap: at (2, -1) both hold, so only the flag checks decide
		// which stage runs.
		if(gameObject.transform.name=="tray")
		{
			if(gameObject.transform.position.x>-0.04f)
			{
				if(gameObject.transform.position.x<4.5f)
				{
					if(gameObject.transform.position.y>-2.88f)
					{
						
						if(gameObject.transform.position.y<1.01 && GameManager.Instance.o_t)
						{
							GameObject.Find("tray").transform.position=new Vector2(2.16f,-1.27f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.79f, "time", 1.0f));
							// Once this component is removed and the collider disabled, the tray
							// gets no more mouse callbacks, so OnMouseUp will not move it back.
							Destroy(GameObject.Find("tray").GetComponent<Drag1>());
							GameObject.Find("tray").GetComponent<BoxCollider>().enabled=false;
							iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(1.0f, 1.0f , 1.0f), "time", 1.0f));
							GameObject.Find("time").GetComponent<AudioSource>().Play();
							GameObject.Find("dough").GetComponent<tk2dSprite>().SetSprite("dough 1");
							GameObject.Find("ovenobject").GetComponent<ovenscript>().ovencall();
							// Clearing o_t stops the oven stage from running twice; the o_t1 check
							// below still runs in this same call.
							GameManager.Instance.o_t=false;
						}
					}
					
				}
				
				
			}
			if(gameObject.transform.position.x>-0.2f)
			{
				if(gameObject.transform.position.x<3.6)
				{
					if(gameObject.transform.position.y>-2.89f)
					{
						
						// The second stage scales the tray to 0.8 and moves indicator1 rather than
						// indicator.
						if(gameObject.transform.position.y<0.03 && GameManager.Instance.o_t1)
						{
							GameObject.Find("tray").transform.position=new Vector2(1.7f,-1.82f);
							iTween.MoveTo(GameObject.Find("indicator1"), iTween.Hash("x", 8f, "y", -0.79f, "time", 1.0f));
							iTween.ScaleTo(GameObject.Find("tray"), iTween.Hash("scale", new Vector3(0.8f, 0.8f , 1.0f), "time", 1.0f));
							Destroy(GameObject.Find("tray").GetComponent<Drag1>());
							GameObject.Find("ovenobject").GetComponent<ovenscript>().pizzaboxcall();
						}
					}
					
				}
				
				
			}
			
		}
		
	}
	/// <summary>
	/// The restored position comes from the shared GameManager field written at the last press.
	/// </summary>
	private void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		//this is to restore the previous position
		gameObject.transform.position = GameManager.Instance.is_old_position;
		
	}
}
