// Stand-in for UnityEngine.Animator: keeps the name of the state it plays.
namespace UnityEngine;

public class Animator : Behaviour
{
	public string state;

	public void Play(string stateName) => state = stateName;
}
