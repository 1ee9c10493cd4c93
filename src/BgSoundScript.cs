using UnityEngine;

public class BgSoundScript : MonoBehaviour {
	
	void Start(){
	// Keeps the music object alive when a new scene loads, so the music never restarts. The copy
	// that its scene brings again when it is reopened goes, so the music never plays twice.
	foreach (BgSoundScript kept in FindObjectsOfType<BgSoundScript>())
		if (kept != this && kept.name == name) { Destroy (gameObject); return; }
	DontDestroyOnLoad (gameObject);
	}
	void Update () {
	}
}
