/*
 * Drives the example as a user would: each test calls Demo.Build, which resets the static engine
 * state and makes the scene again, then types commands through Demo.Command. Console output is
 * caught and searched, and the scene in PlayerLoop.objects is read for angles, positions and
 * active flags. Because Build and every command share that static state, the tests run one at a
 * time and none relies on another.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds the example's scene and drives it with the commands a user types.</summary>
public class DemoTests
{
	/// <summary>
	/// The console writer is put back in finally, so a failing action cannot leave later output
	/// going into this StringWriter.
	/// </summary>
	static string Capture (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>
	/// Commands run in the order given; each is one frame except screen, and the output of all of
	/// them comes back as one string.
	/// </summary>
	static string Run (params string[] commands)
	{
		return Capture(() => { foreach (string command in commands) Demo.Command(command); });
	}

	/// <summary>
	/// Gives the first object with the name, or null when there is none.
	/// </summary>
	static GameObject Find (string name)
	{
		return PlayerLoop.objects.Find(o => o.name == name);
	}

	/// <summary>Euler angles from -180 to 180.</summary>
	static Vector3 Angles (string name)
	{
		// eulerAngles gives 0 to 360, so a small backward turn would read as 359; mapping it to -1
		// lets the tests check signs.
		Vector3 e = Find(name).transform.rotation.eulerAngles;
		return new Vector3(e.x > 180 ? e.x - 360 : e.x, e.y > 180 ? e.y - 360 : e.y, e.z > 180 ? e.z - 360 : e.z);
	}

	/// <summary>How far the ground pitches in each of the given frames of 0.1 s.</summary>
	static float[] PitchSteps (int frames)
	{
		// Each entry is the change in the ground's x angle over one frame of 0.1 s; the walk test
		// expects these to be negative.
		float[] steps = new float[frames];
		for (int i = 0; i < frames; i++) {
			float before = Angles("Ground").x;
			Run("wait 0.1");
			steps[i] = Angles("Ground").x - before;
		}
		return steps;
	}

	[Fact]
	public void Menu_draws_every_row_and_texture_and_its_button_hides_and_shows_them ()
	{
		Demo.Build();
		string[] rows = { "0 - Backwalk", "1 - Walk", "2 - Left sidewalk", "3 - Right sidewalk", "4 - Sneak", "5 - Run", "6 - Jump",
			"7 - Ho Ho Ho", "8 - Give", "9 - Use", "I - Idle", "S - Stand still", "T - T pose", "texture rotate", "texture height", "texture zoom" };
		string shown = Run("wait 0.1", "screen");
		foreach (string row in rows) Assert.Contains(row, shown);
		Assert.Contains("Label (30, 290, 130, 30) T - T pose", shown);

		// The click's y is turned into GUI space as Screen.height - y, so (50, 35) becomes (50,
		// 565).
		string hidden = Run("click 50 35", "wait 0.1", "screen");
		foreach (string row in rows) Assert.DoesNotContain(row, hidden);
		Assert.Contains("Show GUI", hidden);
		string again = Run("click 50 35", "wait 0.1", "screen");
		foreach (string row in rows) Assert.Contains(row, again);
	}

	[Fact]
	public void A_key_cross_fades_to_its_clip_and_a_second_key_waits_out_the_blend ()
	{
		Demo.Build();
		Assert.Contains("CrossFade to Santa_walk over 0.5 s", Run("key 1"));
		// Run("key 1") lasted only 1/60 s, inside the 0.5 s blend, so this second key gives no
		// cross-fade.
		Assert.DoesNotContain("CrossFade", Run("key 2"));
		Assert.Contains("CrossFade to Santa_Lsidewalk over 0.5 s", Run("wait 0.5", "key 2"));
	}

	[Fact]
	public void The_ground_ramps_forward_tilts_sideways_and_ramps_to_a_stop ()
	{
		Demo.Build();
		Run("key 1");
		float[] forward = PitchSteps(6);
		for (int i = 0; i < 4; i++) Assert.True(forward[i + 1] < forward[i], "speeds up for 0.5 s");
		Assert.True(forward[0] < 0);
		// Frames five and six cover 0.4 to 0.6 s, after the 0.5 s ramp, so their steps agree to
		// three places.
		Assert.Equal(forward[4], forward[5], 3);
		Run("key 5");
		// Both values are negative, so this asks that the first run step already turn more than
		// one and a half times as far as the walk's steady step.
		Assert.True(PitchSteps(1)[0] < 1.5f * forward[5], "runs on from the walk's speed");

		// The 0.6 s wait lets the run's blend end, so key 6 is taken.
		Run("wait 0.6", "key 6");
		float[] stopping = PitchSteps(6);
		Assert.True(stopping[0] < stopping[4] - 0.1f, "slows down, not at once");
		Assert.Equal(0, stopping[5], 3);

		// A fresh Build puts the ground's rotation back to identity before the sideways walk.
		Demo.Build();
		Run("key 2", "wait 0.6");
		Assert.True(Angles("Ground").z < -1);
		Assert.Equal(0, Angles("Ground").x, 3);
		float left = Angles("Ground").z;
		Run("key 3", "wait 0.1");
		// In the frame after key 3 the sideways angle keeps falling, so the turn to the right does
		// not start from rest.
		Assert.True(Angles("Ground").z < left, "turns right from the left sidewalk's speed");
	}

	[Fact]
	public void Each_cloud_turns_about_the_world_up_axis_by_its_own_speed_and_its_pitch_sways ()
	{
		Demo.Build();
		Run("wait 0.1", "wait 0.1", "wait 0.1");
		Vector3 one = Angles("Cloud 1"), two = Angles("Cloud 2");
		Assert.True(one.y > 0 && two.y > 0);
		Assert.NotEqual(one.y, two.y);
		Assert.NotEqual(0, one.x);
		Assert.NotEqual(0, two.x);
	}

	[Fact]
	public void Each_left_click_swaps_rain_and_snow ()
	{
		Demo.Build();
		Run("click 700 100");
		Assert.False(Find("Rain").activeSelf);
		Assert.True(Find("Snow").activeSelf);
		Run("click 700 100");
		Assert.True(Find("Rain").activeSelf);
		Assert.False(Find("Snow").activeSelf);
	}

	[Fact]
	public void A_particle_hits_only_above_max_energy_and_an_empty_emitter_is_passed_over ()
	{
		Demo.Build();
		string empty = Run("wait 0.1", "screen");
		Assert.DoesNotContain("Exception", empty);
		// With no particles, the emitter's frame still runs and the Connect button is drawn.
		Assert.Contains("Button (10, 70, 200, 70) Connect", empty);

		string hit = Run("particle 5 0 0 0");
		// The logged energy is after one frame of aging: 5 - 1/60.
		Assert.Contains("Particle1energy is" + (5 - 1 / 60f), hit);
		Assert.Contains("Hit Surface.", hit);
		// 2.01 is above maxEnergy 2 when added but about 1.993 after the frame's aging, and no hit
		// follows.
		string low = Run("particle 2.01 0 0 0");
		Assert.Contains("Particle1energy is" + (2.01f - 1 / 60f), low);
		Assert.DoesNotContain("Hit Surface.", low);
	}

	[Fact]
	public void Each_hit_particle_makes_one_splash_where_it_is_for_half_a_second ()
	{
		Demo.Build();
		Find("Emitter").GetComponent<ParticleEmitter>().particles = new[] {
			new Particle { energy = 5, position = new Vector3(1, 2, 3) },
			new Particle { energy = 1, position = new Vector3(4, 5, 6) },
			new Particle { energy = 6, position = new Vector3(7, 8, 9) } };
		// The particle with energy 1 gets no splash; the other two get exactly one each over two
		// frames.
		Run("wait 0.1", "wait 0.1");
		string[] splashes = PlayerLoop.objects.Where(o => o.name == "Splash(Clone)").Select(o => o.transform.position.ToString()).ToArray();
		Assert.Equal(new[] { "(1, 2, 3)", "(7, 8, 9)" }, splashes);
		// After half a second more the splashes are taken out of the scene at the end of the
		// frame.
		Run("wait 0.5");
		Assert.DoesNotContain(PlayerLoop.objects, o => o.name == "Splash(Clone)");
	}

	[Theory]
	[InlineData("touch")]
	[InlineData("click")]
	public void The_ad_shows_at_start_and_a_tap_or_click_opens_it_once_or_closes_it (string press)
	{
		Demo.Build();
		// The exit rect's 80, 10, 10, 10 come out as 640, 60, 80, 60 on an 800 by 600 screen.
		Assert.Contains("DrawTexture (640, 60, 80, 60) exit", Run("wait 0.1", "screen"));
		string open = Run(press + " 400 300", "screen");
		// Even with two ads, one press opens only one URL, and the ad is no longer drawn.
		Assert.Single(Regex.Matches(open, "OpenURL https://example.com/"));
		Assert.DoesNotContain("DrawTexture", open);

		Demo.Build();
		// (680, 510) becomes the GUI point (680, 90), inside the exit rect (640, 60, 80, 60), so
		// the ad closes without opening.
		string exit = Run(press + " 680 510", "screen");
		Assert.DoesNotContain("OpenURL", exit);
		Assert.DoesNotContain("DrawTexture", exit);
	}

	[Fact]
	public void With_updateRect_a_click_lands_on_the_rect_worked_out_for_the_new_screen_size ()
	{
		Demo.Build();
		Find("Ad").GetComponent<AdsInterstitial>().updateRect = true;
		Run("wait 0.1");
		Screen.width = 1600;
		// x = 1000 is beyond an 800-wide screen, so the click can only hit a rect worked out again
		// for the 1600 width.
		Assert.Contains("OpenURL", Run("wait 0.1", "click 1000 300"));
	}

	[Fact]
	public void Connect_is_answered_by_the_play_service_and_a_drop_is_logged ()
	{
		Demo.Build();
		// (100, 500) becomes the GUI point (100, 100), inside the Connect button (10, 70, 200,
		// 70).
		string connect = Run("click 100 500");
		Assert.Contains("Player Connected Event received", connect);
		Assert.DoesNotContain("no receiver", connect);
		// The message is sent straight to the Connect object, with no frame, and its handler logs
		// the drop.
		Assert.Contains("Player Disconected Event received", Capture(() => Find("Connect").SendMessage("PlayerDisconected")));
	}
}
