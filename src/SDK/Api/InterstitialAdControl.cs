/*
 * Wraps an interstitial ad client from SDKClientFactory: load and show calls are forwarded to it,
 * and its callbacks become C# events. The constructor hands this object to the factory as the
 * listener, so callbacks arrive through the explicit IAdListener methods, and each one wraps its
 * string in an AdListenerEventAgr with empty adsType and error.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Api
{
	public class InterstitialAdControl : IAdListener
	{
		IntertitialAdClient client;
		/// <summary>
		/// The empty default delegates let the callbacks raise these events with no subscribers and
		/// no null check.
		/// </summary>
		public event EventHandler<AdListenerEventAgr> AdLoaded = delegate { };
		public event EventHandler<AdListenerEventAgr> AdError = delegate {};
		public event EventHandler<AdListenerEventAgr> AdDismissed = delegate {};
		
		public InterstitialAdControl()
		{
			client = SDKClientFactory.GetIAdClient(this);
		}
		
		void IAdListener.onLoaded (string param1)
		{
			AdListenerEventAgr args = new AdListenerEventAgr();
			args.adsType = string.Empty;
			args.param = param1;
			args.error = string.Empty;
			AdLoaded(this, args);
			
		}
		
		/// <summary>
		/// The callback string goes into param, so subscribers reading error get an empty string.
		/// </summary>
		void IAdListener.onError(string param1)
		{
			AdListenerEventAgr args = new AdListenerEventAgr();
			args.adsType = string.Empty;
			args.param = param1;
			args.error = string.Empty;
			AdError(this, args);
		}
		

		void IAdListener.onDismissed(string param1)
		{
			AdListenerEventAgr args = new AdListenerEventAgr();
			args.adsType = string.Empty;
			args.param = param1;
			args.error = string.Empty;
			AdDismissed(this, args);
		}
	

		public void setAdListener()
		{
			client.setAdListener();
		}
		
		public void loadAds(string param)
		{
			client.loadAds(param);
		}
		
		public void loadAndShowAds(string param)
		{
			client.loadAndShowAds(param);
		}
		
		public void showAds(string param)
		{
			client.showAds(param);
		}
		public void showTest(string str){
			client.showTest(str);
		}

	}
}
