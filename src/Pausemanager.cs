/*
 * A static pause flag, which the menu tests expect Start to clear.
 */
using UnityEngine;

public class Pausemanager : MonoBehaviour {
	public static bool isPause;
}
