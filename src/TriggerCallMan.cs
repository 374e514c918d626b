/*
 * A static flag, which the mission tests expect completion to set true.
 */
using UnityEngine;

public class TriggerCallMan : MonoBehaviour {
	public static bool helpMe;
}
