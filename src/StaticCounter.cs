using UnityEngine;

/// <summary>
/// Fruit eaten in the current session, counted by FoodCounter.
/// </summary>
public class StaticCounter : MonoBehaviour {
	public static int AppleCount;
	public static int BannaCount;
}
