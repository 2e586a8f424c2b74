using UnityEngine;
[System.Serializable]
public class CamChanger : MonoBehaviour  {
	private float x;
	public CamChanger () {}
	public virtual void Start () { x = 0; }
	public virtual void Main () {}
}
