/*
 * Show pauses both the game's own time scale and Unity's, and slides the panel by (-4, 4); Hide
 * reverses both. The moves are relative, so calls must alternate.
 */
using UnityEngine;

public class OptionPanel : MonoBehaviour
{
	void Show ()
	{
		GameKeeper.localTimeScale = 0;
		Time.timeScale = 0f;
		transform.localPosition += new Vector3(-4f, 4f, 0f);
	}
	
	void Hide ()
	{
		GameKeeper.localTimeScale = 1;
		Time.timeScale = 1f;
		transform.localPosition += new Vector3(4f, -4f, 0f);
	}
}
