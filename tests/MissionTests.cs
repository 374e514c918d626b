using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MissionTests
{
	[Fact]
	public void Mission1StoresAchievementsAndCompletesAtTwentyKills()
	{
		Mission1Manager manager = Make<Mission1Manager>();
		manager.progress = Make<EnergyBar>();
		manager.progressText = Make<Text>();
		Mission1Complete complete = Make<Mission1Complete>();
		complete.progress = manager.progress;
		complete.controll = Make<VCThirdPersonController>();
		complete.gameCompleteCavas = Panel("Complete", false);
		complete.gamePlayCanvas = Panel("Play", true);
		foreach (string key in new[] { "Achivement1", "Achivement2", "Achivement3", "Mission1" }) PlayerPrefs.SetString(key, "");
		TriggerCallMan.helpMe = false;
		Send("Start", manager, complete);

		for (int kills = 0; kills < 20; kills++)
		{
			Mission1Manager.deathCounter = kills;
			Frame(0.02f, manager, complete);
		}
		Assert.Equal("19 | 20", manager.progressText.text);
		Assert.Equal("truetruetrue", PlayerPrefs.GetString("Achivement1") + PlayerPrefs.GetString("Achivement2") + PlayerPrefs.GetString("Achivement3"));
		Assert.False(complete.gameCompleteCavas.activeSelf);

		Mission1Manager.deathCounter = 20;
		Frame(0.02f, manager, complete);
		Assert.True(complete.gameCompleteCavas.activeSelf);
		Assert.False(complete.gamePlayCanvas.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("Mission1"));
		Assert.False(complete.controll.enabled);
		Assert.True(TriggerCallMan.helpMe);

		// The controller stop and helpMe happen on the first completing frame only.
		TriggerCallMan.helpMe = false;
		complete.controll.enabled = true;
		Frame(0.02f, manager, complete);
		Assert.False(TriggerCallMan.helpMe);
		Assert.True(complete.controll.enabled);

		Time.timeScale = 0;
		Assert.Contains("LoadLevel Mission2", Heard(complete.Next));
		Assert.Equal(1, Time.timeScale);
	}
}
