/*
 * Each frame, mutes or unmutes this object's audio source to match the global BGM flag.
 */
using UnityEngine;

public class BGM : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
		if(GameKeeper.bgmFlag){
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
}
