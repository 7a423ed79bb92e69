// Stand-in for UnityEngine.MonoBehaviour: coroutines and Invoke in scaled time.
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	/// <summary>
	/// Unlike Unity, this starts even on an inactive GameObject.
	/// </summary>
	public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(this, routine, false);

	public void StopAllCoroutines() => Engine.Stop(r => r.owner == this && !r.invoke);

	public void Invoke(string methodName, float time) => new Coroutine(this, Call(methodName, time), true);

	public void CancelInvoke() => Engine.Stop(r => r.owner == this && r.invoke);

	IEnumerator Call(string methodName, float time)
	{
		yield return new WaitForSeconds(time);
		Engine.Send(this, methodName);
	}
}
