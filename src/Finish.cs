/*
 * When a Player-tagged collider enters this trigger, it sends Finish to the LevelManager object;
 * Start clears the shared static done flag.
 */
using UnityEngine;
[System.Serializable]
public class Finish : MonoBehaviour  {
	[System.NonSerialized]
	public static bool done;
	public Finish () {}
	public virtual void Start () { done = false; }
	public virtual void OnTriggerEnter (Collider x) {
		if(x.gameObject.tag=="Player") GameObject.Find("LevelManager").SendMessage("Finish");
	}
	public virtual void Main () {}
}
