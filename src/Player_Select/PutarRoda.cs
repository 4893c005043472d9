using UnityEngine;

namespace Player_Select {
	public class PutarRoda : MonoBehaviour {
		[Header("Kecepatan Putaran Roda")]
		[SerializeField]
		private float speed;
		private Transform target;
		private Vector3 zAxis = new Vector3 (0f, 0f, 1f);
		// Use this for initialization
		void Start () {
			target =  gameObject.GetComponent<Transform> ();
		}
	
		// Update is called once per frame
		void Update () {
			// Turns speed degrees per frame around this object's own position.
			transform.RotateAround (target.position, zAxis, speed);
		}
	}
}
