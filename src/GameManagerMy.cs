using UnityEngine;

/// <summary>
/// The player's health and hunger, read by the game-over checks, and the rat kills reported to the
/// leaderboard.
/// </summary>
public class GameManagerMy : MonoBehaviour {
	public static int PlayerHealth=1000;
	public static int PlayerHunger=1000;
	public static int leaderboardRatDeath;

	void Awake () {
		// Statics outlive the previous scene, so a restart after a death starts full again.
		PlayerHealth=1000;
		PlayerHunger=1000;
	}
}
