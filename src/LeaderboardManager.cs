using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class LeaderboardManager : MonoBehaviour {
	
	public LeaderboardManager(){

	}
	
	
    /// <summary>
    /// Empty hook, like the report and show methods below; calling them has no effect.
    /// </summary>
    public static void AuthenticateToGameCenter()
    {
        
    }


    /// <summary>
    /// Only logs the count; a null array would throw on Length.
    /// </summary>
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
        
			    
    }
    
    
    public static void ReportScore(long score, string leaderboardID){
       
    }

    
	public static void ShowLeaderboard(){
       
    }
	public static void ShowAchivments(){
      
    }
	
}
