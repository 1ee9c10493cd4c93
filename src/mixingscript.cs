/*
 * Runs a scripted mixing scene in which ingredients arrive one at a time, are poured into a bowl,
 * and finally get mixed, ending with a "next" button sliding in. Each stage follows the same
 * chain: an iTween move slides the item in and names a drag coroutine as its oncomplete, which
 * attaches a Drag component and enables the collider; a public *call method then starts the
 * matching pour coroutine, which ends by sliding the next item in. Water and mixing stages instead
 * set GameManager.Instance flags that Update polls each frame to fade sprite layers. Order runs
 * water, flour, oil, sugar, salt, yeast, egg, mixer.
 */
using System.Collections;
using UnityEngine;

public class mixingscript : MonoBehaviour
{
	/// <summary>
	/// Puts the scene into its starting state: every poured layer and splash hidden and the mixer's
	/// collider off, then starts the first stage by sliding the water jug in.
	/// </summary>
	private void Start()
	{
		// Shows a banner ad anchored at the top-left of the screen.
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
		// Stores 0 under the "load" key in PlayerPrefs, which persists beyond this scene.
		PlayerPrefs.SetInt("load", 0);
		// Colliders stay off until each item's drag coroutine enables them, so items cannot be
		// interacted with while still sliding in.
		this.ol.GetComponent<BoxCollider>().enabled = false;
		this.flor.GetComponent<BoxCollider>().enabled = false;
		this.wtr.GetComponent<BoxCollider>().enabled = false;
		this.slt.GetComponent<BoxCollider>().enabled = false;
		this.yst.GetComponent<BoxCollider>().enabled = false;
		// StartCoroutine with a string finds the method by name, so renaming textwork without
		// updating this literal silently stops the intro text.
		StartCoroutine("textwork");
		GameObject.Find("wsplash").GetComponent<MeshRenderer>().enabled = false;
		// Its oncomplete callback, dragjug, is sent to this object, which makes the jug draggable
		// only once it reaches x 3.57, y -1.83.
		iTween.MoveTo(this.wtr, iTween.Hash(new object[]
		{
			"x",
			3.57f,
			"y",
			-1.83f,
			"time",
			1f,
			"oncomplete",
			"dragjug",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.79f,
			"y",
			-0.3f,
			"time",
			1f,
			"delay",
			0.1f
		}));
		// The water layer starts fully transparent; Update raises its alpha once jugwork sets
		// jwtr.
		this.wlyr.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("mixture").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		// flayer and olayer start scaled to zero so the flour and oil pours can later grow them
		// back to full size.
		iTween.ScaleTo(GameObject.Find("flayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(0f, 0f, 1f),
			"time",
			1f
		}));
		iTween.ScaleTo(GameObject.Find("olayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(0f, 0f, 1f),
			"time",
			1f
		}));
		// Both Update phases must start off, because these flags live on the shared GameManager
		// instance rather than on this component.
		GameManager.Instance.jwtr = false;
		GameManager.Instance.flr = false;
		GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("b_egg").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("g_pale").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("g_pale1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled = false;
		this.rolr.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Drives two frame-based fades gated by GameManager flags, jwtr for the water pour and flr for
	/// the mixing, each clearing its flag when done so its hand-off runs once.
	/// </summary>
	private void Update()
	{
		if (GameManager.Instance.jwtr)
		{
			// Alpha rises by 0.005 each frame, so from 0 it first exceeds 1 after 201 frames (201
			// × 0.005 = 1.005); the duration depends on frame rate, about 3.4 s at 60 fps.
			this.wlyr.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.wlyr.GetComponent<tk2dSprite>().color.a + 0.005f);
			if (this.wlyr.GetComponent<tk2dSprite>().color.a > 1f)
			{
				GameObject.Find("wsplash").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("wsplash").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("s_water").GetComponent<AudioSource>().Stop();
				// The water stage finishes here rather than in jugwork, because its end is tied to
				// the fade completing.
				iTween.RotateTo(this.wtr, iTween.Hash(new object[]
				{
					"z",
					0f,
					"time",
					1f
				}));
				this.cmp.Play();
				this.scmp.Play();
				iTween.MoveTo(this.wtr, iTween.Hash(new object[]
				{
					"x",
					8f,
					"y",
					-1.83f,
					"time",
					1f,
					"delay",
					0.2f
				}));
				// Starts the flour stage with a 0.3 s delay, so the jug begins leaving first;
				// dragflour runs when the flour arrives.
				iTween.MoveTo(this.flor, iTween.Hash(new object[]
				{
					"x",
					3.57f,
					"y",
					-1.83f,
					"time",
					1f,
					"oncomplete",
					"dragflour",
					"OnCompleteTarget",
					gameObject,
					"delay",
					0.3f
				}));
				iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
				{
					"x",
					3.79f,
					"y",
					-0.3f,
					"time",
					1f,
					"delay",
					0.1f
				}));
				// Clearing the flag stops the fade and keeps this hand-off from running again on
				// the next frame.
				GameManager.Instance.jwtr = false;
			}
		}
		// Mixing phase: each ingredient layer loses 0.005 alpha per frame while the combined
		// mixture gains the same amount, so the ingredients visually blend into one.
		if (GameManager.Instance.flr)
		{
			this.wlyr.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.wlyr.GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("slayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("slayer").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("flayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("flayer").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("stlayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("stlayer").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("ylayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("ylayer").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("b_egg").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("b_egg").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("mixture").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mixture").GetComponent<tk2dSprite>().color.a + 0.005f);
			GameObject.Find("olayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("olayer").GetComponent<tk2dSprite>().color.a - 0.005f);
			// The mixture starts at alpha 0 (set in Start), so this test cannot pass before 201
			// frames; the ingredient layers must also have reached zero or below.
			if (this.wlyr.GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("slayer").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("stlayer").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("flayer").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("flayer").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("olayer").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("b_egg").GetComponent<tk2dSprite>().color.a <= 0f && GameObject.Find("mixture").GetComponent<tk2dSprite>().color.a > 1f)
			{
				// Stops the ShakeRotation started in machinework, whose 6 s duration can still be
				// running when the fade ends.
				iTween.Stop(this.rolr);
				GameObject.Find("s_mixer").GetComponent<AudioSource>().Stop();
				iTween.MoveTo(this.rolr, iTween.Hash(new object[]
				{
					"x",
					8f,
					"time",
					1f,
					"delay",
					0.2f
				}));
				this.endp.Play();
				this.scmp.Play();
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
				{
					"x",
					3.62f,
					"y",
					-2.23f,
					"time",
					1f,
					"delay",
					0.4f
				}));
				// The pingPong loop keeps the next button pulsing between its current scale and
				// 1.2 indefinitely.
				iTween.ScaleTo(GameObject.Find("next"), iTween.Hash(new object[]
				{
					"scale",
					new Vector3(1.2f, 1.2f, 1f),
					"time",
					1f,
					"looptype",
					iTween.LoopType.pingPong
				}));
				GameManager.Instance.flr = false;
			}
		}
	}

	/// <summary>
	/// Shared pattern of every drag coroutine: wait 0.2 s, attach a new Drag component, then enable
	/// the collider 0.1 s later so input arrives only once Drag exists. Each run adds another Drag,
	/// so the stage's oncomplete must fire only once.
	/// </summary>
	private IEnumerator dragjug()
	{
		yield return new WaitForSeconds(0.2f);
		this.wtr.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.wtr.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Tilts the jug to 50 degrees and starts the splash and sound; setting jwtr hands timing over
	/// to Update, which ends the pour when the water layer is opaque.
	/// </summary>
	private IEnumerator jugwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.wtr, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("wsplash").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("wsplash").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("s_water").GetComponent<AudioSource>().Play();
		GameManager.Instance.jwtr = true;
	}

	/// <summary>
	/// Public entry for the water pour; it only starts jugwork by name, so calling it repeatedly
	/// starts overlapping pours.
	/// </summary>
	public void jugcall()
	{
		StartCoroutine("jugwork");
	}

	private IEnumerator dragflour()
	{
		yield return new WaitForSeconds(0.2f);
		this.flor.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.flor.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Flour pour timeline: tilt at 0.2 s, particles and sound at 0.4 s, flayer grows from 0.9 s
	/// over 1 s, effects stop at 1.6 s, then after 2 s more the bag rights itself and leaves and
	/// the oil slides in one second later.
	/// </summary>
	private IEnumerator flourwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.flor, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("fsplash").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		// The 0.3 s iTween delay stacks on the preceding waits, so the flour layer begins growing
		// 0.9 s after the coroutine starts.
		iTween.ScaleTo(GameObject.Find("flayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f),
			"time",
			1f,
			"delay",
			0.3f
		}));
		yield return new WaitForSeconds(1f);
		GameObject.Find("fsplash").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(this.flor, iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			1f
		}));
		// Moving to x 8 takes the used item off to the right; every finished stage exits to that
		// same x.
		iTween.MoveTo(this.flor, iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.83f,
			"time",
			1f,
			"delay",
			0.2f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.ol, iTween.Hash(new object[]
		{
			"x",
			3.57f,
			"y",
			-1.83f,
			"time",
			1f,
			"oncomplete",
			"dragoil",
			"OnCompleteTarget",
			gameObject
		}));
		// The indicator moves to a different position for each stage.
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.84f,
			"y",
			-0.59f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void flourcall()
	{
		StartCoroutine("flourwork");
	}

	private IEnumerator dragoil()
	{
		yield return new WaitForSeconds(0.2f);
		this.ol.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.ol.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Oil pour follows the flour pattern but with an animated sprite splash, a 0.6 s delay on the
	/// olayer growth, and an extra one-second wait before the bottle slides out.
	/// </summary>
	private IEnumerator oilwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.ol, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("osplash").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("s_oil").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("olayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f),
			"time",
			1f,
			"delay",
			0.6f
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("osplash").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("s_oil").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(this.ol, iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.ol, iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.83f,
			"time",
			1f,
			"delay",
			0.2f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.sugr, iTween.Hash(new object[]
		{
			"x",
			3.25f,
			"y",
			-2.09f,
			"time",
			1f,
			"oncomplete",
			"dragsugar",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.85f,
			"y",
			-0.7f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void oilcall()
	{
		StartCoroutine("oilwork");
	}

	/// <summary>
	/// Unlike most ingredients, sugar's collider is not switched off in Start; it is enabled here
	/// only after Drag is attached.
	/// </summary>
	private IEnumerator dragsugar()
	{
		yield return new WaitForSeconds(0.2f);
		this.sugr.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.sugr.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Sugar pour: same tilt, particle and layer-growth pattern as flour, growing slayer with a 0.5
	/// s delay and keeping the particles running for 2 s before stopping.
	/// </summary>
	private IEnumerator sugarwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.sugr, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("ssplash").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_sugar").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("slayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f),
			"time",
			1f,
			"delay",
			0.5f
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("ssplash").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("s_sugar").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(this.sugr, iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			1f
		}));
		iTween.MoveTo(this.sugr, iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.83f,
			"time",
			1f,
			"delay",
			0.2f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.slt, iTween.Hash(new object[]
		{
			"x",
			3.57f,
			"y",
			-1.83f,
			"time",
			1f,
			"oncomplete",
			"dragsalt",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.74f,
			"y",
			-1.06f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void sugarcall()
	{
		StartCoroutine("sugarwork");
	}

	private IEnumerator dragsalt()
	{
		yield return new WaitForSeconds(0.2f);
		this.slt.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.slt.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Salt pour grows stlayer and, like sugar, ends by sliding the next ingredient in, here the
	/// yeast, whose oncomplete is dragybowl.
	/// </summary>
	private IEnumerator saltwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.slt, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("slsplash").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("stlayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f),
			"time",
			1f,
			"delay",
			0.5f
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("slsplash").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(this.slt, iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			1f
		}));
		iTween.MoveTo(this.slt, iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.83f,
			"time",
			1f,
			"delay",
			0.2f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.yst, iTween.Hash(new object[]
		{
			"x",
			3.2f,
			"y",
			-2.37f,
			"time",
			1f,
			"oncomplete",
			"dragybowl",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.74f,
			"y",
			-1.06f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void saltcall()
	{
		StartCoroutine("saltwork");
	}

	private IEnumerator dragybowl()
	{
		yield return new WaitForSeconds(0.2f);
		this.yst.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.yst.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Yeast pour grows ylayer and then brings in the egg, ending with the indicator at x 4.03, y
	/// -1.07.
	/// </summary>
	private IEnumerator yeastwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(this.yst, iTween.Hash(new object[]
		{
			"z",
			50f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("ysplash").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("ylayer"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f),
			"time",
			1f,
			"delay",
			0.5f
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("ysplash").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("s_flour").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(this.yst, iTween.Hash(new object[]
		{
			"z",
			0f,
			"time",
			1f
		}));
		iTween.MoveTo(this.yst, iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.83f,
			"time",
			1f,
			"delay",
			0.2f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(this.egg, iTween.Hash(new object[]
		{
			"x",
			3.69f,
			"y",
			-2.29f,
			"time",
			1f,
			"oncomplete",
			"dragegg",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			4.03f,
			"y",
			-1.07f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void yeastcall()
	{
		StartCoroutine("yeastwork");
	}

	private IEnumerator dragegg()
	{
		yield return new WaitForSeconds(0.2f);
		this.egg.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.egg.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Egg sequence swaps renderers to fake cracking: the whole egg moves toward the bowl and is
	/// hidden, a broken egg appears and follows, then shell halves and a yolk appear, the yolk
	/// drops to x -0.5, and is replaced by b_egg, which the mixing phase later fades out.
	/// </summary>
	private IEnumerator eggwork()
	{
		yield return new WaitForSeconds(0.3f);
		// The egg is hidden only 0.1 s into this 1 s move, so the broken egg appears mid-travel
		// rather than at the bowl.
		iTween.MoveTo(this.egg, iTween.Hash(new object[]
		{
			"x",
			0.6,
			"y",
			-1.09f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.1f);
		this.egg.GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("e_brk").GetComponent<AudioSource>().Play();
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("brkegg"), iTween.Hash(new object[]
		{
			"x",
			0.6,
			"y",
			-1.09f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("g_pale").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("g_pale1").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("y_egg"), iTween.Hash(new object[]
		{
			"x",
			-0.5,
			"y",
			-1.46f,
			"time",
			1f
		}));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("b_egg").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("e_brk").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		// Both shell halves leave to x 8, the same exit used by the finished ingredient
		// containers.
		iTween.MoveTo(GameObject.Find("g_pale"), iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.09f,
			"time",
			1f
		}));
		iTween.MoveTo(GameObject.Find("g_pale1"), iTween.Hash(new object[]
		{
			"x",
			8f,
			"y",
			-1.09f,
			"time",
			1f
		}));
		this.cmp.Play();
		this.scmp.Play();
		yield return new WaitForSeconds(0.7f);
		// Brings the mixer in last; its collider, disabled in Start, is enabled by dragmachine
		// only after it arrives.
		iTween.MoveTo(this.rolr, iTween.Hash(new object[]
		{
			"x",
			3.23f,
			"y",
			-1.78f,
			"time",
			1f,
			"oncomplete",
			"dragmachine",
			"OnCompleteTarget",
			gameObject
		}));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash(new object[]
		{
			"x",
			3.79f,
			"y",
			-0.3f,
			"time",
			1f,
			"delay",
			0.1f
		}));
	}

	public void eggcall()
	{
		StartCoroutine("eggwork");
	}

	private IEnumerator dragmachine()
	{
		yield return new WaitForSeconds(0.2f);
		this.rolr.AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		this.rolr.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Shakes the mixer for 6 s and sets flr, which starts Update's mixing fade; that fade stops
	/// the shake itself when it completes.
	/// </summary>
	private IEnumerator machinework()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.ShakeRotation(this.rolr, iTween.Hash(new object[]
		{
			"amount",
			new Vector3(3f, 3f, 1f),
			"time",
			6f
		}));
		GameObject.Find("s_mixer").GetComponent<AudioSource>().Play();
		GameManager.Instance.flr = true;
	}

	/// <summary>
	/// Intro banner: after 0.5 s the "text" object scales up with an endlessly looping shake and a
	/// sound, and 2 s later the sound stops and the text scales to zero.
	/// </summary>
	private IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.5f);
		// No time key is given, so iTween's default duration applies to both scale tweens.
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 1f)
		}));
		GameObject.Find("s_mix").GetComponent<AudioSource>().Play();
		iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash(new object[]
		{
			"amount",
			new Vector3(1.5f, 1.5f, 1.5f),
			"time",
			0.3f,
			"looptype",
			iTween.LoopType.pingPong,
			"easetype",
			"linear"
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("s_mix").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash(new object[]
		{
			"scale",
			new Vector3(0f, 0f, 0f)
		}));
	}

	public void machinecall()
	{
		StartCoroutine("machinework");
	}

	/// <summary>
	/// Sets the static scene number before loading the "loading" scene; that number must be
	/// assigned first for the load to use it.
	/// </summary>
	public void nextbutton()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play();
		loading.Scene_Number = 2;
		Application.LoadLevel("loading");
	}

	/// <summary>
	/// Same as nextbutton but sets scene number 1.
	/// </summary>
	public void backbutton()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play();
		loading.Scene_Number = 1;
		Application.LoadLevel("loading");
	}

	/// <summary>
	/// Water jug; its z-rotation and position are animated, and its collider gates dragging.
	/// </summary>
	public GameObject wtr;

	/// <summary>
	/// Water layer sprite whose alpha Update fades in during the pour and out during mixing.
	/// </summary>
	public GameObject wlyr;

	public GameObject ol;

	public GameObject flor;

	public GameObject sugr;

	public GameObject slt;

	public GameObject yst;

	public GameObject egg;

	/// <summary>
	/// Mixer object, shaken during mixing and moved off at x 8 when the mixture is complete.
	/// </summary>
	public GameObject rolr;

	/// <summary>
	/// Played at the end of every stage as a completion effect, together with scmp.
	/// </summary>
	public ParticleSystem cmp;

	/// <summary>
	/// Played only once, when the mixing fade finishes.
	/// </summary>
	public ParticleSystem endp;

	public AudioSource scmp;
}
