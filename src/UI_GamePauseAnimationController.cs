/*
 * Plays the pause and unpause states on the wired Animator, switching it on before each Play;
 * Awake sets the static Instance that callers use.
 */
using UnityEngine;

public class UI_GamePauseAnimationController : MonoBehaviour
{
	public static UI_GamePauseAnimationController Instance;

	public Animator GamePauseAnimation;

	void Awake()
	{
		Instance = this;
	}

	public void PlayGamePauseAnimation()
	{
		GamePauseAnimation.enabled = true;
		GamePauseAnimation.Play ("GamePause");
	}

	public void PlayGameUnPauseAnimation()
	{
		GamePauseAnimation.enabled = true;
		GamePauseAnimation.Play ("GameUnPause");
	}
}
