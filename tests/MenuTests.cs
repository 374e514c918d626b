/*
 * Checks the main menu script and the leaderboard and ad reward helpers, with Awake and Start sent
 * by hand through Host, and reads the console to see which levels, pages, shares and sounds were
 * asked for. MenuScene wires a fresh menu the way its scene does. PlayerPrefs, Time, the pause
 * flag and the social progress and scores are statics shared by all tests, so tests store first
 * the settings their asserts depend on. Expected console text is compared with carriage returns
 * removed, so the check is the same whatever the line ending.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests
{
	// The main menu's scene: its three panels, the two promo images and the promo sprites.
	static Menu MenuScene()
	{
		Menu menu = Make<Menu>("Menu");
		menu.privacyCanvas = Panel("Privacy", true);
		menu.menuCanvas = Panel("MenuPanel", false);
		menu.socialCanvas = Panel("Social", false);
		menu.clip = new AudioClip { name = "Click" };
		menu.addObj = new[] { new Sprite { name = "Cat3" }, new Sprite { name = "Cat7" } };
		// Find in the stub returns the newest active object of a name, so the menu fills these
		// images and not ones left by earlier tests.
		Make<Image>("Add1");
		Make<Image>("Add2");
		return menu;
	}

	[Fact]
	public void OpeningTheMenuShowsItStoresTheAudioSettingsAndRunsTheClock()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		// Awake is expected to store "on" back as "True", while "False" stays as it is and mutes
		// the listener.
		PlayerPrefs.SetString("SoundOn", "on");
		PlayerPrefs.SetString("Privacy", "true");
		// Both are set off so that the asserts after Start show it resetting the time scale to 1
		// and clearing the pause flag.
		Time.timeScale = 0;
		Pausemanager.isPause = true;
		Menu menu = MenuScene();
		Send("Awake", menu);
		Assert.False(menu.privacyCanvas.activeSelf);
		Assert.True(menu.menuCanvas.activeSelf);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);

		Send("Start", menu);
		Assert.Contains(GameObject.Find("Add1").GetComponent<Image>().sprite, menu.addObj);
		Assert.Contains(GameObject.Find("Add2").GetComponent<Image>().sprite, menu.addObj);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Pausemanager.isPause);

		// A missing music setting counts as on; a notice never accepted is shown before the menu.
		PlayerPrefs.SetString("MusicOn", "");
		// The stub's GetString gives "" for a missing key too, so an empty value acts as a setting
		// never stored.
		PlayerPrefs.SetString("Privacy", "");
		Send("Awake", menu);
		Assert.True(menu.privacyCanvas.activeSelf);
		Assert.False(menu.menuCanvas.activeSelf);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MenuButtonsSwapPanelsAndAskForTheirLevelsAndPages()
	{
		Menu menu = MenuScene();
		menu.Socialbtn();
		Assert.True(menu.socialCanvas.activeSelf);
		menu.Socialbtn();
		Assert.False(menu.socialCanvas.activeSelf);

		// Cleared first so that the assert after privacyDoneBtn shows it storing "true".
		PlayerPrefs.SetString("Privacy", "");
		menu.privacyOpenBtn();
		Assert.True(menu.privacyCanvas.activeSelf);
		Assert.False(menu.menuCanvas.activeSelf);
		menu.privacyDoneBtn();
		Assert.False(menu.privacyCanvas.activeSelf);
		Assert.True(menu.menuCanvas.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("Privacy"));

		string heard = Heard(() =>
		{
			menu.SelectionBtn();
			menu.Setting();
			menu.AboutMission();
			menu.AboutAchivments();
			menu.ReadMore();
			menu.RateUS();
			menu.Exit();
			menu.btnClickSound();
		});
		// The lines come in call order; the click sound plays at the origin.
		Assert.Equal("LoadLevel 1\nLoadLevel 3\nLoadLevel AboutMission\nLoadLevel AboutAchivements\n"
			+ "OpenURL http://studio.example/p/about.html\n"
			+ "OpenURL https://play.google.com/store/apps/details?id=com.example.game.main\n"
			+ "Share \"(Play Game)Smash the supermarket:Destroy the MALL\": https://play.google.com/store/apps/details?id=com.example.game.main (Share Game)\n"
			+ "Plays Click at (0, 0, 0)\n", heard.Replace("\r", ""));
	}

	[Fact]
	public void PromoClickOpensThePageOfItsCatSpriteOnlyAndRerolls()
	{
		Menu menu = MenuScene();
		Image promo = Make<Image>("Promo");
		promo.sprite = new Sprite { name = "Cat7" };
		Assert.Equal("OpenURL https://play.google.com/store/apps/details?id=com.example.game.promo7", Heard(() => menu.AddCall(promo.gameObject)).Trim());
		Assert.Contains(promo.sprite, menu.addObj);

		// A sprite outside the cat set opens nothing, yet the image still gets a sprite from
		// addObj.
		promo.sprite = new Sprite { name = "Dog1" };
		Assert.Equal("", Heard(() => menu.AddCall(promo.gameObject)));
		Assert.Contains(promo.sprite, menu.addObj);
	}

	[Fact]
	public void OpeningTheMenuSignsInAndTheHighScoreButtonShowsReportedScores()
	{
		// Stored first in the static social progress, so the achievement load on opening finds one
		// and logs no error.
		LeaderboardManager.ReportAchievement("Achivement1", 100);
		Menu menu = MenuScene();
		string opened = Heard(() => Send("Awake", menu));
		opened += Heard(() => Send("Start", menu));
		Assert.Contains("Social: signed in locally", opened);
		Assert.Contains("achievements", opened);
		Assert.DoesNotContain("Error", opened);

		LeaderboardManager.ReportScore(42, "test.board");
		Assert.Contains("test.board: 42", Heard(menu.ShowHighScore));
		Assert.Contains("Achivement1: 100%", Heard(LeaderboardManager.ShowAchivments));
		Assert.Contains("Error: no achievements found", Heard(() => LeaderboardManager.ProcessLoadedAchievements(new IAchievement[0])));
	}

	[Fact]
	public void AdRewardRegistersItsHandlerAndRequestsAnInterstitialWithBothPopups()
	{
		AdColonyReward reward = Make<AdColonyReward>();
		reward.clip = new AudioClip { name = "Click" };
		string started = Heard(() => Send("Start", reward));
		Assert.Contains("AdColony: reward handler registered", started);
		Assert.Contains("interstitial requested for YOUR_ADCOLONY_ZONE_ID, pre-popup True, post-popup True", started);
		Assert.Contains("Plays Click", Heard(reward.btnClickSound));
	}
}
