/*
 * Drives the title and main scenes through Play and checks score, settings and achievements
 * against what PlayerPrefs held before each start. Play.Start puts every static back, so a value
 * meant to outlive a start must be saved first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 1–4: the title, the start of a game, saving, and dropping a coin.
/// </summary>
public class GameTests
{
	[Fact]
	public void Title_freezes_time_until_a_tap_loads_Main()
	{
		Play.Start("Title");
		Assert.StartsWith("== Title ==", Play.Run("wait 1"));
		Assert.Equal(0f, Time.timeScale);
		Assert.StartsWith("== Main ==", Play.Run("tap 320 480"));
		Play.Run("wait 0.1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void A_game_starts_from_what_was_saved()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Score", 30);
		PlayerPrefs.SetInt("SE", 1);
		PlayerPrefs.SetInt("Hana3", 2);
		// keepSaved keeps the values just written. BGM has no saved key and is expected OFF. An ON
		// label is yellow and an OFF one white.
		Play.Start("Title", true);
		string screen = Play.Run("tap 1 1", "wait 0.1");
		Assert.Contains("ad banner: initialised", Play.output.ToString());
		Assert.Contains("ScoreLabel=30\n", screen);
		Assert.Contains("SELabel=ON\n", screen);
		Assert.Contains("BGMLabel=OFF\n", screen);
		Assert.Equal(Color.yellow, Play.Get<UILabel>("SELabel").color);
		Assert.Equal(Color.white, Play.Get<UILabel>("BGMLabel").color);
		Assert.Equal(2, Achievement.hana3);
		Assert.Equal(0, Achievement.redCoin);
	}

	[Fact]
	public void A_first_game_starts_at_50_and_dev_mode_always_does()
	{
		Play.Game();
		Assert.Equal(50, ScoreKeeper.score);
		PlayerPrefs.SetInt("Score", 7);
		Play.Start("Title", true);
		// isDev is set after Start, which would put it back, and before the tap, so the saved 7 is
		// ignored for 50.
		GameKeeper.isDev = true;
		Assert.Contains("ScoreLabel=50\n", Play.Run("tap 1 1", "wait 0.1"));
	}

	[Fact]
	public void Pause_and_quit_save_what_the_next_run_loads()
	{
		Play.Game(false);
		// All settings start OFF, so the toggle turns BGM ON. The red coin's point makes 50 + 1 =
		// 51, which pause writes.
		Play.Run("click BGMLabel Toggle", "drop RedCoin", "pause");
		Assert.Equal(51, PlayerPrefs.GetInt("Score"));
		Assert.Equal(1, PlayerPrefs.GetInt("BGM"));
		Play.Run("drop Sphere", "click SELabel Toggle");
		Assert.False(Host.Run("quit"));

		// 56 is the 51 saved at pause plus the sphere's 5. SE was switched on after the pause, so
		// quit saves as well.
		Play.Start("Title", true);
		string screen = Play.Run("tap 1 1", "wait 0.1");
		Assert.Contains("ScoreLabel=56\n", screen);
		Assert.Contains("BGMLabel=ON\n", screen);
		Assert.Contains("SELabel=ON\n", screen);
		Assert.Equal(1, Achievement.redCoin);
		Assert.Equal(1, Achievement.sphere);
	}

	[Fact]
	public void A_tap_drops_a_blue_coin_for_a_point()
	{
		Play.Game();
		string screen = Play.Run("tap 320 480");
		Assert.Contains("ScoreLabel=49\n", Play.Run("wait 0.1"));
		Assert.Contains("BlueCoin=9", screen);
		Assert.Contains("sound: spawn", Play.output.ToString());
		Assert.Contains("SpawnableCounterLabel=●●\n", Play.Run("wait 1"));
		Assert.Contains("SpawnableCounterLabel=●●●\n", Play.Run("wait 1.5"));
	}

	[Fact]
	public void Spawner_clamps_ignores_the_corner_and_needs_a_free_slot_and_a_point()
	{
		Play.Game();
		// On a 640-wide screen the right edge clamps to x = 1.8 and the left to -1.8. Each tap
		// costs a point, 50 → 48.
		Play.Run("tap 639 480");
		Assert.Equal(1.8f, Play.Tagged("BlueCoin").Last().transform.position.x);
		Play.Run("tap 0 480");
		Assert.Equal(-1.8f, Play.Tagged("BlueCoin").Last().transform.position.x);
		// A tap in the bottom-right corner spawns nothing and costs nothing, leaving one of three
		// slots.
		Play.Run("tap 630 950");
		Assert.Equal(48, ScoreKeeper.score);
		Assert.Contains("SpawnableCounterLabel=●\n", Play.Run("wait 0.1"));
		Play.Run("tap 320 480", "tap 320 480");
		Assert.Equal(47, ScoreKeeper.score);
		Assert.Contains("SpawnableCounterLabel=\n", Play.Run("wait 0.1"));

		ScoreKeeper.score = 0;
		// With no points, three refilled slots still spawn nothing, so no coin is added to the 11.
		Play.Run("wait 3", "tap 320 480");
		Assert.Equal(11, Play.Tagged("BlueCoin").Length);
		ScoreKeeper.score = 10;
		Play.Run("click OptionPanel Show", "tap 320 480");
		Assert.Equal(10, ScoreKeeper.score);
	}
}
