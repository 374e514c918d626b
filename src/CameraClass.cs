/*
 * A static level-complete flag, which the Mission 4 tests set directly.
 */
using UnityEngine;

public class CameraClass : MonoBehaviour {
	public static bool isLevelComplet;
}
