/*
 * Static pass-throughs to Unity's Social API. Sign-in chains into loading achievements, and their
 * count is only logged. The report and show methods forward their arguments and ignore the success
 * result.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class LeaderboardManager : MonoBehaviour {
	
	
	
    /// <summary>
    /// Signs in through the engine's social API, then loads the achievements.
    /// </summary>
    public static void AuthenticateToGameCenter()
    {
        // Achievements load only when sign-in succeeds, and a failed sign-in is neither logged nor
        // retried.
        Social.localUser.Authenticate(success => { if (success) Social.LoadAchievements(ProcessLoadedAchievements); });
    }


    public static void ProcessLoadedAchievements(IAchievement[] achievements)
    {
        // handle when no achievements are returned
        if(achievements.Length == 0){
            Debug.Log("Error: no achievements found");
        }
        else
        {
            Debug.Log("Got " + achievements.Length + " achievements");
        }
        
    }

    
	public static void ReportAchievement(string achievementId, double progress){
        // Progress is passed on as given, and the success flag is discarded.
        Social.ReportProgress(achievementId, progress, success => { });
			    
    }
    
    
    public static void ReportScore(long score, string leaderboardID){
        Social.ReportScore(score, leaderboardID, success => { });
    }

    
	public static void ShowLeaderboard(){
        Social.ShowLeaderboardUI();
    }
	public static void ShowAchivments(){
        Social.ShowAchievementsUI();
    }
	
}
