using UnityEngine;

[System.Serializable]
public class _GuiDuzen : MonoBehaviour {
	
	public virtual void  Start (){
        // Sets a square inset with both sides at 5% of screen height, so a 1080 screen gives 54
        // pixels.
        Rect inset = guiTexture.pixelInset;
        inset.width = Screen.height*0.05f;
        inset.height = Screen.height*0.05f;
        guiTexture.pixelInset = inset;
	}
	
}
