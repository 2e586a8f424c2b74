using UnityEngine;
[System.Serializable]
public class Career : MonoBehaviour  {
	/// <summary>
	/// Set by PrefCheck on a first run, when the tutorial is offered.
	/// </summary>
	[System.NonSerialized]
	public static bool Tuto;
	public Career () {}
	public virtual void Main () {}
}
