/*
 * Moves an object with the mouse while keeping the point where it was grabbed, and reacts
 * according to the object's name. Pressing saves the object's position in the shared
 * GameManager.Instance.is_old_position and tweens the indicator. Each drag frame checks whether
 * the object has entered a fixed rectangle; if so, it snaps the object to a set spot, removes this
 * component and calls a method on mixingscript or doughscript. Releasing puts the object back at
 * the saved position, which only matters for items that still carry the component. Because the
 * saved position is a single shared field, only one item should be dragged at a time.
 */
using UnityEngine;


/// <summary>
/// The collider is what lets Unity send the OnMouse callbacks to this component, so it is required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]


public class Drag : MonoBehaviour {
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
	/// it, so that depth stays zero.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press, added back on each drag so the
	/// grab point stays under the cursor. Example: an object at (1,0) with the cursor at (0.5,0)
	/// gives (0.5,0); moving the cursor to (2,0) then puts the object at (2.5,0).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Raised on press, on each drag frame and on release; each is checked for null first because
	/// it may have no subscribers.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	 /// <summary>
	 /// The press position goes into the GameManager singleton, so OnMouseUp on any item restores
	 /// whatever the most recent press stored.
	 /// </summary>
	 void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		//this is to save the previous position
		GameManager.Instance.is_old_position = gameObject.transform.position;
		// Most ingredients send the indicator to (0.01, 0.06) and play the i_click sound; salt
		// only moves the indicator, while d_flour and roler send it to their own spots.
		if(gameObject.transform.name=="jug")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="flour")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="oil")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="sugar")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="salt")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
		}
		
		if(gameObject.transform.name=="ybowl")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="egg1")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="machine")
		{
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.01f, "y", 0.06f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="d_flour")
		{
			
			iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.35f, "y", -0.81f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="roler")
		{
				iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.55f, "y", -0.33f, "time", 1.0f));
			GameObject.Find("i_click").GetComponent<AudioSource>().Play();
		}
		
		
	}
	
	 /// <summary>
	 /// Runs every frame the button is held after a press on this collider; the object follows the
	 /// cursor first, so the name checks below test the new position.
	 /// </summary>
	 void OnMouseDrag() {
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		//this is to drag the object
		transform.position = currentPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
		// Every ingredient uses the same drop rectangle, x between -2.35 and 1.43 and y between
		// -2.91 and 0.39, with the borders excluded. Example: a jug dragged to (0, -1) is inside,
		// so it snaps to (1.47, -1.1), the indicator tweens to x 8 and jugcall runs.
		if(gameObject.transform.name=="jug")
		{
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							// Assigning a Vector2 to position sets z to 0.
							GameObject.Find("jug").transform.position=new Vector2(1.47f,-1.1f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							// Destroying the component ends its mouse callbacks after this frame,
							// so OnMouseUp will not pull the item back to the saved position and
							// the item cannot be dragged again.
							Destroy(GameObject.Find("jug").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().jugcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="flour")
		{
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							GameObject.Find("flour").transform.position=new Vector2(1.32f,-0.74f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("flour").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().flourcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="oil")
		{
			
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							
							// The oil drop also plays b_open and tweens the lid to x 8 before
							// calling oilcall.
							GameObject.Find("oil").transform.position=new Vector2(1.06f,-1.18f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("oil").GetComponent<Drag>());
							GameObject.Find("b_open").GetComponent<AudioSource>().Play();
							iTween.MoveTo(GameObject.Find("lid"), iTween.Hash("x", 8f,  "time", 1.0f));
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().oilcall();
							
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="sugar")
		{
			
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							GameObject.Find("sugar").transform.position=new Vector2(1.06f,-1.18f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("sugar").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().sugarcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="salt")
		{
			
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							GameObject.Find("salt").transform.position=new Vector2(0.93f,-1.12f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("salt").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().saltcall();
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="ybowl")
		{
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							GameObject.Find("ybowl").transform.position=new Vector2(0.99f,-1.07f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("ybowl").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().yeastcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="egg1")
		{
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							GameObject.Find("egg1").transform.position=new Vector2(-0.37f,-0.27f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("egg1").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().eggcall();
							
						}
						
					}
					
				}
				
				
			}
			
		}
		if(gameObject.transform.name=="machine")
		{
			if(gameObject.transform.position.x>-2.35f)
			{
				if(gameObject.transform.position.x<1.43f)
				{
					if(gameObject.transform.position.y>-2.91f)
					{
						if(gameObject.transform.position.y<0.39f)
						{
							
							GameObject.Find("machine").transform.position=new Vector2(-0.86f,-0.36f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("machine").GetComponent<Drag>());
							GameObject.Find("mixtureobject").GetComponent<mixingscript>().machinecall();
						}
					}
					
				}
				
				
			}
			
		}
		// d_flour and roler share a different rectangle: x between -2.0 and 1.71, y between -3.15
		// and 0.13.
		if(gameObject.transform.name=="d_flour")
		{
			if(gameObject.transform.position.x>-2.0f)
			{
				if(gameObject.transform.position.x<1.71f)
				{
					if(gameObject.transform.position.y>-3.15f)
					{
						if(gameObject.transform.position.y<0.13f)
						{
							GameObject.Find("d_flour").transform.position=new Vector2(-0.01f,-2.22f);
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							Destroy(GameObject.Find("d_flour").GetComponent<Drag>());
							// Dropping d_flour tweens the bowl to x -8 and plays the
							// CompltPartical particles and the s_cmp sound, then calls
							// doughscript.rolercall.
							iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",-8f,  "time", 1.0f));
							GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
							GameObject.Find("s_cmp").GetComponent<AudioSource>().Play();
							GameObject.Find("doughobject").GetComponent<doughscript>().rolercall();
						}
						
					}
					
				}
				
				
			}
			
		}
		// The roller keeps its Drag component, so this block runs on every drag frame it spends
		// inside the rectangle, and OnMouseUp still returns it to its saved spot.
		if(gameObject.transform.name=="roler")
		{
			if(gameObject.transform.position.x>-2.0f)
			{
				if(gameObject.transform.position.x<1.71f)
				{
					if(gameObject.transform.position.y>-3.15f)
					{
						if(gameObject.transform.position.y<0.13f)
						{
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 8f, "y", -0.3f, "time", 1.0f));
							iTween.ScaleTo(GameObject.Find("roler"), iTween.Hash("scale", new Vector3(1.0f, 1.0f , 1.0f), "time",1f));
							// The isPlaying check stops the sound from restarting on each drag
							// frame.
							if(!GameObject.Find("s_dough").GetComponent<AudioSource>().isPlaying){
								GameObject.Find("s_dough").GetComponent<AudioSource>().Play();
							}
							// ScaleUpdate is called once per drag frame and moves d_flour's scale
							// partway toward 1 on each call, so the dough only grows while the
							// roller is held inside the rectangle.
							iTween.ScaleUpdate(GameObject.Find("d_flour"), iTween.Hash("scale", new Vector3(1.0f, 1.0f,1.0f), "time", 6f, "easetype","linear"));
							// Both the x and y local scale of d_flour must pass 0.8 before
							// rolrcall runs; the 0.1-second ScaleTo then takes the scale the rest
							// of the way to 1.
							if(GameObject.Find("d_flour").transform.localScale.x>0.8f)
							{
							   if(GameObject.Find("d_flour").transform.localScale.y>0.8f)
							  {
							         GameObject.Find("doughobject").GetComponent<doughscript>().rolrcall();
							          iTween.ScaleTo(GameObject.Find("d_flour"), iTween.Hash("scale", new Vector3(1.0f, 1.0f , 1.0f), "time",0.1f, "easetype","linear"));
							  }
							}
						}
						
					}
					
				}
				
				
			}
			
		}
       
	}
	/// <summary>
	/// The cursor reappears, and the item returns to the position saved at the last press.
	/// </summary>
	void OnMouseUp()
	{
        Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		//this is to restore the previous position
		gameObject.transform.position = GameManager.Instance.is_old_position;
		// Stopping the tweens on d_flour halts the ScaleUpdate growth as soon as the roller is let
		// go.
		if(gameObject.transform.name=="roler")
		{
			iTween.Stop(GameObject.Find("d_flour"));
			
			
		}
		
	}
}
