using UnityEngine;

public class SEButton : MonoBehaviour {
	
	
	/// <summary>
	/// Flips the global sound-effect flag and shows ON in yellow or OFF in white.
	/// </summary>
	void Toggle(){
		GameKeeper.seFlag = !GameKeeper.seFlag;
		var l = GetComponent<UILabel>();
		l.text = GameKeeper.seFlag ? "ON" : "OFF";
		l.color = GameKeeper.seFlag ? Color.yellow : Color.white;
	}
}
