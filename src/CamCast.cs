/*
 * Places the object on Path at progress P, facing L; while T is set, P climbs toward 1.
 */
using UnityEngine;

public class CamCast : MonoBehaviour { 

	public Transform[] Path;
	private float P;
	public bool T;
	public Transform L;

	void Start () {	
	}

	void Update () { 
		transform.position = iTween.PointOnPath(Path, P);
		transform.LookAt(L.position);
		if (T == true) {
			// From zero, the full path takes five seconds.
			P = Mathf.MoveTowards (P, 1, Time.deltaTime /5);
		}
	}

	void OnDrawGizmos() {
		iTween.DrawPathGizmos (Path, Color.green);
	}
}
