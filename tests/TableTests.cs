/*
 * Plays the main table by dropping things off the front or sides, spawning from the camera,
 * shaking, waiting and clicking. It then checks score, Field counts, flying counts and named
 * objects. Field.hana is set by hand to choose the flower in force, and Play.Seed forces draws
 * that rest on chance.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 5–20: what happens on the table, the buttons, the panels, the flower cards and the scenery.
/// </summary>
public class TableTests
{
	/// <summary>
	/// Spawns the creature, lands it and waits until it climbs or takes off.
	/// </summary>
	static GameObject Climbing(string tag)
	{
		Play.Run("click MainCamera Spawn" + tag, "land " + tag);
		// Ends as soon as any spider or butterfly flies, not only one of this tag.
		Play.Until(() => Spider.totalFlyingCount + Butterfly.totalFlyingCount > 0, 21);
		return Play.Tagged(tag)[0];
	}

	[Fact]
	public void A_red_coin_off_the_front_scores_and_brings_a_sphere_and_the_walls()
	{
		Play.Game();
		Play.Run("drop RedCoin");
		Assert.Contains("ScoreLabel=51\n", Play.Run("wait 0.1"));
		// One point, seven red coins left, and the coin brings one sphere, a Plane1 popup and
		// closing walls.
		Assert.Equal(7, Play.Tagged("RedCoin").Length);
		Assert.Single(Play.Tagged("Sphere"));
		Assert.Equal(1, Achievement.redCoin);
		Assert.Equal(7, Field.redCoin);
		Assert.NotNull(Play.Named("Plane1(Clone)"));
		Assert.Contains("sound: dropped", Play.output.ToString());
		Assert.True(WallCloser.isWallClosing);
	}

	/// <summary>
	/// Points at flower 0 and under the flower that raises them: Sphere 5 → 10 under 5, Butterfly 3
	/// → 5 under 1, Spider 3 → 5 under 3, and Girl 10 → 20 under 6.
	/// </summary>
	[Theory]
	[InlineData("Sphere", 0, 5, "YellowCoin")]
	[InlineData("Sphere", 5, 10, "YellowCoin")]
	[InlineData("Butterfly", 0, 3, "Girl")]
	[InlineData("Butterfly", 1, 5, "Girl")]
	[InlineData("Spider", 0, 3, "RedCoin")]
	[InlineData("Spider", 3, 5, "RedCoin")]
	[InlineData("Girl", 0, 10, null)]
	[InlineData("Girl", 6, 20, null)]
	public void Each_tag_off_the_front_scores_with_its_flower_bonus_and_brings_what_follows(string tag, int flower, int points, string follows)
	{
		Play.Game();
		Play.Run("click MainCamera Spawn" + tag);
		Field.hana = flower;
		// `before` is counted ahead of the drop, so what follows shows as one more.
		int score = ScoreKeeper.score, before = follows == null ? 0 : Play.Tagged(follows).Length;
		Play.Run("drop " + tag);
		Assert.Equal(score + points, ScoreKeeper.score);
		Assert.Empty(Play.Tagged(tag));
		if (follows != null) Assert.Equal(before + 1, Play.Tagged(follows).Length);
	}

	[Fact]
	public void What_follows_a_coin_rests_on_chance_flowers_7_8_9_and_a_girl_out()
	{
		// A yellow coin falls under the flower with a draw from just above the given value to 5 more.
		void DropYellow(int flower, int above)
		{
			Field.hana = flower;
			Play.Seed(1, 101, v => v > above && v <= above + 5);
			Play.Run("drop YellowCoin");
		}

		Play.Game();
		// A draw of 66–70 brings a spider at flower 0, and flower 8 turns it to a butterfly. A
		// draw of 71–75 brings a butterfly, and flower 9 turns it to a spider.
		DropYellow(0, 65);
		Assert.Equal(1, Field.spider);
		DropYellow(8, 65);
		Assert.Equal(1, Field.butterfly);
		DropYellow(9, 70);
		Assert.Equal(2, Field.spider);
		DropYellow(0, 70);
		Assert.Equal(2, Field.butterfly);

		// A blue coin's draw of 89 brings no yellow coin, while 90 or more brings one, so the
		// count goes from four to five.
		Play.Seed(1, 101, v => v == 89);
		Play.Run("drop BlueCoin");
		Assert.Equal(4, Play.Tagged("YellowCoin").Length);
		Play.Seed(1, 101, v => v >= 90);
		Play.Run("drop BlueCoin");
		Assert.Equal(5, Play.Tagged("YellowCoin").Length);

		Play.Run("drop RedCoin");
		// One red coin sets the wall timer near 6 s. Flower 7 sets it near 15 s.
		Assert.InRange(WallCloser.wallTimer, 5.9f, 6f);
		Field.hana = 7;
		Play.Run("drop RedCoin");
		Assert.InRange(WallCloser.wallTimer, 14.8f, 15f);

		Play.Run("click MainCamera SpawnGirl", "drop Butterfly");
		Assert.Single(Play.Tagged("Girl"));
		Assert.Equal(3, Play.Tagged("Sphere").Length);
	}

	[Fact]
	public void A_girl_off_the_front_draws_a_flower_card_that_rises_holds_shrinks_and_leaves_its_effect()
	{
		Play.Game();
		Play.Run("click MainCamera SpawnGirl");
		// Fixes the card at 5. By 0.2 s the card has risen at full size, by 0.7 s it shrinks, and
		// by 0.9 s it is gone, leaving HanaHakka.
		Play.Seed(1, 13, v => v == 5);
		Play.Run("drop Girl");
		Assert.Equal(1, Achievement.hana5);
		Assert.Contains("sound: hana", Play.output.ToString());
		Transform card = Play.Named("FeedbackHana5(Clone)").transform;
		Play.Run("wait 0.2");
		Assert.True(card.position.y > 0.49f);
		Assert.Equal(1f, card.localScale.x);
		Play.Run("wait 0.5");
		Assert.True(card.localScale.x < 1f);
		Play.Run("wait 0.2");
		Assert.True(card == null);
		Assert.NotNull(Play.Named("HanaHakka(Clone)"));
	}

	[Fact]
	public void What_falls_off_a_side_is_removed_without_score()
	{
		Play.Game();
		Play.Run("side RedCoin");
		Assert.Equal(7, Play.Tagged("RedCoin").Length);
		Assert.Equal(50, ScoreKeeper.score);
		// A side drop scores nothing and leaves Field.redCoin at 8, where a front drop leaves 7.
		Assert.Equal(8, Field.redCoin);
	}

	[Fact]
	public void Below_50_the_countdown_adds_a_point_each_cycle_up_to_50()
	{
		Play.Game();
		ScoreKeeper.score = 48;
		// The cycle is 15 s. The label shows 14 after 1 s, the score is 49 after 16 s and 50 after
		// 31 s, and at 50 the label goes and the score holds.
		Assert.Contains("AutoChargeTimerLabel=14\n", Play.Run("wait 1"));
		Assert.Contains("ScoreLabel=49\n", Play.Run("wait 15"));
		string screen = Play.Run("wait 15");
		Assert.Contains("ScoreLabel=50\n", screen);
		Assert.DoesNotContain("AutoChargeTimerLabel", screen);
		Assert.Contains("ScoreLabel=50\n", Play.Run("wait 16"));
	}

	[Fact]
	public void After_a_red_coin_the_walls_close_while_the_timer_runs_then_open()
	{
		Play.Game();
		Transform left = Play.Named("LeftWall").transform, right = Play.Named("RightWall").transform;
		// After 3 s both walls are in, level with each other. By 8 s, past the 6 s timer, they are
		// back at 5.56 or beyond.
		Play.Run("drop RedCoin", "wait 3");
		Assert.True(left.position.z < 0.96f);
		Assert.Equal(left.position.z, right.position.z);
		Play.Run("wait 5");
		Assert.False(WallCloser.isWallClosing);
		Assert.True(left.position.z >= 5.56f);
	}

	[Fact]
	public void The_pusher_swings_on_z_unless_paused_and_the_box_on_x()
	{
		Play.Game();
		Transform pusher = Play.Named("Pusher").transform, box = Play.Named("Box").transform;
		Play.Run("wait 0.5");
		float z = pusher.position.z;
		Assert.InRange(z, 2.3f, 3.5f);
		Assert.InRange(box.position.x, 0.3f, 0.7f);
		Play.Run("click OptionPanel Show", "wait 0.5");
		Assert.Equal(z, pusher.position.z);
	}

	[Fact]
	public void A_spider_walks_after_landing_climbs_after_5_to_20_s_and_a_shake_kills_it()
	{
		Play.Game();
		Play.Run("click MainCamera SpawnSpider", "land Spider");
		Transform spider = Play.Tagged("Spider")[0].transform;
		float x = spider.position.x, landed = Time.time;
		Play.Run("wait 1");
		Assert.NotEqual(x, spider.position.x);
		Play.Until(() => Spider.totalFlyingCount == 1, 21);
		// Timed from landing. The bound of 20.1 allows for Until's 0.05 s steps.
		Assert.InRange(Time.time - landed, 5f, 20.1f);
		Play.Run("shake");
		// The kill gives a point, leaves a DeadSpider and zeroes both counts.
		Assert.Contains("vibrate\nsound: kill", Play.output.ToString());
		Assert.Equal(51, ScoreKeeper.score);
		Assert.True(spider == null);
		Assert.NotNull(Play.Named("DeadSpider(Clone)"));
		Assert.Equal(0, Spider.totalFlyingCount);
		Assert.Equal(0, Field.spider);
	}

	[Fact]
	public void A_spider_escapes_above_10_and_flowers_4_and_11_change_its_kill()
	{
		Play.Game(false);
		Field.hana = 11;
		// Settings are OFF, so no vibrate is expected. The first spider never lands and this shake
		// kills nothing. Flower 11 doubles the size of the climber and of its corpse.
		Play.Run("click MainCamera SpawnSpider", "shake");
		GameObject spider = Climbing("Spider");
		Assert.Equal(2f, spider.transform.localScale.x);
		Play.Run("shake");
		Assert.Equal(51, ScoreKeeper.score);
		Assert.Equal(2f, Play.Named("DeadSpider(Clone)").transform.localScale.x);
		Assert.DoesNotContain("vibrate", Play.output.ToString());

		Field.hana = 4;
		Climbing("Spider");
		Play.Run("shake");
		// Flower 4 makes the kill worth 3, 51 → 54, with a Plane3 popup.
		Assert.Equal(54, ScoreKeeper.score);
		Assert.NotNull(Play.Named("Plane3(Clone)"));

		// Counted before the spawn, so after the escape the count is back where it was.
		int spiders = Field.spider;
		spider = Climbing("Spider");
		Play.Run("wait 1");
		Assert.True(spider == null);
		Assert.Equal(spiders, Field.spider);
		Assert.Equal(0, Spider.totalFlyingCount);
	}

	[Fact]
	public void A_butterfly_takes_off_after_3_to_20_s_and_a_shake_kills_it()
	{
		Play.Game();
		Play.Run("click MainCamera SpawnButterfly");
		Transform butterfly = Play.Tagged("Butterfly")[0].transform;
		float spawned = Time.time;
		Play.Until(() => Butterfly.totalFlyingCount == 1, 21);
		// A butterfly needs no landing, so its 3–20 s runs from the spawn.
		Assert.InRange(Time.time - spawned, 3f, 20.1f);
		float y = butterfly.position.y;
		Play.Run("wait 0.1");
		Assert.True(butterfly.position.y > y);
		Play.Run("shake");
		Assert.Equal(51, ScoreKeeper.score);
		Assert.Contains("sound: kill", Play.output.ToString());
		Assert.NotNull(Play.Named("DeadButterfly(Clone)"));
		Assert.Equal(0, Butterfly.totalFlyingCount);
		Assert.Equal(0, Field.butterfly);
	}

	[Fact]
	public void A_butterfly_escapes_above_10_and_flowers_2_and_10_change_its_kill()
	{
		Play.Game();
		Field.hana = 10;
		Play.Run("click MainCamera SpawnButterfly", "shake");
		GameObject butterfly = Climbing("Butterfly");
		Assert.Equal(2f, butterfly.transform.localScale.x);
		Field.hana = 2;
		Play.Run("shake");
		// Flower 10 at spawn doubles the size, and flower 2 at the kill makes it worth 3, 50 → 53.
		Assert.Equal(53, ScoreKeeper.score);
		Assert.NotNull(Play.Named("Plane3(Clone)"));

		int butterflies = Field.butterfly;
		butterfly = Climbing("Butterfly");
		Play.Run("wait 1");
		Assert.True(butterfly == null);
		Assert.Equal(butterflies, Field.butterfly);
	}

	[Fact]
	public void A_girl_is_removed_with_no_children_left_or_below_minus_100()
	{
		Play.Game();
		// Flower 12 doubles the girl. She is removed within 0.1 s once GirlBody is destroyed, and
		// again when put below y = -100.
		Field.hana = 12;
		Play.Run("click MainCamera SpawnGirl", "wait 0.1");
		GameObject girl = Play.Tagged("Girl")[0];
		Assert.Equal(2f, girl.transform.localScale.x);
		Object.Destroy(Play.Named("GirlBody"));
		Play.Run("wait 0.1");
		Assert.True(girl == null);
		Assert.Equal(0, Field.girl);

		Play.Run("click MainCamera SpawnGirl");
		Play.Tagged("Girl")[0].transform.position = new Vector3(0, -101, 0);
		Play.Run("wait 0.1");
		Assert.Empty(Play.Tagged("Girl"));
		Assert.Equal(0, Field.girl);
	}

	[Fact]
	public void The_shake_hint_pulses_while_something_climbs_and_Field_clears_stale_counts()
	{
		Play.Game();
		Assert.DoesNotContain("ShakeSprite", Host.Screen());
		Climbing("Spider");
		Assert.Contains("ShakeSprite shown", Host.Screen());
		Play.Run("drop Spider");
		Assert.Equal(0, Spider.totalFlyingCount);
		Assert.DoesNotContain("ShakeSprite", Play.Run("wait 0.1"));

		// Counts set by hand keep the hint up, with its alpha dipping below 1 within 3 s and back
		// to 1 within 1 s.
		Field.spider = 1;
		Spider.totalFlyingCount = 1;
		UISprite hint = Play.Get<UISprite>("ShakeSprite");
		Play.Until(() => hint.alpha < 1f, 3);
		Play.Until(() => hint.alpha >= 1f, 1);
	}

	[Fact]
	public void A_score_popup_rises_and_is_gone_after_1_5_s()
	{
		Play.Game();
		Play.Run("drop RedCoin");
		Transform plane = Play.Named("Plane1(Clone)").transform;
		float y = plane.position.y;
		// The popup's x is random, so only a range is checked.
		Assert.InRange(plane.position.x, 0.32f, 0.9f);
		Play.Run("wait 1");
		Assert.True(plane.position.y > y);
		Play.Run("wait 0.6");
		Assert.True(plane == null);
	}

	[Fact]
	public void Sound_plays_only_while_its_setting_is_on()
	{
		Play.Game();
		Audio.PlayBGM("bgm");
		Play.Run("drop RedCoin");
		Assert.Contains("sound: bgm\nsound: dropped", Play.output.ToString());
		Assert.False(Play.Get<AudioSource>("BGM").mute);

		// With settings OFF nothing prints and the BGM source is muted.
		Play.Game(false);
		Audio.PlayBGM("bgm");
		Play.Run("drop RedCoin");
		Assert.DoesNotContain("sound:", Play.output.ToString());
		Assert.True(Play.Get<AudioSource>("BGM").mute);
	}

	[Fact]
	public void The_settings_buttons_flip_their_setting_and_label()
	{
		Play.Game(false);
		string screen = Play.Run("click BGMLabel Toggle", "click SELabel Toggle", "click VibLabel Toggle");
		Assert.Contains("BGMLabel=ON\nSELabel=ON\nVibLabel=ON\n", screen);
		Assert.Equal(Color.yellow, Play.Get<UILabel>("VibLabel").color);
		Assert.True(GameKeeper.bgmFlag && GameKeeper.seFlag && GameKeeper.vibFlag);
		Assert.Contains("SELabel=OFF\n", Play.Run("click SELabel Toggle"));
		Assert.Equal(Color.white, Play.Get<UILabel>("SELabel").color);
		// SE is OFF again, so the drop makes no sound.
		Play.Run("drop RedCoin");
		Assert.DoesNotContain("sound:", Play.output.ToString());
	}

	[Fact]
	public void The_panels_slide_in_and_pause_then_slide_out_and_resume()
	{
		Play.Game();
		// Show moves each panel to its own position and stops both time scales, and Hide puts it
		// back at zero.
		foreach (var (name, shown) in new[] { ("OptionPanel", new Vector3(-4, 4, 0)), ("AchievementPanel", new Vector3(-4, 0, 0)) }) {
			Transform panel = Play.Named(name).transform;
			Play.Run("click " + name + " Show");
			Assert.Equal(shown, panel.localPosition);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(0, GameKeeper.localTimeScale);
			Play.Run("click " + name + " Hide");
			Assert.Equal(Vector3.zero, panel.localPosition);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, GameKeeper.localTimeScale);
		}
	}

	[Fact]
	public void An_unlocked_flower_card_shows_its_art_and_picks_its_perk_and_a_locked_one_does_nothing()
	{
		Play.Game();
		Play.Run("click MainCamera SpawnGirl");
		// The drawn card unlocks hana3. A click on the locked hana4 changes neither the selection
		// nor the flower, while hana3 sets flower 3.
		Play.Seed(1, 13, v => v == 3);
		Play.Run("drop Girl", "wait 0.1");
		Assert.Equal("Hana", Play.Get<UISlicedSprite>("hana3").atlas.name);
		Assert.Equal("HanaLocked", Play.Get<UISlicedSprite>("hana4").atlas.name);
		Play.Run("click hana4 Set");
		Assert.Equal("HanaLocked", Play.Get<UISprite>("HanaSelected").atlas.name);
		Assert.Equal(0, Field.hana);
		Assert.Contains("Description=蜘蛛の点数 [FFFF00]+2\n", Play.Run("click hana3 Set"));
		Assert.Equal("Hana", Play.Get<UISprite>("HanaSelected").atlas.name);
		Assert.Equal(3, Field.hana);
	}

	[Fact]
	public void The_scenery_spins_scrolls_and_fits_the_viewport()
	{
		Play.Game();
		Quaternion spin = Play.Named("Earth").transform.rotation;
		Play.Run("wait 0.1");
		Assert.NotEqual(spin, Play.Named("Earth").transform.rotation);
		Assert.True(Play.Get<Renderer>("Sea").materials[0].GetTextureOffset("_MainTex").x > 0);
		Camera viewport = Play.Get<Camera>("Viewport");
		Assert.Equal(0.5196f, viewport.rect.width, 3);
		Assert.Equal(0.3464f, viewport.rect.height, 3);
		// The orthographic size is expected to match the viewport's rect height.
		Assert.Equal(viewport.rect.height, viewport.orthographicSize);
	}
}
