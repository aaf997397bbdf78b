/*
 * Plays named clips through the most recently awakened instance, once for each clip whose name
 * matches, so one must have woken first.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	static SoundManager instance;
	public AudioSource audioSource;
	public AudioClip[] clips;

	void Awake()
	{
		instance = this;
	}
	public static void PlaySound(string name)
	{
		foreach (AudioClip clip in instance.clips)
			if (clip.name == name)
				instance.audioSource.PlayOneShot(clip);
	}
}
