/*
 * Builds the bike and other scene objects in the in-memory host, drives them by holding virtual
 * buttons and running frames, and checks motor, pitch, mute, game state, camera, background,
 * wheel, sounds and promotion. Settings, buttons and singletons are static, so the constructor
 * resets them and tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The singletons, the settings and the buttons are static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	GameManager manager;
	GameObject bike;
	WheelJoint2D wheel;
	AudioSource engine;

	// Each test starts in a new scene with a GameManager, settings off and no button held.
	public GameTests () {
		// Objects kept by DontDestroyOnLoad survive this into later tests.
		Host.LoadScene ();
		PlayerPrefs.SetInt ("Sound", 0);
		PlayerPrefs.SetInt ("Musik", 0);
		CrossPlatformInputManager.SetButtonUp ("Gas");
		CrossPlatformInputManager.SetButtonUp ("RemBelakang");
		manager = new GameObject ().AddComponent<GameManager> ();
	}

	/// <summary>
	/// Calling it again adds a second bike and leaves the first in the scene; the fields then point
	/// at the newest one.
	/// </summary>
	void Bike (bool isBike = true) {
		bike = new GameObject ("Player");
		wheel = bike.AddComponent<WheelJoint2D> ();
		engine = bike.AddComponent<AudioSource> ();
		bike.AddComponent<Mesin> (new { bike = isBike, AkselerasiMesin = -2500f, MaxSpeed = -1020f });
		bike.AddComponent<MesinController> ();
		bike.AddComponent<PlayerDead> ();
		bike.AddComponent<Finished> ();
	}

	static void Frames (int n) {
		for (; n > 0; n--)
			Host.Frame ();
	}

	void Contact (string method, string tag) {
		var other = new GameObject (tag);
		// A collision passes a Collision2D naming the other object, a trigger a Collider2D on it.
		bike.SendMessage (method, method == "OnCollisionEnter2D" ? new Collision2D { gameObject = other } : other.AddComponent<Collider2D> ());
	}

	[Fact]
	public void GasSpeedsUpToMaxSpeedBrakeHoldsAndCoastRolls () {
		Bike ();
		CrossPlatformInputManager.SetButtonDown ("Gas");
		// Expected: -100 after three frames, then the MaxSpeed -1020 after thirty more, which it
		// holds.
		Frames (3);
		Assert.True (wheel.useMotor);
		Assert.Equal (-100f, wheel.motor.motorSpeed);
		Frames (30);
		Assert.Equal (-1020f, wheel.motor.motorSpeed);
		// Brake with gas keeps the speed; brake alone leaves the motor on at 0; releasing both
		// turns it off.
		CrossPlatformInputManager.SetButtonDown ("RemBelakang");
		Frames (2);
		Assert.Equal (-1020f, wheel.motor.motorSpeed);
		CrossPlatformInputManager.SetButtonUp ("Gas");
		Frames (2);
		Assert.True (wheel.useMotor);
		Assert.Equal (0f, wheel.motor.motorSpeed);
		CrossPlatformInputManager.SetButtonUp ("RemBelakang");
		Frames (2);
		Assert.False (wheel.useMotor);
	}

	[Fact]
	public void EnginePitchFollowsTheWheelAndIsMutedOutOfPlayOrBySound () {
		Bike ();
		CrossPlatformInputManager.SetButtonDown ("Gas");
		Frames (25);
		// At -1020 the expected pitch is 1020 × 0.001 × 2 = 2.04, to three decimal places.
		Assert.Equal (1020 * 0.001f * 2, engine.pitch, 3);
		Assert.False (engine.mute);
		PlayerPrefs.SetInt ("Sound", 1);
		Host.Frame ();
		Assert.True (engine.mute);
		PlayerPrefs.SetInt ("Sound", 0);
		Host.Frame ();
		Assert.False (engine.mute);
		// Reaching the finish leaves Play, which is expected to mute the engine even with Sound at
		// 0.
		Contact ("OnTriggerEnter2D", "Finish");
		Frames (2);
		Assert.True (engine.mute);
	}

	[Fact]
	public void OnlyTheBikeIsMutedAtThePitchFloor () {
		Bike ();
		Frames (3);
		// A standing bike sits at the pitch floor 0.5; only one with bike true is expected muted.
		Assert.Equal (0.5f, engine.pitch);
		Assert.True (engine.mute);
		Bike (false);
		Frames (3);
		Assert.Equal (0.5f, engine.pitch);
		Assert.False (engine.mute);
	}

	[Fact]
	public void ATileEndsTheRunOnceAndReleasesTheButtons () {
		Bike ();
		CrossPlatformInputManager.SetButtonDown ("Gas");
		Contact ("OnCollisionEnter2D", "Untagged");
		Host.Frame ();
		Assert.Equal (GameState.Play, manager.getStates ());
		// Tile before finish in one frame: Gameover stands and the finish flag stays false.
		Contact ("OnCollisionEnter2D", "Tile");
		Contact ("OnTriggerEnter2D", "Finish");
		Host.Frame ();
		Assert.Equal (GameState.Gameover, manager.getStates ());
		Assert.False (CrossPlatformInputManager.GetButton ("Gas"));
		Assert.False (manager.isFinish ());
	}

	[Fact]
	public void ATileTriggerCountsToo () {
		Bike ();
		Contact ("OnTriggerEnter2D", "Tile");
		Host.Frame ();
		Assert.Equal (GameState.Gameover, manager.getStates ());
	}

	[Fact]
	public void TheFinishEndsTheRunAndLaterTilesAreIgnored () {
		Bike ();
		CrossPlatformInputManager.SetButtonDown ("RemBelakang");
		// The reverse order: the finish came first, so a later tile leaves Finish and no gameover.
		Contact ("OnTriggerEnter2D", "Finish");
		Contact ("OnCollisionEnter2D", "Tile");
		Host.Frame ();
		Assert.Equal (GameState.Finish, manager.getStates ());
		Assert.False (CrossPlatformInputManager.GetButton ("RemBelakang"));
		Assert.Equal (GameState.Finish, manager.getStates ());
		Assert.False (manager.isGameover ());
	}

	[Fact]
	public void TheCameraKeepsThePlayerAtItsViewportPointUntilTheRunEnds () {
		Bike ();
		var camera = new GameObject ().AddComponent<Camera> ();
		camera.gameObject.AddComponent<CameraFollow> ();
		bike.transform.position = new Vector3 (7, 2, 0);
		Host.Frame ();
		// With orthographicSize 5 and aspect 16/9 the view is 17.78 wide, so x 0.2 puts the camera
		// about 5.33 right of the bike, and y 0.5 level with it.
		var point = camera.WorldToViewportPoint (bike.transform.position);
		Assert.Equal (0.2f, point.x, 4);
		Assert.Equal (0.5f, point.y, 4);
		// After the crash the camera is expected to stay put though the bike moves.
		Contact ("OnCollisionEnter2D", "Tile");
		Host.Frame ();
		var still = camera.transform.position;
		bike.transform.position = new Vector3 (20, 2, 0);
		Host.Frame ();
		Assert.Equal (still, camera.transform.position);
	}

	[Fact]
	public void TheBackgroundScrollsAndWrapsPastOne () {
		var renderer = new GameObject ().AddComponent<Renderer> ();
		renderer.gameObject.AddComponent<BackgroundScroller> (new { speed = 0.375f });
		// Expected offsets: 0.375 per frame gives 0.75 after two, and 1.125 on the third wraps to
		// 0.125.
		Frames (2);
		Assert.Equal (0.75f, renderer.material.mainTextureOffset.x);
		Host.Frame ();
		Assert.Equal (0.125f, renderer.material.mainTextureOffset.x);
	}

	[Fact]
	public void ThePlayerSelectWheelTurnsInPlace () {
		var wheel = new GameObject ().AddComponent<Player_Select.PutarRoda> (new { speed = 4f });
		wheel.transform.position = new Vector3 (1, 2, 0);
		// Speed 4 over three frames gives 12 degrees, with the position unchanged.
		Frames (3);
		Assert.Equal (12f, wheel.transform.eulerAngles.z);
		Assert.Equal (new Vector3 (1, 2, 0), wheel.transform.position);
	}

	[Fact]
	public void TheMusicFollowsTheMusikSetting () {
		PlayerPrefs.SetInt ("Musik", 1);
		var music = new GameObject ().AddComponent<AudioSource> ();
		music.gameObject.AddComponent<Backsounds> ();
		Host.Frame ();
		Assert.True (music.mute);
		PlayerPrefs.SetInt ("Musik", 0);
		Host.Frame ();
		Assert.False (music.mute);
		PlayerPrefs.SetInt ("Musik", 1);
		Host.Frame ();
		Assert.True (music.mute);
	}

	[Fact]
	public void TheFirstClickSoundIsKeptAcrossScenesAndCopiesGo () {
		var click = new GameObject ().AddComponent<AudioSource> ();
		var first = click.gameObject.AddComponent<KlikSounds> ();
		// The copy is added after the scene load and is expected destroyed, leaving the first as
		// the instance.
		Host.LoadScene ();
		var copy = new GameObject ().AddComponent<AudioSource> ();
		copy.gameObject.AddComponent<KlikSounds> ();
		Assert.True (first);
		Assert.False (copy);
		Assert.Same (first, KlikSounds.instance);
		PlayerPrefs.SetInt ("Sound", 1);
		Host.Frame ();
		Assert.True (click.mute);
		KlikSounds.instance.Klik ();
		Assert.True (click.isPlaying);
	}

	[Fact]
	public void APromotionOpensTheAddressOfTheSpriteShown () {
		var image = new GameObject ().AddComponent<Image> ();
		var sprites = new[] { new Sprite { name = "a" }, new Sprite { name = "b" }, new Sprite { name = "c" } };
		var promotion = image.gameObject.AddComponent<Promotion> (new { images = image, sprite = sprites, url = new[] { "url-a", "url-b", "url-c" } });
		// OpenURL prints the address, so output is captured and each round checks the last line
		// against the sprite shown.
		var output = Console.Out;
		var opened = new StringWriter ();
		Console.SetOut (opened);
		for (int i = 0; i < 20; i++) {
			promotion.RandomPromot ();
			promotion.DownloadThisGames ();
			Assert.EndsWith ("url-" + image.sprite.name + Environment.NewLine, opened.ToString ());
		}
		Console.SetOut (output);
	}
}
