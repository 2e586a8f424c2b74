/*
 * Tracks the selected truck in a static index and shows or hides the first child of the "Buttons"
 * object each frame. That child is shown when the first two trucks are closer than Distanc, the
 * game is not paused and LevelManage.TrailerTaked is set, and it is always shown on the "Free"
 * level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class TruckManager : MonoBehaviour {
	
	public GameObject[] Trucks;
	public Transform[] Inners;
	public Transform[] Revers;
	/// <summary>
	/// Static, so every instance reads and writes the same index.
	/// </summary>
	[System.NonSerialized]
	public static int Current;
	private float Distance;
	public float Distanc;
	
	public virtual IEnumerator Start () {
		Current = 0;
		// The selection is reset to 0 at once and then set again after a 0.1 second wait.
		yield return new WaitForSeconds(0.1f);
		ChangeTruck(0);	
    }
	
	public virtual void Update () {
		Distance = Vector3.Distance(Trucks[0].transform.position,Trucks[1].transform.position);
		if(Distance < Distanc && Time.timeScale > 0 && LevelManage.TrailerTaked ) GameObject.Find("Buttons").transform.GetChild(0).gameObject.SetActive(true);
		else if(Application.loadedLevelName == "Free") GameObject.Find("Buttons").transform.GetChild(0).gameObject.SetActive(true);
		else if(Time.timeScale > 0 && GameObject.Find("Buttons") != null) GameObject.Find("Buttons").transform.GetChild(0).gameObject.SetActive(false);
	}
	
	public virtual void ChangeTruck (int truck) {
		Current = truck;
	}
}
