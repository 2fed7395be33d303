/*
 * Owns the global settings flags and the pause scale that other scripts read, and stores the
 * score, achievement counters and settings in PlayerPrefs. Awake freezes time. Start finds the
 * three settings labels, loads saved values into them, and only then resumes time. The labels must
 * be found before Load runs, because Load writes their text. Saving happens on pause and on quit.
 */
using UnityEngine;

public class GameKeeper : MonoBehaviour
{
	public static bool isDev = false;

	/// <summary>
	/// 1 means running and 0 means paused; the panels set it alongside Time.timeScale, and
	/// Butterfly and Pusher check it.
	/// </summary>
	public static int localTimeScale = 1;
	public static bool bgmFlag = true;
	public static bool seFlag = true;
	public static bool vibFlag = true;
	public UILabel bgmLabel;
	public UILabel seLabel;
	public UILabel vibLabel;

	void Awake ()
	{
		// Time stays frozen until Start has loaded saved state.
		Time.timeScale = 0;
		Application.targetFrameRate = 120;
		AdBannerObserver.Initialize("YOUR_AD_PUBLISHER_ID", "YOUR_AD_SITE_ID", 60f);
	}

	void Start ()
	{
		bgmLabel = GameObject.Find("BGMLabel").GetComponent<UILabel>();
		seLabel = GameObject.Find("SELabel").GetComponent<UILabel>();
		vibLabel = GameObject.Find("VibLabel").GetComponent<UILabel>();
		Load();
		Time.timeScale = 1f;
		// In dev mode the score starts at 50, replacing any loaded score.
		if(isDev){
			ScoreKeeper.score = 50;
		}
	}

	void OnApplicationFocus() {
		AdBannerObserver.Initialize("YOUR_AD_PUBLISHER_ID", "YOUR_AD_SITE_ID", 60f);
	}


	/// <summary>
	/// On mobile a paused app can be closed without a quit callback, so pausing also saves.
	/// </summary>
	void OnApplicationPause(){
		Save();
	}

	void OnApplicationQuit(){
		Save();
	}

	void Update ()
	{
	}

	/// <summary>
	/// The keys must match Load exactly; renaming one side alone loses that value on the next
	/// launch.
	/// </summary>
	void Save(){
		PlayerPrefs.SetInt("Score", ScoreKeeper.score);
		PlayerPrefs.SetInt("BlueCoin", Achievement.blueCoin);
		PlayerPrefs.SetInt("YellowCoin", Achievement.yellowCoin);
		PlayerPrefs.SetInt("RedCoin", Achievement.redCoin);
		PlayerPrefs.SetInt("Girl", Achievement.girl);
		PlayerPrefs.SetInt("Butterfly", Achievement.butterfly);
		PlayerPrefs.SetInt("Spider", Achievement.spider);
		PlayerPrefs.SetInt("Sphere", Achievement.sphere);
		PlayerPrefs.SetInt("BGM", bgmFlag ? 1 : 0);
		PlayerPrefs.SetInt("SE", seFlag ? 1 : 0);
		PlayerPrefs.SetInt("VIB", vibFlag ? 1 : 0);
		PlayerPrefs.SetInt("Hana1", Achievement.hana1);
		PlayerPrefs.SetInt("Hana2", Achievement.hana2);
		PlayerPrefs.SetInt("Hana3", Achievement.hana3);
		PlayerPrefs.SetInt("Hana4", Achievement.hana4);
		PlayerPrefs.SetInt("Hana5", Achievement.hana5);
		PlayerPrefs.SetInt("Hana6", Achievement.hana6);
		PlayerPrefs.SetInt("Hana7", Achievement.hana7);
		PlayerPrefs.SetInt("Hana8", Achievement.hana8);
		PlayerPrefs.SetInt("Hana9", Achievement.hana9);
		PlayerPrefs.SetInt("Hana10", Achievement.hana10);
		PlayerPrefs.SetInt("Hana11", Achievement.hana11);
		PlayerPrefs.SetInt("Hana12", Achievement.hana12);
	}

	void Load(){
		// Only the score is guarded by HasKey; the rest are read directly, and GetInt returns 0
		// for a missing key.
		if(PlayerPrefs.HasKey("Score")) ScoreKeeper.score = PlayerPrefs.GetInt("Score");
		Achievement.blueCoin = PlayerPrefs.GetInt("BlueCoin");
		Achievement.yellowCoin = PlayerPrefs.GetInt("YellowCoin");
		Achievement.redCoin = PlayerPrefs.GetInt("RedCoin");
		Achievement.girl = PlayerPrefs.GetInt("Girl");
		Achievement.butterfly = PlayerPrefs.GetInt("Butterfly");
		Achievement.spider = PlayerPrefs.GetInt("Spider");
		Achievement.sphere = PlayerPrefs.GetInt("Sphere");
		Achievement.hana1 = PlayerPrefs.GetInt("Hana1");
		Achievement.hana2 = PlayerPrefs.GetInt("Hana2");
		Achievement.hana3 = PlayerPrefs.GetInt("Hana3");
		Achievement.hana4 = PlayerPrefs.GetInt("Hana4");
		Achievement.hana5 = PlayerPrefs.GetInt("Hana5");
		Achievement.hana6 = PlayerPrefs.GetInt("Hana6");
		Achievement.hana7 = PlayerPrefs.GetInt("Hana7");
		Achievement.hana8 = PlayerPrefs.GetInt("Hana8");
		Achievement.hana9 = PlayerPrefs.GetInt("Hana9");
		Achievement.hana10 = PlayerPrefs.GetInt("Hana10");
		Achievement.hana11 = PlayerPrefs.GetInt("Hana11");
		Achievement.hana12 = PlayerPrefs.GetInt("Hana12");
		// Any nonzero stored value reads as on; Save writes only 1 or 0.
		bgmFlag = PlayerPrefs.GetInt("BGM") != 0;
		if(bgmFlag){
			bgmLabel.text = "ON";
			bgmLabel.color = Color.yellow;
		} else {
			bgmLabel.text = "OFF";
			bgmLabel.color = Color.white;
		}
		seFlag = PlayerPrefs.GetInt("SE") != 0;
		if(seFlag){
			seLabel.text = "ON";
			seLabel.color = Color.yellow;
		} else {
			seLabel.text = "OFF";
			seLabel.color = Color.white;
		}
		vibFlag = PlayerPrefs.GetInt("VIB") != 0;
		if(vibFlag){
			vibLabel.text = "ON";
			vibLabel.color = Color.yellow;
		} else {
			vibLabel.text = "OFF";
			vibLabel.color = Color.white;
		}
	}

}
