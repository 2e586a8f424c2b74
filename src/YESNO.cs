/*
 * Both answers set LastLevel to 2 and load the Loading scene; yes stores Level 1, no stores Level
 * 2.
 */
using UnityEngine;

[System.Serializable]
public class YESNO : MonoBehaviour {
	public YESNO() {
	}
	public virtual void yes () {
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetInt("LastLevel", 2);
		Application.LoadLevel("Loading");
	}
	public virtual void no () {
		PlayerPrefs.SetInt("LastLevel", 2);
		PlayerPrefs.SetInt("Level", 2);
		Application.LoadLevel("Loading");
	}
	public virtual void Main() {
	}
}
