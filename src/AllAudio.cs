using UnityEngine;

/// <summary>
/// The hit clips, on the scene's "AllAudio" object; exx plays one at random.
/// </summary>
public class AllAudio : MonoBehaviour {
	public AudioClip[] hitAudio;
}
