/*
 * close hides the parent object, and this object disappears with it.
 */
using UnityEngine;
[System.Serializable]
public class ReklamKapa : MonoBehaviour  {
	public ReklamKapa () {}
	public virtual void close () { transform.parent.gameObject.SetActive(false); }
	public virtual void Main () {}
}
