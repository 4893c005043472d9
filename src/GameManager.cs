/*
 * Keeps the run's state, starting in Play, plus finish and gameover flags, on one shared instance
 * that Awake assigns, so the last GameManager to wake replaces earlier ones.
 */
using System.Collections;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class GameManager : MonoBehaviour {
	public static GameManager instance;

	[Header("Virtual Buttons of the Bike")]
	[SerializeField]
	private string[] inputButtonNames = { "Gas", "RemBelakang" };
	private GameState state = GameState.Play;
	private bool finish;
	private bool gameover;

	void Awake () {
		instance = this;
	}

	public GameState getStates () {
		return state;
	}

	public bool isFinish () {
		return finish;
	}

	public void setFinish (bool value) {
		finish = value;
	}

	public bool isGameover () {
		return gameover;
	}

	public void setGameover (bool value) {
		gameover = value;
	}

	public string[] getInputButtonNames () {
		return inputButtonNames;
	}

	// Releases the bike's buttons, so it stops driving after a crash or the finish.
	public void ResetInput (string[] names) {
		foreach (string button in names)
			CrossPlatformInputManager.SetButtonUp (button);
	}

	/// <summary>
	/// Finish and Gameover change the state only on the enumerator's first MoveNext, such as a
	/// coroutine step in a frame; calling without iterating does nothing.
	/// </summary>
	public IEnumerator Finish () {
		state = GameState.Finish;
		yield break;
	}

	public IEnumerator Gameover () {
		state = GameState.Gameover;
		yield break;
	}
}
