/*
 * Single click-sound player kept across scene loads, muted whenever the saved "Sound" preference
 * is 1; Klik plays its clip on demand.
 */
using UnityEngine;

public class KlikSounds : MonoBehaviour {
	private AudioSource sound;
	private bool mute;

	public static KlikSounds instance{ get; private set;}
	// Use this for initialization
	private void Awake(){
		sound =	GetComponent<AudioSource> ();
		// The first instance survives scene loads, and any later copy, such as one in a reloaded
		// scene, destroys its own object.
		if (!instance) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else {
			Destroy (gameObject);
		}
	}

	private void Start () {
		mute = false;
		if (PlayerPrefs.GetInt ("Sound", 0) == 1) {
			sound.mute = true;
			mute = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("Sound", 0) == 1 && !mute) {
			mute = true;
			sound.mute = true;
		} else if (PlayerPrefs.GetInt ("Sound", 0) == 0 && mute) {
			mute = false;
			sound.mute = false;
		}
	}

	public void Klik(){
		sound.Play ();
	}
}
