// Stand-in for UnityEngine.AudioSource: says what it plays.
namespace UnityEngine;

public class AudioSource : Behaviour
{
	public void Play() => Console.WriteLine("sound: " + gameObject.name);
}
