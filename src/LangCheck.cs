/*
 * Sets the game language from the system language, using it only if listed in Diller and otherwise
 * English, then asks the Language object to relabel through LangGame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LangCheck : MonoBehaviour {
	public string[] Diller;
	[System.NonSerialized]
	public static object CurrentLang;
	public LangCheck() {
	}
	public virtual void Start () {
		Check(Application.systemLanguage.ToString());
		GameObject.Find("Language").SendMessage("LangGame");
	}
	/// <summary>
	/// With an empty Diller the loop never runs, so CurrentLang keeps its previous value.
	/// </summary>
	public virtual void Check (string Dil) {
		for (int i = 0; i < Diller.Length; i++) {
			if (Diller[i] == Dil) {
				CurrentLang = Dil;
				break;
			} else {
				if (i == Diller.Length - 1) {
					CurrentLang = "English";
				}
			}
		}
	}
	public virtual void Main() {
	}
}
