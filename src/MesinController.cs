/*
 * Reads the Gas and RemBelakang cross-platform buttons every frame and hands them to Mesin.Motor
 * on each physics step, so engine force is applied in FixedUpdate.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent (typeof (Mesin))]
public class MesinController : MonoBehaviour {
	private Mesin mesin;
	private bool gas;
	private bool remBelakang;

	// Use this for initialization
	void Start () {
		mesin = GetComponent<Mesin> ();
		gas = false;
		remBelakang = false;
	}
	
	// Update is called once per frame
	void Update () {
		gas = CrossPlatformInputManager.GetButton ("Gas");
		remBelakang = CrossPlatformInputManager.GetButton ("RemBelakang");
	}

	private void FixedUpdate(){
		mesin.Motor (gas, remBelakang);
	}
}
