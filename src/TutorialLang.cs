/*
 * Localizes the tutorial screen. LangGame builds a Lang lookup for LangCheck.CurrentLang from the
 * lang folder under Application.dataPath. It writes the TutoText and CloseTab labels once, then
 * shows T_Msg1 in InfoText. Each MsgN later replaces only the InfoText label with its own T_ key.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TutorialLang : MonoBehaviour
{
    private Lang LMan;
    private string currentLang;

    public TutorialLang() {}

    public virtual void LangGame()
    {
        LMan = new Lang(System.IO.Path.Combine(Application.dataPath, "lang"), (string) LangCheck.CurrentLang, false);
        ((Text) GameObject.Find("TutoText").GetComponent(typeof(Text))).text = LMan.getString("TutoText");
        ((Text) GameObject.Find("CloseTab").GetComponent(typeof(Text))).text = LMan.getString("CloseTab");
        // Unlike TutoText and CloseTab, which are filled once above, InfoText is rewritten on
        // every MsgN call, starting here with T_Msg1.
        Msg1();
    }

    public virtual void Msg1()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("T_Msg1");
    }

    public virtual void Msg2()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("T_Msg2");
    }

    public virtual void Msg3()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("T_Msg3");
    }

    public virtual void Msg4()
    {
        ((Text) GameObject.Find("InfoText").GetComponent(typeof(Text))).text = LMan.getString("T_Msg4");
    }

    public virtual void Main()
    {
    }

}
