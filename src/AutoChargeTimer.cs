/*
 * Counts down a repeating cycle of about 16 seconds while its label is enabled, showing the whole
 * seconds left. Disabling the label restarts the cycle.
 */
using UnityEngine;

public class AutoChargeTimer : MonoBehaviour
{
	/// <summary>
	/// The (int) cast below truncates, so 15.99 displays as 15 and 0.5 displays as 0.
	/// </summary>
	public const float AUTO_CHARGING_INTERVAL = 15.99f;
	UILabel autoChargeTimerLabel;
	public float timer = AUTO_CHARGING_INTERVAL;

	void Start ()
	{
		autoChargeTimerLabel = GameObject.Find("AutoChargeTimerLabel").GetComponent<UILabel>();
	}
	
	void Update ()
	{
		if(autoChargeTimerLabel.enabled){
			timer -= Time.deltaTime;
		} else {
			timer = AUTO_CHARGING_INTERVAL;
		}
		if(timer < 0){
			Reset();
		}
		autoChargeTimerLabel.text = ((int)timer).ToString();
	}

	public void Set(float time){
		timer = time;
	}

	public void Reset(){
		timer = AUTO_CHARGING_INTERVAL;
	}
}
