/*
 * At start, picks x from 0 to 2 (the int Random.Range excludes 3) and shows only child x of the
 * first three children.
 */
using UnityEngine;
[System.Serializable]
public class ReklamAcili : MonoBehaviour  {
	private int x;
	public ReklamAcili () {}
	public virtual void Start () {
		x = Random.Range(0, 3);
		for(var a=0; a<3; a++) if(a == x) transform.GetChild(a).gameObject.SetActive(true);
		else transform.GetChild(a).gameObject.SetActive(false);
	}
	public virtual void Main () {}
}
