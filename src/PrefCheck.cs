/*
 * Seeds default settings when the Sensivity key is missing, and sets Career.Tuto true only in that
 * case.
 */
using UnityEngine;

[System.Serializable]
public class PrefCheck : MonoBehaviour {
	public PrefCheck() {
	}
	public virtual void Start () {
		// Timer is reset only when Start runs within the first 5 seconds.
		if (!(Time.time >= 5)) {
			PlayerPrefs.SetFloat("Timer", 0);
		}
		if (!PlayerPrefs.HasKey("Sensivity")) {
			PlayerPrefs.SetFloat("Sensivity", 0.5f);
			PlayerPrefs.SetInt("Sound", 1);
			PlayerPrefs.SetInt("Vibrate", 0);
			PlayerPrefs.SetInt("Steer", 1);
			PlayerPrefs.SetInt("LastLevel", 2);
			Career.Tuto = true;
		} else {
			Career.Tuto = false;
		}
	}
	public virtual void Main() {
	}
}
