/*
 * Starts the ad network with the given application id.
 */
namespace SDK.Api
{
	public class SDKControl
	{
		public void startSDK(string appId)
		{
			AdNetwork.start(appId);
		}
	}
}
