using UnityEngine;
[System.Serializable]
public class CamChanger : MonoBehaviour  {
	private float x;
	public CamChanger () {}
	public virtual void Start () { x = 0; }
	// Sent by LevelManage.Finish: turns the camera to the LevelManager's ShowTarget.
	public virtual void Show () { transform.LookAt(((LevelManage)GameObject.Find("LevelManager").GetComponent(typeof(LevelManage))).ShowTarget.position); }
	public virtual void Main () {}
}
