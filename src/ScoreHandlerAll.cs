using UnityEngine;

public class ScoreHandlerAll : MonoBehaviour {
	public static int localScore;

	/// <summary>
	/// Adds to the total score kept in PlayerPrefs across sessions.
	/// </summary>
	public static void TotalScorePrefs(int score){
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + score);
		PlayerPrefs.Save ();
	}
}
