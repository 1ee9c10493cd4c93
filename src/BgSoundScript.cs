using UnityEngine;

public class BgSoundScript : MonoBehaviour {
	
	void Start(){
	// Keeps the music object alive when a new scene loads, so the music never restarts.
	DontDestroyOnLoad (gameObject);
	}
	void Update () {
	}
}
