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
		Make<Image>("Add1");
		Make<Image>("Add2");
		return menu;
	}

	[Fact]
	public void OpeningTheMenuSignsInAndTheHighScoreButtonShowsReportedScores()
	{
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
