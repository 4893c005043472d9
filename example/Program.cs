// The start: plays the Unity host's part on the stand-in in stubs/. It builds one scene from the game's
// scripts, then carries out its words (gas N, brake N, coast N, tile, finish, musik 0|1, sound 0|1, promo, klik).
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

new GameObject ().AddComponent<GameManager> ();
var bike = new GameObject ("Player");
var wheel = bike.AddComponent<WheelJoint2D> ();
var engine = bike.AddComponent<AudioSource> ();
// Property names of the anonymous object pick Mesin's fields by reflection and must match them
// exactly.
bike.AddComponent<Mesin> (new { bike = true, AkselerasiMesin = -2500f, MaxSpeed = -1500f });
bike.AddComponent<MesinController> ();
bike.AddComponent<PlayerDead> ();
bike.AddComponent<Finished> ();
var camera = new GameObject ();
camera.AddComponent<Camera> ();
camera.AddComponent<CameraFollow> ();
var background = new GameObject ().AddComponent<Renderer> ();
background.gameObject.AddComponent<BackgroundScroller> (new { speed = 0.01f });
var selectWheel = new GameObject ().AddComponent<Player_Select.PutarRoda> (new { speed = 3f });
var music = new GameObject ().AddComponent<AudioSource> ();
music.gameObject.AddComponent<Backsounds> ();
var click = new GameObject ().AddComponent<AudioSource> ();
click.gameObject.AddComponent<KlikSounds> ();
var image = new GameObject ().AddComponent<Image> ();
var promotion = image.gameObject.AddComponent<Promotion> (new {
	images = image,
	sprite = new[] { new Sprite { name = "promo-hill" }, new Sprite { name = "promo-road" } },
	url = new[] { "market://details?id=example.hill", "market://details?id=example.road" }
});

// gas, brake, coast, musik and sound take the next argument as a number and step i past it; a
// missing or non-numeric one throws.
for (int i = 0; i < args.Length; i++) {
	string word = args[i];
	if (word == "gas" || word == "brake" || word == "coast") {
		// gas holds Gas and releases RemBelakang, brake does the reverse, and coast releases both.
		Press ("Gas", word == "gas");
		Press ("RemBelakang", word == "brake");
		// Each frame first moves the bike: at motor speed -1500 that is 1500 × 0.02 / 360 ≈ 0.083
		// units; a count of zero or less runs no frame but still prints.
		for (int n = int.Parse (args[++i]); n > 0; n--) {
			// The physics' part: one turn of the wheel (-360 degrees) carries the bike one unit right.
			bike.transform.position += new Vector3 (-wheel.jointSpeed * Time.deltaTime / 360, 0, 0);
			Host.Frame ();
		}
		Console.WriteLine ($"{word} {args[i]}: {GameManager.instance.getStates ()}, motor {wheel.motor.motorSpeed} on {wheel.useMotor}, pitch {engine.pitch:0.##} mute {engine.mute}, bike x {bike.transform.position.x:0.00}, camera x {camera.transform.position.x:0.00}, background {background.material.mainTextureOffset.x:0.00}, wheel {selectWheel.transform.eulerAngles.z}");
	} else if (word == "tile") {
		// The constructor's argument is the tag, so the contact comes from an object tagged Tile.
		bike.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject ("Tile") });
		Host.Frame ();
		Console.WriteLine ($"tile: {GameManager.instance.getStates ()}");
	} else if (word == "finish") {
		// A trigger contact passes a Collider2D, here on an object tagged Finish.
		bike.SendMessage ("OnTriggerEnter2D", new GameObject ("Finish").AddComponent<Collider2D> ());
		Host.Frame ();
		Console.WriteLine ($"finish: {GameManager.instance.getStates ()}");
	} else if (word == "musik" || word == "sound") {
		// One frame runs after the setting changes, before the mute flags are printed.
		PlayerPrefs.SetInt (word == "musik" ? "Musik" : "Sound", int.Parse (args[++i]));
		Host.Frame ();
		Console.WriteLine ($"{word} {args[i]}: music mute {music.mute}, click mute {click.mute}, engine mute {engine.mute}");
	} else if (word == "promo") {
		promotion.RandomPromot ();
		promotion.DownloadThisGames ();
		Console.WriteLine ($"promo: showing {image.sprite.name}");
	} else if (word == "klik") {
		KlikSounds.instance.Klik ();
		Console.WriteLine ($"klik: played {click.isPlaying}");
	} else {
		// An unknown word consumes no argument.
		Console.WriteLine ($"unknown word '{word}', skipped");
	}
}

// Releasing a button that is not held changes nothing.
static void Press (string button, bool down) {
	if (down)
		CrossPlatformInputManager.SetButtonDown (button);
	else
		CrossPlatformInputManager.SetButtonUp (button);
}
