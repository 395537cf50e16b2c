/*
 * Fetches the ad_config remote-config value from Firebase at most once per 12 hours and stores it
 * in PlayerPrefs. Init checks the saved timestamp, then builds a GameObject carrying this
 * component. InitSelf starts a 30-second timeout and resolves Firebase dependencies, after which
 * InitializeFirebase and FetchDataAsync request fresh data. FetchComplete reports the result
 * through HandleResult on a task thread, raising a flag that Update polls on the main thread to
 * save the config and destroy the object. The timeout destroys the object if no result arrives,
 * for example when the fetch stays pending.
 */
using UnityEngine;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Firebase.RemoteConfig;
using System.Collections.Generic;
using Firebase;
using CommonTool;
using System;
using AdSdkGroup;

namespace Firebase
{
    public class FirebaseRemoteManager : MonoBehaviour
    {
        /// <summary>
        /// Set by Awake, so it points at the most recently awakened instance; Init uses it to avoid
        /// creating a second object.
        /// </summary>
        private static FirebaseRemoteManager mSingleton;

        public static FirebaseRemoteManager Singleton
        {
            get
            {
                return mSingleton;
            }
        }

        protected bool isFirebaseInitialized;

        //总函数回调
        private System.Action<string> resultAction;
        /// <summary>
        /// LeanTween id of the timeout call, kept so that InitSelf and Update can cancel it.
        /// </summary>
        private int timer;
        private string remoteConfig;
        /// <summary>
        /// Written by HandleResult on a task continuation and read by Update on the main thread; it
        /// signals that remoteConfig is ready to save.
        /// </summary>
        private bool isRemoteConfigFinish;

        private void Awake()
        {
            mSingleton = this;
        }

        public static void Init(Action<string> fetchResult = null)
        {
            //判断是否需要更新
            if (!CheckIsNeedUpdate())
            {
                return;
            }

             // If an instance already exists, nothing is created and this fetchResult is never
             // registered.
             if(mSingleton == null)
            {
                var go = new GameObject();
                // AddComponent runs Awake, which already assigns mSingleton; this assignment
                // stores the same component.
                mSingleton = go.AddComponent<FirebaseRemoteManager>();
                go.name = "FirebaseRemoteManager";
                mSingleton.InitSelf(fetchResult);
            }
        }

        private void InitSelf(Action<string> fetchResult = null)
        {
            // Clears any timeout left from an earlier call before starting a new one.
            LeanTween.cancel(timer);
            // If no fetch result arrives within 30 s, the object destroys itself. Update cancels
            // this timer.
            timer = LeanTween.delayedCall(30, OnTimeout).id;
            resultAction = fetchResult;
             FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task =>
                    {
                        // Runs on a task continuation. The fetch proceeds only when the status is
                        // Available; otherwise no result callback fires and the timeout later
                        // destroys the object.
                        dependencyStatus = task.Result;
                        if (dependencyStatus == Firebase.DependencyStatus.Available)
                        {
                            InitializeFirebase();
                        }
                        else
                        {
                            Debug.LogError(
                              "Could not resolve all Firebase dependencies: " + dependencyStatus);
                        }
                    });
           
        }

        private DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

        public static bool CheckIsNeedUpdate()
        {
            // A missing key yields 0, so the first run always counts as due.
            var lastTime = long.Parse(PlayerPrefs.GetString("RemoteConfigTime", "0"));
            var nowTime = DateTime.Now.Ticks;

            // 43200 seconds is 12 hours. A save made 13 hours ago gives about 46800, so a fetch is
            // due; one made 11 hours ago gives 39600, and Init returns early.
            return System.TimeSpan.FromTicks(nowTime - lastTime).TotalSeconds > 43200;
        }

        private void OnTimeout()
        {
            Destroy();
        }

        private void InitializeFirebase()
        {
            System.Collections.Generic.Dictionary<string, object> defaults =
              new System.Collections.Generic.Dictionary<string, object>();

            // These are the values that are used if we haven't fetched data from the
            // server
            // yet, or if we ask for values that the server doesn't have:

            Firebase.RemoteConfig.FirebaseRemoteConfig.SetDefaults(defaults);
            Debug.Log("RemoteConfig configured and ready!");
            isFirebaseInitialized = true;
            FetchDataAsync();
        }

        public void DisplayAllKeys()
        {
            Debug.Log("Current Keys:");
            IEnumerable<string> keys = Firebase.RemoteConfig.FirebaseRemoteConfig.Keys;
            foreach (string key in keys)
            {
                Debug.Log("    " + key);
            }

            Debug.Log("GetKeysByPrefix(\"config_test_s\"):");
            IEnumerable<string> subset =
                Firebase.RemoteConfig.FirebaseRemoteConfig.GetKeysByPrefix("config_test_s");
            foreach (string key in subset)
            {
                Debug.Log("    " + key);
            }
        }

        // Start an asynchronous fetch.
        public System.Threading.Tasks.Task FetchDataAsync()
        {
            Debug.Log("Fetching data...");
            isRemoteConfigFinish = false;
            remoteConfig = null;

            // A cache expiration of zero asks the server for fresh values instead of accepting
            // cached ones.
            return Firebase.RemoteConfig.FirebaseRemoteConfig.FetchAsync(
                System.TimeSpan.Zero).ContinueWith(FetchComplete);
        }

        private void FetchComplete(System.Threading.Tasks.Task fetchTask)
        {

            if (fetchTask.IsCanceled)
            {
                Debug.Log("Fetch canceled.");
            }
            else if (fetchTask.IsFaulted)
            {
                Debug.Log("Fetch encountered an error.");
            }
            else if (fetchTask.IsCompleted)
            {
                Debug.Log("Fetch completed successfully!");
            }

            // The outcome is taken from Info.LastFetchStatus rather than from the task state,
            // which above is only logged.
            var info = Firebase.RemoteConfig.FirebaseRemoteConfig.Info;
            switch (info.LastFetchStatus)
            {
                case Firebase.RemoteConfig.LastFetchStatus.Success:
                    // Activation comes before GetValue so that the read returns the just-fetched
                    // value rather than the previously active one.
                    Firebase.RemoteConfig.FirebaseRemoteConfig.ActivateFetched();
                    Debug.Log(System.String.Format("Remote data loaded and ready (last fetch time {0}).",
                                                   info.FetchTime));
                    remoteConfig = Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("ad_config", null).StringValue; 
                    Debug.LogError("fetch Data:" + remoteConfig);
                    HandleResult(remoteConfig);
                    break;
                case Firebase.RemoteConfig.LastFetchStatus.Failure:
                    // A failed fetch still completes the cycle with a null config, so SaveConfig
                    // stores nothing and the timestamp is not updated, leaving the next Init due
                    // to fetch again.
                    HandleResult();
                    switch (info.LastFetchFailureReason)
                    {
                        case Firebase.RemoteConfig.FetchFailureReason.Error:
                            Debug.Log("Fetch failed for unknown reason");
                            break;
                        case Firebase.RemoteConfig.FetchFailureReason.Throttled:
                            Debug.Log("Fetch throttled until " + info.ThrottledEndTime);
                            break;
                    }
                    break;
                // Pending calls no HandleResult, leaving the 30-second timeout to end the object.
                case Firebase.RemoteConfig.LastFetchStatus.Pending:
                    Debug.Log("Latest Fetch call still pending.");
                    break;
            }
        }

        public void DisplayData()
        {
            Debug.Log("Current Data:");
            Debug.Log("ad_config_test: " + Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("ad_config_test", null).StringValue);
            Debug.Log("ad_config: " + Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("ad_config", null).StringValue);
        }

        public void Update()
        {
            if (isRemoteConfigFinish)
            {
                isRemoteConfigFinish = false;
                LeanTween.cancel(timer);

                // Fetch callbacks arrive through ContinueWith, off Unity's main thread, so cancelling
                // the timer, saving to PlayerPrefs and destroying the object wait until here, where
                // Unity APIs may be called.
                SaveConfig(remoteConfig);

                Destroy();
            }
        }

        public void Destroy()
        {
            // The default FirebaseApp is disposed before the GameObject is destroyed.
            // Destroy(gameObject) resolves to Unity's static Object.Destroy, not to this method.
            if (FirebaseApp.DefaultInstance != null)
            {
                FirebaseApp.DefaultInstance.Dispose();
            }
            Destroy(gameObject);
        }

        /// <summary>
        /// 保存广告配置信息
        /// </summary>
        /// <param name="config">广告配置json字符串</param>
        private void SaveConfig(string config= null)
        {
            if (!string.IsNullOrEmpty(config))
            {
                ADSDkListConfig adSdkConfig = null;
                // The fetched text is treated as a JSON array and wrapped as a list field so
                // JsonUtility can deserialize it into ADSDkListConfig: [{...},{...}] becomes
                // {"list":[{...},{...}]}.
                string _config = string.Format("{{\"list\":{0}}}", config);
                try
                {
                    adSdkConfig = UnityEngine.JsonUtility.FromJson<AdSdkGroup.ADSDkListConfig>(_config);
                }
                catch (Exception e)
                {
                    Log.err("parse json config error:" + e);
                }


                // The timestamp and raw config are stored only when parsing succeeded, so
                // malformed JSON leaves the next Init due to fetch again.
                if (adSdkConfig != null)
                {

                    //记录当前时间
                    PlayerPrefs.SetString("RemoteConfigTime", System.DateTime.Now.Ticks.ToString());

                    //保存配置
                    PlayerPrefs.SetString("Ad_Config", config);

                }
            }


        }


        private void HandleResult(string config = null)
        {
            // The flag is set before resultAction is invoked, and that callback runs on the same
            // task thread as FetchComplete.
            isRemoteConfigFinish = true;
            if (resultAction != null)
            {
                resultAction(config);
            }
        }
    }
}
