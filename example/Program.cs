// Plays the engine's part for two scenes, the main menu and Mission 1: makes their objects with the
// real scripts and their fields set as the scenes set them, sends Awake, Start and Update through
// the stand-in, presses a few buttons and prints what the scripts did. The stand-ins print the
// sounds, sign-in, pages and levels asked for on their own.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static GameObject Panel(string name, bool active)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(active);
		return panel;
	}

	static void Show(string what, GameObject panel) { Console.WriteLine(what + " panel shown: " + panel.activeSelf); }

	static void Main()
	{
		Console.WriteLine("== Main menu opens");
		// AddComponent sends no Awake here, so every field the scripts read is filled in first,
		// and Awake and Start are sent by hand below in the engine's order.
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.privacyCanvas = Panel("Privacy", true);
		menu.menuCanvas = Panel("MenuPanel", false);
		menu.socialCanvas = Panel("Social", false);
		menu.clip = new AudioClip { name = "Click" };
		menu.addObj = new Sprite[10];
		// Ten promo sprites named Cat1 to Cat10; after Start each promo image is printed with one
		// of these names.
		for (int i = 0; i < 10; i++) menu.addObj[i] = new Sprite { name = "Cat" + (i + 1) };
		// Made before Start, which the menu tests expect to give each image a sprite from addObj;
		// the print after Start reads those sprites.
		Image add1 = new GameObject("Add1").AddComponent<Image>();
		Image add2 = new GameObject("Add2").AddComponent<Image>();
		// A stored "False" is kept by Awake and turns the listener volume to 0, as the menu tests
		// check.
		PlayerPrefs.SetString("MusicOn", "False");
		menu.gameObject.SendMessage("Awake");
		menu.gameObject.SendMessage("Start");
		Show("Privacy", menu.privacyCanvas);
		Show("Menu", menu.menuCanvas);
		Console.WriteLine("MusicOn " + PlayerPrefs.GetString("MusicOn") + ", SoundOn " + PlayerPrefs.GetString("SoundOn") + ", listener volume " + AudioListener.volume);
		Console.WriteLine("Promo images: " + add1.sprite.name + ", " + add2.sprite.name);

		Console.WriteLine("== Privacy notice accepted");
		menu.privacyDoneBtn();
		Show("Privacy", menu.privacyCanvas);
		Show("Menu", menu.menuCanvas);

		Console.WriteLine("== Social button, twice");
		// Pressed twice to show the panel toggling: shown after the first press, hidden after the
		// second.
		menu.Socialbtn();
		Show("Social", menu.socialCanvas);
		menu.Socialbtn();
		Show("Social", menu.socialCanvas);
		Console.WriteLine("== Promo image Add1 clicked");
		menu.btnClickSound();
		menu.AddCall(add1.gameObject);
		Console.WriteLine("Add1 now shows " + add1.sprite.name);
		Console.WriteLine("== Challenge selection");
		menu.SelectionBtn();

		Console.WriteLine("== Mission 1");
		Mission1Manager manager = new GameObject("Mission1Manager").AddComponent<Mission1Manager>();
		manager.progress = new GameObject("ProgressBar").AddComponent<EnergyBar>();
		manager.progressText = new GameObject("ProgressText").AddComponent<Text>();
		Mission1Complete complete = new GameObject("Mission1Complete").AddComponent<Mission1Complete>();
		complete.progress = manager.progress;
		complete.controll = new GameObject("Player").AddComponent<VCThirdPersonController>();
		complete.gameCompleteCavas = Panel("CompletePanel", false);
		complete.gamePlayCanvas = Panel("PlayPanel", true);
		manager.gameObject.SendMessage("Start");
		complete.gameObject.SendMessage("Start");
		// No engine clock runs, so each pass adds one kill, moves Time by a one-second frame and
		// sends Update to the manager before the completion script; kill 20 is the one the mission
		// tests expect to complete Mission 1.
		for (int kills = 1; kills <= 20; kills++)
		{
			Mission1Manager.deathCounter = kills;
			Time.deltaTime = 1;
			Time.time += 1;
			manager.gameObject.SendMessage("Update");
			complete.gameObject.SendMessage("Update");
			// Prints every fifth kill, four lines in all.
			if (kills % 5 == 0) Console.WriteLine("Kills " + manager.progressText.text + ", bar " + manager.progress.valueCurrent);
		}
		// All three are stored by the nineteenth kill in the mission tests.
		for (int i = 1; i <= 3; i++) Console.WriteLine("Achivement" + i + ": " + PlayerPrefs.GetString("Achivement" + i));
		Show("Complete", complete.gameCompleteCavas);
		Show("Play", complete.gamePlayCanvas);
		// After completion the tests expect Mission1 "true", the player controller off and helpMe
		// true.
		Console.WriteLine("Mission1: " + PlayerPrefs.GetString("Mission1") + ", controller enabled: " + complete.controll.enabled + ", helpMe: " + TriggerCallMan.helpMe);
		// Next asks for the Mission2 level, which is said on the console.
		complete.Next();
	}
}
