/*
 * On entering a Finish trigger during play, with no finish or game over yet, marks the level
 * finished, clears input and starts the finish coroutine.
 */
using UnityEngine;

public class Finished : MonoBehaviour {

	private void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "Finish" && GameManager.instance.getStates() == GameState.Play && !GameManager.instance.isFinish() && !GameManager.instance.isGameover()) {
			GameManager.instance.setFinish (true);
			GameManager.instance.ResetInput (GameManager.instance.getInputButtonNames());
			StartCoroutine (GameManager.instance.Finish ());
		}
	}
}
