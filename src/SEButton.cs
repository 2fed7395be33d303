/*
 * Flips GameKeeper.seFlag and shows it on this object's label as yellow ON or white OFF.
 */
using UnityEngine;

public class SEButton : MonoBehaviour {
	
	
	void Toggle(){
		GameKeeper.seFlag = !GameKeeper.seFlag;
		var seText = GetComponent<UILabel>();
		seText.text = GameKeeper.seFlag ? "ON" : "OFF";
		seText.color = GameKeeper.seFlag ? Color.yellow : Color.white;
	}
}
