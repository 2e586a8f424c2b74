/*
 * Each frame scales this wheel's audio by its WheelCollider rpm; at 100 rpm the volume is 0.5 and
 * the pitch is 1.
 */
using UnityEngine;
[System.Serializable]
public class TekerSesi : MonoBehaviour  {
	public TekerSesi () {}
	public virtual void Start () { }
	public virtual void Update () {
		audio.volume=GetComponent<WheelCollider>().rpm/200;
		audio.pitch=GetComponent<WheelCollider>().rpm/100;
		if(audio.pitch>1) audio.pitch=1;
	}
	public virtual void Main () {}
}
