// Stand-in for the ad SDK's banner: shows no ads, prints that it would start them.
public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string siteId, float refreshInterval)
	{
		System.Console.WriteLine("ad banner: initialised, refresh every " + refreshInterval + " s");
	}
}
