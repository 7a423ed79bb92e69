// Stand-in for the AdMob interstitial wrapper: no ad network here, so no interstitial is ever loaded.
public class GoogleMobileAdsWrapper
{
	static GoogleMobileAdsWrapper instance;

	public bool IsInterstisialsAdReady => false;

	public static GoogleMobileAdsWrapper getInstance() => instance ??= new GoogleMobileAdsWrapper();

	public void ShowInterstitial()
	{
	}
}
