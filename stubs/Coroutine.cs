// Stand-in for UnityEngine.Coroutine: runs to its first yield at once, then on later frames.
namespace UnityEngine;

public class Coroutine
{
	internal MonoBehaviour owner;
	internal bool invoke, done;
	IEnumerator routine;
	float wait;
	Coroutine waitOn;
	int frame;

	internal Coroutine(MonoBehaviour owner, IEnumerator routine, bool invoke)
	{
		this.owner = owner;
		this.routine = routine;
		this.invoke = invoke;
		Engine.routines.Add(this);
		Step();
	}

	internal void Tick()
	{
		if (frame == Engine.frame || waitOn != null && !waitOn.done)
			return;
		wait -= Time.deltaTime;
		if (wait <= 0.0001f)
			Step();
	}

	void Step()
	{
		frame = Engine.frame;
		if (!routine.MoveNext())
		{
			Stop();
			return;
		}
		waitOn = routine.Current as Coroutine;
		wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
	}

	internal void Stop()
	{
		done = true;
		Engine.routines.Remove(this);
	}
}
