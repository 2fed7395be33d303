/*
 * Flips the global BGM flag and shows ON in yellow or OFF in white, the same scheme
 * GameKeeper.Load uses.
 */
using UnityEngine;

public class BGMButton : MonoBehaviour
{
	void Toggle ()
	{
		GameKeeper.bgmFlag = !GameKeeper.bgmFlag;
		UILabel bgmText = GetComponent<UILabel>();
		bgmText.text = GameKeeper.bgmFlag ? "ON" : "OFF";
		bgmText.color = GameKeeper.bgmFlag ? Color.yellow : Color.white;
	}
}
