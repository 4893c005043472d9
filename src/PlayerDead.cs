/*
 * Ends the run when the player touches a Tile-tagged object, either by solid contact or by
 * trigger, but only during play and while neither game over nor finish is already set; it flags
 * game over, clears input and starts the game over coroutine.
 */
using UnityEngine;

public class PlayerDead : MonoBehaviour {
	private void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Tile" && !GameManager.instance.isGameover() && GameManager.instance.getStates() == GameState.Play && !GameManager.instance.isFinish()) {
			GameManager.instance.setGameover (true);
			GameManager.instance.ResetInput (GameManager.instance.getInputButtonNames());
			StartCoroutine (GameManager.instance.Gameover ());
		}
	}
	private void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Tile" && !GameManager.instance.isGameover() && GameManager.instance.getStates() == GameState.Play && !GameManager.instance.isFinish()) {
			GameManager.instance.setGameover (true);
			GameManager.instance.ResetInput (GameManager.instance.getInputButtonNames ());
			StartCoroutine (GameManager.instance.Gameover ());
		}
	}
}
