/*
 * Drives each mission's manager, timer and completion scripts one frame at a time through Host. It
 * checks the panels, the player controller, the stored PlayerPrefs flags, the ad calls and the
 * level loads that follow. The builders wire a scene as its Inspector would: MissionScene gives
 * full health, the ad caller and a controller; GameOver fills a game-over script's clip, audio
 * source and panels; Challenge, Mission3 and Mission4 add a manager and a completion script that
 * share the timer's panels. Most frames last one second, so timer texts count whole seconds.
 * Mission counters and flags are statics kept between tests, which run one at a time.
 */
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
		// Stored flags outlive other tests, so they are emptied to make the asserts below depend
		// on this run only.
		foreach (string key in new[] { "Achivement1", "Achivement2", "Achivement3", "Mission1" }) PlayerPrefs.SetString(key, "");
		TriggerCallMan.helpMe = false;
		Send("Start", manager, complete);

		// Kills 0 to 19 give the text "19 | 20": all three achievements are stored, but the
		// mission is not yet complete.
		for (int kills = 0; kills < 20; kills++)
		{
			Mission1Manager.deathCounter = kills;
			Frame(0.02f, manager, complete);
		}
		Assert.Equal("19 | 20", manager.progressText.text);
		Assert.Equal("truetruetrue", PlayerPrefs.GetString("Achivement1") + PlayerPrefs.GetString("Achivement2") + PlayerPrefs.GetString("Achivement3"));
		Assert.False(complete.gameCompleteCavas.activeSelf);

		// The twentieth kill completes the mission on the next frame.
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

		// Set to 0 so that the assert after Next shows it restoring the time scale to 1.
		Time.timeScale = 0;
		Assert.Contains("LoadLevel Mission2", Heard(complete.Next));
		Assert.Equal(1, Time.timeScale);
	}

	// What the missions' scenes share: full health, the ad caller and a controller.
	static VCThirdPersonController MissionScene()
	{
		// Awake resets PlayerHealth and PlayerHunger to 1000, undoing a 0 left by another test.
		Send("Awake", Make<GameManagerMy>());
		// Named AddCall like the scene's ad caller object; the "Ad call" lines counted below are
		// its log.
		Make<AdmobUnityCBAddCallMaster>("AddCall");
		return Make<VCThirdPersonController>("Player");
	}

	// A game-over script with its clip, its audio source and its two panels; a timer also gets its
	// bar, its text and its Inspector time.
	static T GameOver<T>(float inspectorTime = 1) where T : MonoBehaviour, new()
	{
		T timer = Make<T>("Timer");
		// The stub's PlayOneShot logs "AudioSource on Timer plays Over", so counting "plays Over"
		// counts this source's game-over sound and not PlayClipAtPoint's capitalised "Plays".
		timer.gameObject.AddComponent<AudioSource>();
		dynamic fields = timer;
		fields.OverClip = new AudioClip { name = "Over" };
		fields.gameOverCanvas = Panel("GameOver", false);
		fields.gamePlayCanvas = Panel("Play", true);
		// Fields are set through dynamic so that one helper serves every timer type;
		// GameOverManager1 returns here, before the bar, text and time that the other types get.
		if (timer is GameOverManager1) return timer;
		fields.progress = Make<EnergyBar>();
		fields.progressText = Make<Text>();
		fields.time = inspectorTime;
		return timer;
	}

	static (MyTimer, Mission2Manager, Mission2Complete) Challenge(int index, int mode)
	{
		// The challenge index and the Mode key are set before Start, which the asserts show
		// reading them: index 2 shows "Challenge 3".
		SelectionMission.mission = index;
		PlayerPrefs.SetInt("Mode", mode);
		VCThirdPersonController controller = MissionScene();
		MyTimer timer = GameOver<MyTimer>();
		timer.controll = controller;
		timer.infoText = Make<Text>();
		timer.mission = Make<Text>();
		timer.loadingPanel = Panel("Loading", false);
		Mission2Manager manager = Make<Mission2Manager>();
		manager.timer = timer;
		manager.progress = timer.progress;
		manager.progressText = Make<Text>();
		Mission2Complete complete = Make<Mission2Complete>();
		complete.timer = timer;
		complete.controll = controller;
		complete.gameCompleteCavas = Panel("Complete", false);
		// The completion script gets the timer's own play and loading panels, so both scripts
		// switch the same objects.
		complete.gamePlayCanvas = timer.gamePlayCanvas;
		complete.loadingPanel = timer.loadingPanel;
		Send("Start", timer, manager, complete);
		return (timer, manager, complete);
	}

	[Fact]
	public void ChallengeCompletesWhenEnoughRatsDieInTime()
	{
		(MyTimer timer, Mission2Manager manager, Mission2Complete complete) = Challenge(2, 0);
		PlayerPrefs.SetString("Mission3", "");
		Assert.Equal("Eat 6 Rats within given time!", timer.infoText.text);
		Assert.Equal("Challenge 3", timer.mission.text);
		for (int i = 0; i < 10; i++) Frame(1, timer, manager, complete);
		Assert.Equal("10 | 150", timer.progressText.text);
		Assert.Equal("0 | 6", manager.progressText.text);

		Mission2Manager.deathCounter = 6;
		// Two frames run after the sixth kill, yet the timer ends at 11, not 12, and the ad caller
		// logs once: completion stops the clock and asks for the ad only once.
		string heard = Heard(() => { Frame(1, timer, manager, complete); Frame(1, timer, manager, complete); });
		Assert.True(complete.gameCompleteCavas.activeSelf);
		Assert.False(complete.gamePlayCanvas.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("Mission3"));
		Assert.Equal(11, timer.time, 3);
		Assert.False(timer.controll.enabled);
		Assert.Equal(1, Count(heard, "Ad call"));

		Application.loadedLevel = 5;
		Assert.Contains("OpenURL", Heard(timer.AboutMission));
		// Before each button the loading panel is switched off, so the assert shows that press
		// turning it on; Restart reloads loadedLevel, set to 5 above.
		foreach ((System.Action press, int level) in new (System.Action, int)[] { (complete.Next, 2), (complete.Menu, 0), (timer.Restart, 5) })
		{
			timer.loadingPanel.SetActive(false);
			press();
			Assert.True(timer.loadingPanel.activeSelf);
			Assert.Equal(level, Loading.levelName);
		}
	}

	[Fact]
	public void ChallengeRunsOutOfTimeShortOfTheRatsButNotInModeOne()
	{
		(MyTimer timer, Mission2Manager manager, Mission2Complete complete) = Challenge(0, 1);
		// In mode 1 the clock reaches 0 within sixty one-second frames, yet no game-over panel
		// shows.
		for (int i = 0; i < 60; i++) Frame(1, timer, manager, complete);
		Assert.Equal(0, timer.time);
		Assert.False(timer.gameOverCanvas.activeSelf);

		(timer, manager, complete) = Challenge(0, 0);
		// One kill, short of the target, so in mode 0 the run ends in a game over when time runs
		// out.
		Mission2Manager.deathCounter = 1;
		string heard = Heard(() => { for (int i = 0; i < 60; i++) Frame(1, timer, manager, complete); });
		Assert.True(timer.gameOverCanvas.activeSelf);
		Assert.False(timer.gamePlayCanvas.activeSelf);
		Assert.False(complete.gameCompleteCavas.activeSelf);
		Assert.False(timer.controll.enabled);
		Assert.Equal("50 |50", timer.progressText.text);
		// Frames go on after the game over, but the ad and the Over sound come once each.
		Assert.Equal(1, Count(heard, "Ad call"));
		Assert.Equal(1, Count(heard, "plays Over"));
	}

	[Fact]
	public void LoadingLoadsTheChosenLevelTwoSecondsAfterItStarts()
	{
		Loading.levelName = 2;
		float start = Time.time;
		// The stub's SendMessage runs Loading's Start coroutine at once and adds its two-second
		// wait to Time.time, which the next assert checks.
		Assert.Equal("LoadLevelAsync 2", Heard(() => Send("Start", Make<Loading>())).Trim());
		Assert.Equal(start + 2, Time.time);
	}

	static (Mission3GameOver, Mission3Manager, Mission3Complete) Mission3()
	{
		VCThirdPersonController controller = MissionScene();
		Mission3GameOver timer = GameOver<Mission3GameOver>(300);
		timer.controll = controller;
		timer.ratTagStatus = Make<Text>();
		Mission3Manager manager = Make<Mission3Manager>();
		manager.timer = timer;
		manager.progress = Make<EnergyBar>();
		manager.progressText = Make<Text>();
		Mission3Complete complete = Make<Mission3Complete>();
		complete.timer = timer;
		complete.controll = controller;
		complete.gameCompleteCavas = Panel("Complete", false);
		complete.gamePlayCanvas = timer.gamePlayCanvas;
		Send("Start", timer, manager, complete);
		return (timer, manager, complete);
	}

	[Fact]
	public void Mission3ChangesTheForbiddenColourStoresAchievementsAndCompletesAtTwentyKills()
	{
		(Mission3GameOver timer, Mission3Manager manager, Mission3Complete complete) = Mission3();
		foreach (string key in new[] { "Achivement7", "Achivement8", "Achivement9", "Mission3" }) PlayerPrefs.SetString(key, "");
		TriggerCallMan.helpMe = false;
		// The rat count later reported to the leaderboard.
		GameManagerMy.leaderboardRatDeath = 20;
		// The four colour names the status text may show, each with the colour it must be drawn
		// in; brown is full red and half green.
		var colours = new System.Collections.Generic.Dictionary<string, Color> {
			["Gray"] = Color.gray, ["Brown"] = new Color(1, 128 / 255f, 0), ["White"] = Color.white, ["Black"] = Color.black };
		for (int i = 0; i < 30; i++)
		{
			Frame(1, timer, manager, complete);
			Assert.Equal(colours[timer.ratTagStatus.text], timer.ratTagStatus.color);
		}
		Assert.Equal("30 | 300", timer.progressText.text);
		// Rat counters by colour, set before the completing frame, which stores Achivement7 to 9
		// as asserted.
		Mission3GameOver.blackratCounter = 2;
		Mission3GameOver.whiteratCounter = 3;
		Mission3GameOver.grayratCounter = 4;
		Mission3Manager.deathCounter = 20;
		// Completion comes on the thirty-first frame: no Over sound, the timer stopped and helpMe
		// set.
		string heard = Heard(() => Frame(1, timer, manager, complete));
		Assert.Equal("truetruetrue", PlayerPrefs.GetString("Achivement7") + PlayerPrefs.GetString("Achivement8") + PlayerPrefs.GetString("Achivement9"));
		Assert.DoesNotContain("plays Over", heard);
		Assert.True(complete.gameCompleteCavas.activeSelf);
		Assert.False(timer.gameOverCanvas.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("Mission3"));
		Assert.True(timer.timeStop);
		Assert.True(TriggerCallMan.helpMe);

		// The score is reported on the first completing frame only.
		GameManagerMy.leaderboardRatDeath = 21;
		Frame(1, timer, manager, complete);
		string board = Heard(LeaderboardManager.ShowLeaderboard);
		Assert.Contains("com.melreto.number.rat: 20", board);
	}

	[Fact]
	public void Mission3EndsOnTheForbiddenColourOrAtThreeHundredSeconds()
	{
		(Mission3GameOver timer, Mission3Manager manager, Mission3Complete complete) = Mission3();
		for (int i = 0; i < 2; i++) Frame(1, timer, manager, complete);
		// Making the current colour the forbidden one ends the run within the next two frames,
		// with a single Over sound.
		Mission3GameOver.tagCheck = timer.ratTagStatus.text;
		string heard = Heard(() => { Frame(1, timer, manager, complete); Frame(1, timer, manager, complete); });
		Assert.True(timer.gameOverCanvas.activeSelf);
		Assert.False(timer.controll.enabled);
		Assert.Equal(1, Count(heard, "plays Over"));

		(timer, manager, complete) = Mission3();
		// One kill short: three hundred one-second frames end no run, the three hundred and first
		// shows game over, and the text stays at "300 | 300".
		Mission3Manager.deathCounter = 19;
		for (int i = 0; i < 300; i++) Frame(1, timer, manager, complete);
		Assert.False(timer.gameOverCanvas.activeSelf);
		Frame(1, timer, manager, complete);
		Assert.True(timer.gameOverCanvas.activeSelf);
		Assert.Equal("300 | 300", timer.progressText.text);
	}

	static (Mission4GameOver, Mission4Manager, Mission4Complete) Mission4()
	{
		VCThirdPersonController controller = MissionScene();
		Mission4GameOver timer = GameOver<Mission4GameOver>();
		timer.controll = controller;
		Mission4Manager manager = Make<Mission4Manager>();
		manager.timer = timer;
		Mission4Complete complete = Make<Mission4Complete>();
		complete.timer = timer;
		complete.controll = controller;
		complete.gameCompleteCavas = Panel("Complete", false);
		complete.gamePlayCanvas = timer.gamePlayCanvas;
		// These statics carry over from other tests and are reset before Start.
		CameraClass.isLevelComplet = false;
		Mission4Complete.mission4LastLevelstaticCheck = false;
		PlayerPrefs.SetString("Achivement10", "");
		Send("Start", timer, manager, complete);
		return (timer, manager, complete);
	}

	[Fact]
	public void Mission4CompletesInTimeAndEarnsTheQuickAchievement()
	{
		(Mission4GameOver timer, Mission4Manager manager, Mission4Complete complete) = Mission4();
		for (int i = 0; i < 50; i++) Frame(1, timer, manager, complete);
		Assert.Equal("50 | 300", timer.progressText.text);
		// Marked complete after 50 seconds; the two frames that follow store Achivement10 and log
		// one ad call.
		CameraClass.isLevelComplet = true;
		Mission4Complete.isComplete = true;
		string heard = Heard(() => { Frame(1, timer, manager, complete); Frame(1, timer, manager, complete); });
		Assert.Equal("true", PlayerPrefs.GetString("Achivement10"));
		Assert.True(complete.gameCompleteCavas.activeSelf);
		Assert.False(complete.gamePlayCanvas.activeSelf);
		Assert.True(timer.timeStop);
		Assert.False(complete.controll.enabled);
		Assert.True(Mission4Complete.mission4LastLevelstaticCheck);
		Assert.Equal(1, Count(heard, "Ad call"));
		Assert.Contains("com.example.catdog.simulator", Heard(complete.RateUs));
		Assert.Contains("dev?id=", Heard(complete.MoreApps));
	}

	[Fact]
	public void Mission4EndsAtThreeHundredSecondsOrNoHealthAndLateCompletionEarnsNothing()
	{
		(Mission4GameOver timer, Mission4Manager manager, Mission4Complete complete) = Mission4();
		// Completion after 101 seconds earns no Achivement10; 199 more frames bring the clock past
		// 300 seconds and the game over, after which completing shows no complete panel.
		for (int i = 0; i < 101; i++) Frame(1, timer, manager, complete);
		CameraClass.isLevelComplet = true;
		Frame(1, timer, manager, complete);
		Assert.Equal("", PlayerPrefs.GetString("Achivement10"));
		for (int i = 0; i < 199; i++) Frame(1, timer, manager, complete);
		Assert.True(timer.gameOverCanvas.activeSelf);
		Mission4Complete.isComplete = true;
		Frame(1, timer, manager, complete);
		Assert.False(complete.gameCompleteCavas.activeSelf);

		(timer, manager, complete) = Mission4();
		// No health ends the run on the next frame.
		GameManagerMy.PlayerHealth = 0;
		Frame(1, timer, manager, complete);
		Assert.True(timer.gameOverCanvas.activeSelf);
	}

	[Fact]
	public void GameOverShowsAtNoHealthAndItsButtonsClearTheCounters()
	{
		VCThirdPersonController controller = MissionScene();
		GameOverManager1 over = GameOver<GameOverManager1>();
		over.controll = controller;
		// With full health a frame passes with no game over.
		Frame(1, over);
		Assert.False(over.gameOverCanvas.activeSelf);
		GameManagerMy.PlayerHealth = 0;
		string heard = Heard(() => { Frame(1, over); Frame(1, over); });
		Assert.True(over.gameOverCanvas.activeSelf);
		Assert.False(over.gamePlayCanvas.activeSelf);
		Assert.False(controller.enabled);
		Assert.Equal(1, Count(heard, "plays Over"));

		Application.loadedLevel = 4;
		foreach ((System.Action press, string level) in new (System.Action, string)[] { (over.Restart, "4"), (over.Menu, "0"), (over.AboutMission, "AboutMission") })
		{
			// Both counters are set to 3 before each press; every button is expected to zero them,
			// and Restart reloads loadedLevel 4.
			Mission1Manager.deathCounter = Mission2Manager.deathCounter = 3;
			Assert.Equal("LoadLevel " + level, Heard(press).Trim());
			Assert.Equal(0, Mission1Manager.deathCounter + Mission2Manager.deathCounter);
		}

		// The restarted scene starts with full health.
		MissionScene();
		over = GameOver<GameOverManager1>();
		Frame(1, over);
		Assert.False(over.gameOverCanvas.activeSelf);
	}
}
