/*
 * Drives the motor of the first WheelJoint2D from gas and brake input, and sets the engine sound's
 * pitch from that wheel's speed, muting it outside play or when sound is off.
 */
using UnityEngine;

public class Mesin : MonoBehaviour {

	public bool bike;

	[Header("Speed Engine")]
	[SerializeField]
	private float AkselerasiMesin;
	[SerializeField]
	private float MaxSpeed;
	private const float brakeSpeed = 0;

	private WheelJoint2D[] mesin;
	private JointMotor2D piston;
	private AudioSource Sounds;
	private const float lowPitch = 0.5f;
	private const float highPitch = 5f;
	private const float factor = 0.001f;


	private void Awake (){
		mesin = GetComponents<WheelJoint2D> ();

	}
	// Use this for initialization
	void Start () {
		// JointMotor2D is a struct, so piston is a copy that has to be assigned back to the joint
		// after every change.
		piston = mesin [0].motor;
		Sounds = GetComponent<AudioSource> ();
		if(PlayerPrefs.GetInt("Sound", 0) == 1)
			Sounds.mute = true;
	}

	void FixedUpdate(){
		if (bike) {
			// The pitch tested here is the one set on the previous physics step, because pitch is
			// only updated further below.
			if (Sounds.pitch == lowPitch || GameManager.instance.getStates () != GameState.Play || PlayerPrefs.GetInt ("Sound", 0) == 1) {
				Sounds.mute = true;
			} else {
				Sounds.mute = false;
			}
		} else {
			if (GameManager.instance.getStates () != GameState.Play || PlayerPrefs.GetInt ("Sound", 0) == 1) {
				Sounds.mute = true;
			} else {
				Sounds.mute = false;
			}
		}
		// Pitch is wheel speed times 0.002 clamped to 0.5–5; a jointSpeed of 500 gives 1.0, and
		// anything under 250 gives 0.5.
		float wheelSpeed = Mathf.Abs (mesin [0].jointSpeed);
		float engineSound = Mathf.Abs (wheelSpeed * factor * 2f);
		Sounds.pitch = Mathf.Clamp (engineSound, lowPitch, highPitch);
	}

	public void Motor(bool gas, bool remBelakang){
		if (gas) {
			mesin [0].useMotor = true;
			// Speed only changes by acceleration while above MaxSpeed; at or below it, it is
			// pinned to MaxSpeed.
			if(piston.motorSpeed > MaxSpeed)
				piston.motorSpeed += AkselerasiMesin * Time.deltaTime;
			else{
				piston.motorSpeed = MaxSpeed;
			}
			mesin[0].motor = piston;
		} else if (remBelakang){
			mesin [0].useMotor = true;
			piston.motorSpeed = brakeSpeed;
			mesin [0].motor = piston;
		} else{
			piston.motorSpeed = brakeSpeed;
			mesin [0].motor = piston;
			mesin [0].useMotor = false;
		}
	}

}
