using UnityEngine;
[System.Serializable]
public class LevelState : MonoBehaviour  {
	public LevelState () {}
	/// <summary>
	/// Sent by LevelManage.Finish: shows the win panel, the first child.
	/// </summary>
	public virtual void Win () { transform.GetChild(0).gameObject.SetActive(true); }
	public virtual void Main () {}
}
