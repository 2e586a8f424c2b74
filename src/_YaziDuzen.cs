using UnityEngine;

[System.Serializable]
public class _YaziDuzen : MonoBehaviour {


	public virtual void  Start (){
// Font size is 2.5% of screen height, truncated, so 1080 gives 27.
guiText.fontSize = (int)(Screen.height*0.025f);
}

	
}
