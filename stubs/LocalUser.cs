// Stand-in for Social.localUser: the sign-in always succeeds.
namespace UnityEngine;

public class LocalUser
{
	public bool authenticated;

	public void Authenticate(Action<bool> callback)
	{
		authenticated = true;
		callback(true);
	}
}
