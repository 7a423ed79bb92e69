/*
 * Plays the slide-in and slide-out states on the wired Animator, switching it on before each Play
 * so that a disabled Animator still runs; Awake publishes Instance.
 */
using UnityEngine;

public class UI_GameOverAnimationController : MonoBehaviour
{
	public static UI_GameOverAnimationController Instance;

	public Animator GameOverAnimation;

	void Awake()
	{
		Instance = this;
	}

	public void PlayGameOverSlideInAnimation()
	{
		GameOverAnimation.enabled = true;
		GameOverAnimation.Play ("GameOverSlideIn");
	}

	public void PlayGameOverSlideOutAnimation()
	{
		GameOverAnimation.enabled = true;
		GameOverAnimation.Play ("GameOverSlideOut");
	}
}
