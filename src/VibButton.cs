using UnityEngine;

public class VibButton : MonoBehaviour {
	
	
	/// <summary>
	/// Flips the global vibration flag and shows ON in yellow or OFF in white.
	/// </summary>
	void Toggle(){
		GameKeeper.vibFlag = !GameKeeper.vibFlag;
		var l = GetComponent<UILabel>();
		l.text = GameKeeper.vibFlag ? "ON" : "OFF";
		l.color = GameKeeper.vibFlag ? Color.yellow : Color.white;
	}
}
