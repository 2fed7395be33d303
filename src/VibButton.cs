using UnityEngine;

public class VibButton : MonoBehaviour {
	
	
	/// <summary>
	/// Flips GameKeeper.vibFlag, which Spider checks before vibrating, and shows it as yellow ON or
	/// white OFF.
	/// </summary>
	void Toggle(){
		GameKeeper.vibFlag = !GameKeeper.vibFlag;
		var vibText = GetComponent<UILabel>();
		vibText.text = GameKeeper.vibFlag ? "ON" : "OFF";
		vibText.color = GameKeeper.vibFlag ? Color.yellow : Color.white;
	}
}
