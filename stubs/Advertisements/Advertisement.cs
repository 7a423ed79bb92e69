// Stand-in for the Unity Ads API: no video plays here, and each one reports finished.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
	public static void Show(string placementId, ShowOptions options)
	{
		Console.WriteLine("video ad: " + placementId);
		options.resultCallback(ShowResult.Finished);
	}
}
