/*
 * Relabels the main menu buttons: LangGame waits 0.1 s, then Change reads LangCheck.CurrentLang
 * and loads a Lang from the lang folder under the data path.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;

[System.Serializable]
public class MainLang : MonoBehaviour {
	private Lang LMan;
	private string currentLang;
	public MainLang() {
	}
	public virtual IEnumerator LangGame () {
		yield return new WaitForSeconds(0.1f);
		Change();
	}
	public virtual void Change () {
		// A direct cast, so CurrentLang must hold a string or null.
		currentLang = (string)LangCheck.CurrentLang;
		print(currentLang);
		// The five lookups below need objects with these exact names, each carrying a Text
		// component.
		LMan = new Lang(Path.Combine(Application.dataPath, "lang"), currentLang, false);
		((Text)GameObject.Find("Tutorial").GetComponent(typeof(Text))).text = LMan.getString("TutorialButton");
		((Text)GameObject.Find("Career").GetComponent(typeof(Text))).text = LMan.getString("CareerlButton");
		((Text)GameObject.Find("FreeRun").GetComponent(typeof(Text))).text = LMan.getString("FreeButton");
		((Text)GameObject.Find("Options").GetComponent(typeof(Text))).text = LMan.getString("OptionsButton");
		((Text)GameObject.Find("QUIT").GetComponent(typeof(Text))).text = LMan.getString("QuitButton");
	}
	public virtual void Main() {
	}
}
