/*
 * Fills the InfoText label with localized strings keyed L2_Msg1 to L2_Msg4. LangGame has to be
 * called first: it creates the Lang lookup for LangCheck.CurrentLang and shows Msg1, and the other
 * MsgN methods read that same lookup.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class L2Lang : MonoBehaviour
{
    private Lang LMan;
    private string currentLang;

    public L2Lang() {}
    public virtual void LangGame()
    {
        LMan = new Lang(System.IO.Path.Combine(Application.dataPath, "lang"), (string) LangCheck.CurrentLang, false);
        Msg1();
    }

    /// <summary>
    /// GameObject.Find searches by name on every call and finds only active objects. If InfoText is
    /// missing or inactive, it returns null and the GetComponent call throws.
    /// </summary>
    public virtual void Msg1()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("L2_Msg1");
    }

    public virtual void Msg2()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("L2_Msg2");
    }

    public virtual void Msg3()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("L2_Msg3");
    }

    public virtual void Msg4()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("L2_Msg4");
    }

    public virtual void Main()
    {
    }

}
