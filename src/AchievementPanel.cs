/*
 * Show pauses both the game's own time scale and Unity's, and slides the panel 4 units left; Hide
 * undoes both. The moves are relative, so calls must alternate.
 */
using UnityEngine;

public class AchievementPanel : MonoBehaviour
{

	void Show ()
	{
		GameKeeper.localTimeScale = 0;
		Time.timeScale = 0f;
		transform.localPosition += new Vector3(-4f, 0f, 0f);
	}
	
	void Hide ()
	{
		GameKeeper.localTimeScale = 1;
		Time.timeScale = 1f;
		transform.localPosition += new Vector3(4f, 0f, 0f);
	}
}
