/*
 * Turns this object every frame to face the object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class LookAt : MonoBehaviour {
	public LookAt() {
	}
	public virtual void Start () {
	}
	public virtual void Update () {
		transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
	}
	public virtual void Main() {
	}
}
