/*
 * Draws a debug panel of buttons that exercise game services: clearing saved prefs, showing an
 * interstitial ad, logging in and out, requesting user info, and fetching a server list before
 * entering the update flow. Start registers the download window and initialises Firebase remote
 * config before the ad manager is set up.
 */
using UnityEngine;
using UnityEngine.UI;
using CommonTool;
using AdSdkGroup;
using Firebase;

internal class GameTest : Facebook.Unity.Example.ConsoleBase
{
	public Button btn;
	private static GameTest instance;
	public static GameTest Singleton { get { return instance; } }
	public GameObject obj;
	public string text;
	public string subscriptionText;
	public string serverListUrl; // the server list's address, set in the scene
	// Start is called before the first frame update
	void Start()
	{
		UIManager.Singleton.RegisterWindow (WinResConfig.downloadWindow.name, msg => Log.log ("DownloadWindow:" + (DONWLOAD_EVENT)msg));
		FirebaseRemoteManager.Init ();
		AdSdkManager.Singleton.InitWithRemoteConfig();
	}
	void Test(object obj){
		Log.err ("test:"+obj);
	}
	public void Play(){
		if (obj != null) {
		}
	}
	public void OnGUI(){
		if (Button ("del")) {
			// Erases every saved PlayerPrefs key of the app.
			PlayerPrefs.DeleteAll ();
		}
		if (Button ("test")) {
			AdSdkManager.Singleton.LoadToShowAd ("result_interstitial", 5.0f);
		}
		if (Button ("login")) {
			LoginManager.Singleton.InitAndLogin (LoginSdkId.fb, onLoginCmp);
		}
		if (Button ("userinfo")) {
			LoginManager.Singleton.ReqUserInfo (UserInfoEnum.userName, OnUserInfoCmp);
			LoginManager.Singleton.ReqUserInfo (UserInfoEnum.userEmail, OnUserInfoCmp);
		}
		if (Button ("logout")) {
			LoginManager.Singleton.LogOut (null);
		}
		if (Button ("update")) {
			// The port passed is parsed from the same URL. On success the body is loaded into
			// ServerList before AppUpdate.Enter runs. Failures only log the code and body.
			HttpHelper.Get (serverListUrl, new System.Uri (serverListUrl).Port, 10, (code, text) => {
				ServerList.Singleton.Load (text);
				AppUpdate.Singleton.Enter ();
			}, (code, text) => Log.err ("server list:" + code + " " + text));
		}
	}

    public void onLoginCmp(AdSdkGroup.LoginState state, string userId, string token)
    {
		Debug.LogError("userId:"+userId);
		// Logs *** when a token is present and an empty string otherwise.
		Debug.LogError("token:"+(string.IsNullOrEmpty(token) ? "" : "***"));
    }

    public void OnUserInfoCmp(AdSdkGroup.UserInfoEnum key, object value)
    {
        Log.err("OnUserInfoCmp:key:"+key+" value:"+value);
    }
}
