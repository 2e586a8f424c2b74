/*
 * On entering a myJoint trigger, snaps to it and hitches to the trigger's parent rigidbody with a
 * configurable joint, then notifies LevelManager and Language, plays a sound and may vibrate;
 * OpenClose toggles the ramp spring.
 */
using UnityEngine;
[System.Serializable]
public class TrailerMain : MonoBehaviour  {
	public Transform COM;
	private ConfigurableJoint Con;
	public HingeJoint Rampa;
	public AudioClip YakalaSes, BirakSes;
	public TrailerMain () {}
	public virtual void Start () { GetComponent<Rigidbody>().centerOfMass=COM.localPosition; }
	public virtual void OnTriggerEnter (Collider x) {
		// Con stays set after the first hitch, so later myJoint triggers are ignored.
		if(x.gameObject.tag=="myJoint" && !Con) {
			transform.position = x.transform.position;
			Con = gameObject.AddComponent<ConfigurableJoint>();
			Con.connectedBody = x.gameObject.transform.parent.gameObject.rigidbody;
			// Position is locked on all axes and rotation is only limited, so the trailer follows
			// the hook but can still swing.
			Con.xMotion = ConfigurableJointMotion.Locked;
			Con.yMotion = ConfigurableJointMotion.Locked;
			Con.zMotion = ConfigurableJointMotion.Locked;
			Con.angularXMotion = ConfigurableJointMotion.Limited;
			Con.angularYMotion = ConfigurableJointMotion.Limited;
			Con.angularZMotion = ConfigurableJointMotion.Limited;
			var Mesafe = 5;
			var linearLimit = Con.linearLimit;
			linearLimit.limit = Mesafe;
			Con.linearLimit = linearLimit;
			// Pitch may swing from -20 to 20 degrees, yaw 100 degrees and roll 4 degrees either
			// way.
			var Low = -20;
			var lowLimit = Con.lowAngularXLimit;
			lowLimit.limit = Low;
			Con.lowAngularXLimit = lowLimit;
			var High = 20;
			var highLimit = Con.highAngularXLimit;
			highLimit.limit = High;
			Con.highAngularXLimit = highLimit;
			var Acilim = 100;
			var yLimit = Con.angularYLimit;
			yLimit.limit = Acilim;
			Con.angularYLimit = yLimit;
			var Burulma =4;
			var zLimit = Con.angularZLimit;
			zLimit.limit = Burulma;
			Con.angularZLimit = zLimit;
            GameObject.Find("LevelManager").SendMessage("Picked");
			GameObject.Find("Language").SendMessage("Msg2");
			audio.PlayOneShot(YakalaSes);
			// Vibrates only when the Vibrate preference is stored as 1.
			if(PlayerPrefs.GetInt("Vibrate") == 1) Handheld.Vibrate();
		}
	}
	public virtual void OpenClose () {
		if(Rampa.useSpring) Rampa.useSpring=false;
		else Rampa.useSpring=true;
	}
	public virtual void Main () {}
}
