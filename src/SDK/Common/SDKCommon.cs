/*
 * Defines the listener callbacks, the data ad events carry and the interstitial client's calls;
 * the factory builds a new AdNetwork around the given listener on each call.
 */
using System;

namespace SDK.Common
{
	public interface IAdListener
	{
		void onLoaded(string param);
		void onError(string param);
		void onDismissed(string param);
	}

	public class AdListenerEventAgr : EventArgs
	{
		public string adsType, param, error;
	}

	public interface IntertitialAdClient
	{
		void setAdListener();
		void loadAds(string param);
		void loadAndShowAds(string param);
		void showAds(string param);
		void showTest(string param);
	}

	public class SDKClientFactory
	{
		public static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			return new AdNetwork(listener);
		}
	}
}
