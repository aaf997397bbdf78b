/*
 * Starts the SDK once per process through static fields, quits the app on Escape, and loads the
 * "game" scene when gamePlayOnclick is called.
 */
using UnityEngine;
using SDK.Api;
public class DemoScript : MonoBehaviour {
	private static int countPlay = 0;
	private static SDKControl sdkControl = null;


	// Use this for initialization
	void Start () {
		// Static fields outlive scene reloads, so later instances skip starting the SDK again.
		if (countPlay == 0) {
            sdkControl = new SDKControl();
            sdkControl.startSDK("YOUR_APP_ID");
            countPlay++;
        }
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();		
		}
	}

		public void gamePlayOnclick(){
			Application.LoadLevel("game");
		}
}
