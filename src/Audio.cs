/*
 * Lets any script play a sound by name through static helpers. Awake copies the clips assigned in
 * the inspector into static fields, and the helpers read those fields. Each helper checks the
 * matching GameKeeper flag at call time, so a settings change affects only sounds started after
 * it.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
	public static Transform instance;

	public AudioClip bgmLocal;
	public AudioClip spawnLocal;
	public AudioClip droppedLocal;
	public AudioClip hanaLocal;
	public AudioClip killLocal;

	public static AudioClip bgm;
	public static AudioClip spawn;
	public static AudioClip dropped;
	public static AudioClip hana;
	public static AudioClip kill;

	public const string SE_SPAWN_COIN = "spawn";
	public const string SE_DROPPED = "dropped";
	public const string SE_KILL = "kill";
	public const string SE_HANA = "hana";

	/// <summary>
	/// Until this runs, instance and the static clips are unset, so calls made earlier find no clip
	/// and play nothing.
	/// </summary>
	void Awake ()
	{
		instance = transform;

		bgm = bgmLocal;
		spawn = spawnLocal;
		dropped = droppedLocal;
		kill = killLocal;
		hana = hanaLocal;
	}

	void Start ()
	{
	}


	public static void PlayBGM(string name)
	{
		if(GameKeeper.bgmFlag){
			AudioClip source = null;
			// Every name, known or not, resolves to the single background clip.
			switch (name) {
			default: source = bgm;
				break;
			}
			// Creates a temporary source at this object's position that plays the clip once;
			// nothing here keeps a handle to stop it.
			if(source != null) AudioSource.PlayClipAtPoint(source, instance.position);
		}
	}

	public static void PlaySE(string name)
	{
		if(GameKeeper.seFlag){
			AudioClip source = null;
			// An unrecognised name leaves source null, so nothing plays.
			switch (name) {
			case SE_SPAWN_COIN: source = spawn;
				break;
			case SE_DROPPED: source = dropped;
				break;
			case SE_HANA: source = hana;
				break;
			case SE_KILL: source = kill;
				break;
			default:
				break;
			}
			if(source != null) AudioSource.PlayClipAtPoint(source, instance.position);
		}
	}
}
