/*
 * Keeps the static score that other scripts spend and add to, loading it from PlayerPrefs on
 * Awake. It refills the score by one point per AutoChargeTimer run-out, up to 50, and writes it to
 * ScoreLabel every frame.
 */
using UnityEngine;
using System;

public class ScoreKeeper : MonoBehaviour {
	public static int score = 0;

	UILabel scoreLabel;
	UILabel autoChargeTimerLabel;
	public AutoChargeTimer autoChargeTimer;
	DateTime dateTime;
	
	public static string KEY_SCORE = "Score";
	public static string KEY_SCORE_BLUE_COIN = "BlueCoin";
	public static string KEY_SCORE_YELLOW_COIN = "YellowCoin";
	public static string KEY_SCORE_RED_COIN  = "RedCoin";
	public static string KEY_SCORE_GIRL = "Girl";
	public static string KEY_SCORE_SPIDER = "Spider";
	public static string KEY_SCORE_SPHERE = "Sphere";
	public static string KEY_SCORE_BUTTERFLY = "Butterfly";

	/// <summary>
	/// A dev build, or a missing saved value, starts the score at 50, the refill cap.
	/// </summary>
	void Awake() {
        if (GameKeeper.isDev) {
			score = 50;
        } else if (PlayerPrefs.HasKey(KEY_SCORE)) {
			score = PlayerPrefs.GetInt(KEY_SCORE);
		} else {
			score = 50;
		}
	}

	void Start () {
		scoreLabel = GameObject.Find("ScoreLabel").GetComponent<UILabel>();
		autoChargeTimerLabel = GameObject.Find("AutoChargeTimerLabel").GetComponent<UILabel>();
	}
	
	void Update () {
		// At exactly zero neither branch runs, so the timer label keeps its last state.
		if (50 <= score) {
			autoChargeTimerLabel.enabled = false;
		} else if (0 < score) {
			autoChargeTimerLabel.enabled = true;
		}

		// Below 50, each time the timer drops under 1 the score gains one and the timer restarts;
		// for example, 48 reaches 50 after two run-outs.
		if (autoChargeTimer.timer < 1 && score < 50) {
			++score;
			autoChargeTimer.Reset();
		}

		scoreLabel.text = score.ToString();
	}
}
