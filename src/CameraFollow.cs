/*
 * Moves the camera each frame during play or pause so the Player-tagged object sits at a fixed
 * viewport spot, with X and Y as screen fractions.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	private Transform target;
	[Header("Camera Position")]
	[SerializeField]
	private float X =  0.20f;
	[SerializeField]
	private float Y =	0.50f;
	private Vector3 velocity = Vector3.zero;

	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag ("Player").GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (target && GameManager.instance.getStates() == GameState.Play || GameManager.instance.getStates() == GameState.Pause) {
			Vector3 point = GetComponent<Camera> ().WorldToViewportPoint (target.position);
			// Delta is the world offset from the viewport point (X, Y) at the target's depth to
			// the target, so adding it puts the target there; X 0.2 places it a fifth from the
			// left edge.
			Vector3 delta = target.position - GetComponent<Camera> ().ViewportToWorldPoint (new Vector3 (X, Y, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp (transform.position, destination, ref velocity, 0);
		}
	}
}
