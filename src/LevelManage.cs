/*
 * Tracks level completion: Picked/Drop and OnTrailer/OffTrailer set two flags, and Finish wins
 * only when both are true, telling LevelState and the camera and saving the next level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelManage : MonoBehaviour {
	[System.NonSerialized]
	public static bool TrailerTaked;
	public bool TruckPicked;
	public Transform ShowTarget;
	public GameObject Trailer;
	public GameObject TargetTrack;
	public Transform TargetDestination;
	[System.NonSerialized]
	public static bool Done;
	public bool Pulse;
	[System.NonSerialized]
	public static object DeltaTime;
	public LevelManage() {
	}
	public virtual IEnumerator Start () {
		Time.timeScale = 1;
		// The statics outlive scene loads, so each level start clears them.
		Done = false;
		TrailerTaked = false;
		yield return new WaitForSeconds(0.1f);
		// Sampled after the 0.1 s wait rather than on the first frame.
		DeltaTime = Time.deltaTime;
	}
	public virtual void  Finish () {
		if (TrailerTaked && TruckPicked) {
			Done = true;
			GameObject.Find("LevelState").gameObject.SendMessage("Win");
			GameObject.Find("Main Camera").SendMessage("Show");
			// For example, finishing build index 3 stores 4.
			PlayerPrefs.SetInt("LastLevel", Application.loadedLevel + 1);
		}
	}
	public virtual void Picked () {
		TrailerTaked = true;
	}
	public virtual void Drop () {
		TrailerTaked = false;
	}
	public virtual void OnTrailer () {
		TruckPicked = true;
	}
	public virtual void OffTrailer () {
		TruckPicked = false;
	}
	public virtual void Main() {
	}
}
