/*
 * A static chosen-challenge index; the tests set 2 to get "Challenge 3".
 */
using UnityEngine;

public class SelectionMission : MonoBehaviour {
	public static int mission;
}
