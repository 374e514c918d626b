/*
 * Tests the settings scripts by setting PlayerPrefs or Time.time, sending a lifecycle message by
 * name, and then reading the resulting enabled, colour or active state.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Host;

public class SettingsTests
{
	[Fact]
	public void BloomIsOnOnlyForHdTrue()
	{
		GraphicsManager graphics = Make<GraphicsManager>();
		graphics.bloom = Make<Bloom>();
		PlayerPrefs.SetString("HD", "true");
		Send("Awake", graphics);
		Assert.True(graphics.bloom.enabled);
		// The HD check is case-sensitive, so only the exact string "true" turns bloom on.
		PlayerPrefs.SetString("HD", "True");
		Send("Awake", graphics);
		Assert.False(graphics.bloom.enabled);
	}

	[Fact]
	public void FadeGoesFromStartToEndColourAndStays()
	{
		Fade1 fade = Make<Fade1>();
		Time.time = 100;
		Send("Start", fade);
		// With the fade started at time 100, alpha is 0.5 after 1.5 seconds, reaches full after 3
		// seconds, and stays full later.
		foreach ((float time, float alpha) in new[] { (101.5f, 0.5f), (103f, 1f), (110f, 1f) })
		{
			Time.time = time;
			Send("FixedUpdate", fade);
			Send("OnGUI", fade);
			Assert.Equal(new Color(0, 0, 0, alpha), GUI.color);
		}
	}

	[Fact]
	public void ModeOneHidesTheRatsAndFirstUiOtherModesTheSecondUi()
	{
		foreach (int mode in new[] { 1, 0 })
		{
			ModeSwitcher switcher = Make<ModeSwitcher>();
			switcher.AllRats = new[] { Panel("Rat", true) };
			switcher.AllUI = new[] { Panel("UI", true) };
			switcher.AllUI2 = new[] { Panel("UI2", true) };
			PlayerPrefs.SetInt("Mode", mode);
			Send("Start", switcher);
			// Mode 1 hides the rats and the first UI and shows the second UI; mode 0 does the
			// reverse.
			Assert.Equal(mode != 1, switcher.AllRats[0].activeSelf);
			Assert.Equal(mode != 1, switcher.AllUI[0].activeSelf);
			Assert.Equal(mode == 1, switcher.AllUI2[0].activeSelf);
		}
	}
}
