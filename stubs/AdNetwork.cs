// Stand-in for the ad network: the interstitial client that SDKClientFactory hands out.
using System;
using SDK.Common;

public class AdNetwork : IntertitialAdClient
{
	public static string appId;
	IAdListener given, listener;
	bool loaded;

	public AdNetwork(IAdListener listener) => given = listener;

	public static void start(string id) => Console.WriteLine("ad network started with " + (appId = id));

	public void setAdListener() => listener = given;

	public void loadAds(string param)
	{
		if (loaded = appId != null)
			listener?.onLoaded(param);
		else
			listener?.onError(param);
	}

	public void loadAndShowAds(string param)
	{
		loadAds(param);
		showAds(param);
	}

	public void showAds(string param)
	{
		if (!loaded)
		{
			listener?.onError(param);
			return;
		}
		loaded = false;
		Console.WriteLine("advert " + param);
		listener?.onDismissed(param);
	}

	public void showTest(string param) => Console.WriteLine("test advert " + param);
}
