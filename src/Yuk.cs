/*
 * Places the centre of mass at COM's local position scaled by this object's local scale; touching
 * anything not tagged Trailer retags it Fallen.
 */
using UnityEngine;
[System.Serializable]
public class Yuk : MonoBehaviour  {
	public Transform COM;
	public Yuk () {}
	public virtual void Start () { GetComponent<Rigidbody>().centerOfMass=new Vector3(COM.localPosition.x*transform.localScale.x,COM.localPosition.y*transform.localScale.y,COM.localPosition.z*transform.localScale.z); }
	public virtual void Update () {}
	public virtual void OnCollisionEnter (Collision x) {
		if(x.gameObject.tag!="Trailer") gameObject.tag="Fallen";
	}
	public virtual void Main () {}
}
