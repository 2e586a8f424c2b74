/*
 * Waits 0.1 seconds after start, then stores one frame's Time.deltaTime in a shared static object
 * field.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DeltaTimer : MonoBehaviour  {
	[System.NonSerialized]
	public static object DeltaTime;
	public DeltaTimer () {}
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds (0.1f);
		DeltaTime = Time.deltaTime;
	}
	public virtual void Main () {}
}
