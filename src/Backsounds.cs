/*
 * Mirrors the saved "Musik" preference onto the attached AudioSource, where 1 means muted,
 * checking it every frame so a settings change takes effect at once.
 */
using UnityEngine;

public class Backsounds : MonoBehaviour {

	private AudioSource musik;
	private bool mute;

	// Use this for initialization
	void Start () {
		musik =  GetComponent<AudioSource> ();
		mute = false;
		if (PlayerPrefs.GetInt ("Musik", 0) == 1) {
			musik.mute = true;
			mute = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The cached mute flag means the AudioSource is only touched when the preference differs
		// from its current state.
		if (PlayerPrefs.GetInt ("Musik", 0) == 1 && !mute) {
			mute = true;
			musik.mute = true;
		} else if (PlayerPrefs.GetInt ("Musik", 0) == 0 && mute) {
			mute = false;
			musik.mute = false;
		}
	}
}
