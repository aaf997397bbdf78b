using UnityEngine;
using SDK.Api;

public class Splash : MonoBehaviour {

    /// <summary>
    /// Static, so it outlives this scene, which LoadLevel below unloads.
    /// </summary>
    private static SDKControl sdk;


    // Use this for initialization
    void Start() {
        sdk = new SDK.Api.SDKControl();
        sdk.startSDK("YOUR_APP_ID");
        Application.LoadLevel("menu");
    }

    // Update is called once per frame
    void Update() {

    }
}
