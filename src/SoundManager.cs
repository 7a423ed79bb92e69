/*
 * Plays the wired button click AudioSource; Awake publishes this component as Instance.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public AudioSource ButtonClickAudio;

	void Awake()
	{
		Instance = this;
	}

	public void PlayButtonClickAudio()
	{
		ButtonClickAudio.Play();
	}
}
