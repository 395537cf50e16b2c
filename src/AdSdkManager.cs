/*
 * Coordinates ad networks and per-placement ad units through a static singleton set in Awake.
 * Awake reads the ad ID JSON and registers one controller per network, filtered by the input
 * field's text when one is assigned. InitWithRemoteConfig then takes a placement config from
 * PlayerPrefs or the bundled asset and calls Init. Init rebuilds the placement dictionary, creates
 * each unit's view controllers, marks the manager ready and fires the completion callback. Queries
 * and show requests look up a unit by placement name and forward to it, answering negatively or
 * reporting fail when the manager is disabled, not initialized or the name is unknown.
 */
using System;
using System.Collections.Generic;
using CommonTool;
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;

public class AdSdkManager : MonoBehaviour
{
	/// <summary>
	/// Set only by Init; LoadToShowAd reports fail until it is true.
	/// </summary>
	[HideInInspector]
	private bool isInit;

	/// <summary>
	/// When false, Awake skips registration, InitWithRemoteConfig returns early and every lookup
	/// reports nothing available.
	/// </summary>
	[HideInInspector]
	private bool IsEnableUse = true;

	/// <summary>
	/// Optional; when assigned, its text selects which networks InitAdGroup registers, by their
	/// enum numbers.
	/// </summary>
	public InputField field;

	public TextAsset adPlacementAsset;

	public TextAsset adIdConfigAsset;

	/// <summary>
	/// Assigned in Awake, so the last instance to wake replaces any earlier one.
	/// </summary>
	private static AdSdkManager mSingleton;
	public static AdSdkManager Singleton
	{
		get
		{
			return mSingleton;
		}
	}

	[HideInInspector]
	public AdSdkGroup.ADIdConfig idConfig;

	private int timer = 0;

	/// <summary>
	/// Stored by InitWithRemoteConfig and invoked at the end of every Init call.
	/// </summary>
	private Action initCmp;

	private void Awake()
	{
		mSingleton = this;

		if (IsEnableUse)
		{
			InitAdGroup();
		}
	}

	void Start()
	{

	}

	private bool isRemoteConfigFinish;

	private string remoteConfig;

	private string defaultConfig;
	public AdSdkGroup.ADSDkListConfig sdkListConfig;
	/// <summary>
	/// Filled by RegisterAdSdk with one controller per network type.
	/// </summary>
	public Dictionary<AdSDkTypeEnum, BaseAdSdkCtr> adGroup;
	/// <summary>
	/// Maps placement name to unit and is recreated empty on every Init.
	/// </summary>
	public Dictionary<string, AdUnitCtr> adUnitGroup;

	public void InitWithRemoteConfig(Action initCmp = null)
	{
		CommonTool.Log.err("AdSdkMgr is enabel:" + IsEnableUse);
		if (!IsEnableUse)
		{
			return;
		}
		this.initCmp = initCmp;

		// A config saved in PlayerPrefs under Ad_Config takes precedence over the bundled asset.
		defaultConfig = PlayerPrefs.GetString("Ad_Config");

		if (String.IsNullOrEmpty(defaultConfig) && this.adPlacementAsset != null)
		{
			defaultConfig = this.adPlacementAsset.text;
		}
		CommonTool.Log.err("defaultConfig" + defaultConfig);
		// Passing null makes InitSdkListConfig parse defaultConfig.
		Init(null);
	}

	public void HandleFetchRemoteDataTimeOut()
	{
		Init(null);
	}

	public void Init(AdSdkGroup.ADSDkListConfig config)
	{
		LeanTween.cancel(timer);
		// Recreated first so that placements from an earlier Init are dropped rather than added
		// twice.
		adUnitGroup = new Dictionary<string, AdUnitCtr>();
		CommonTool.Log.err("AdSdkMgr init");
		InitSdkListConfig(config);
		CreateSdkViewCtrs();
		// Set even when the config failed to parse; units are then absent and lookups return null.
		isInit = true;
		if (initCmp != null)
		{
			initCmp();
		}
	}

	/**
	 * 从json获取数据转换为实体
	 */
	public AdSdkGroup.ADSDkListConfig GetSdkConfigFromJson(string config)
	{
		AdSdkGroup.ADSDkListConfig sdkListConfig = null;
		// JsonUtility cannot parse a top-level array, so the bare array is wrapped as the list
		// field: [{...}] becomes {"list":[{...}]}.
		string listConfig = string.Format("{{\"list\":{0}}}", config);
		CommonTool.Log.err("begin parse json");
		try
		{
			if (!String.IsNullOrEmpty(config))
			{
				sdkListConfig = JsonUtility.FromJson<AdSdkGroup.ADSDkListConfig>(listConfig);
			}
		}
		catch (Exception ex)
		{
			CommonTool.Log.err("parse json config error:" + ex);
		}

		// Null when config is empty or parsing throws.
		return sdkListConfig;
	}

	public void InitAdIdConfig(string json)
	{
		try
		{
			idConfig = String.IsNullOrEmpty(json) ? null : JsonUtility.FromJson<AdSdkGroup.ADIdConfig>(json);
		}
		catch (Exception)
		{
		}

		// A swallowed parse failure also ends here, so InitAdGroup always reads fields from a
		// non-null object.
		if (idConfig == null)
		{
			idConfig = new AdSdkGroup.ADIdConfig();
		}
	}

	/**
	 * 初始化广告组
	 */
	public void InitSdkListConfig(AdSdkGroup.ADSDkListConfig sdkListConfig)
	{
		// An explicit config wins; null falls back to parsing defaultConfig.
		this.sdkListConfig = sdkListConfig == null ? GetSdkConfigFromJson(defaultConfig) : sdkListConfig;
		if (this.sdkListConfig == null)
		{
			CommonTool.Log.err("Fetal Error: ad placement config is null");
			return;
		}
		foreach (AdSdkGroup.AdTypeConfig childSdkConfig in this.sdkListConfig.list)
		{
			// Entries without ad_sources are skipped; placementName must be unique because Add
			// throws on a duplicate key.
			if (childSdkConfig.ad_sources != null)
			{
				AdUnitCtr adUnitCtr = new AdUnitCtr(childSdkConfig);
				adUnitGroup.Add(adUnitCtr.placementName, adUnitCtr);
			}
		}
	}

	public void CreateSdkViewCtrs()
	{
		foreach (AdUnitCtr unitCtr in adUnitGroup.Values)
		{
			unitCtr.CreateSdkViewCtrs();
		}
	}

	// 注销所有广告回调
	public void CancelAllAdsShow()
	{
		// Before registration or Init there is nothing to cancel.
		if (adGroup == null || adUnitGroup == null) return;

		foreach (AdUnitCtr unitCtr in adUnitGroup.Values)
		{
			unitCtr.CancelLoadToShow();
		}
	}

	public void InitAdGroup()
	{
		InitAdIdConfig(this.adIdConfigAsset != null ? this.adIdConfigAsset.text : null);
		CommonTool.Log.err("RegisterAdSdk");
		if (this.field == null)
		{
			RegisterAdSdk(AdSDkTypeEnum.GP, idConfig.gp_id_android, idConfig.gp_id_ios);
			RegisterAdSdk(AdSDkTypeEnum.FB, idConfig.fb_id_android, idConfig.fb_id_ios);
			RegisterAdSdk(AdSDkTypeEnum.Vungle, idConfig.vungle_id_android, idConfig.vungle_id_ios);
			RegisterAdSdk(AdSDkTypeEnum.Unity, idConfig.unityads_id_android, idConfig.unityads_id_ios);
		}
		else
		{
			// Matching is a substring test on each enum value's decimal digits, so one text can
			// select several networks, and text containing "10" also matches "1" and "0".
			if (this.field.text.Contains(((int)AdSDkTypeEnum.GP).ToString()))
			{
				RegisterAdSdk(AdSDkTypeEnum.GP, idConfig.gp_id_android, idConfig.gp_id_ios);
			}

			if (this.field.text.Contains(((int)AdSDkTypeEnum.FB).ToString()))
			{
				RegisterAdSdk(AdSDkTypeEnum.FB, idConfig.fb_id_android, idConfig.fb_id_ios);
			}

			if (this.field.text.Contains(((int)AdSDkTypeEnum.Vungle).ToString()))
			{
				RegisterAdSdk(AdSDkTypeEnum.Vungle, idConfig.vungle_id_android, idConfig.vungle_id_ios);
			}

			if (this.field.text.Contains(((int)AdSDkTypeEnum.Unity).ToString()))
			{
				RegisterAdSdk(AdSDkTypeEnum.Unity, idConfig.unityads_id_android, idConfig.unityads_id_ios);
			}
		}
	}

	/**
	* 广告组初始化：广告组内不同sdk类型广告
	*/
	public void RegisterAdSdk(AdSDkTypeEnum type, string appIdAos, string appIdIos)
	{
		// Created lazily so each registration adds to the same dictionary.
		if (adGroup == null)
		{
			adGroup = new Dictionary<AdSDkTypeEnum, BaseAdSdkCtr>();
		}
		BaseAdSdkCtr sdkCtr = null;
		switch (type)
		{
			case AdSDkTypeEnum.GP:
				sdkCtr = new GoogleMobileAds.GPAdCtr();
				break;
			case AdSDkTypeEnum.FB:
				sdkCtr = new AudienceNetwork.FBAdCtr();
				break;
			case AdSDkTypeEnum.Vungle:
				sdkCtr = new VungleAdSdk.VungleAdCtr();
				break;
			case AdSDkTypeEnum.Unity:
				sdkCtr = new UnityAds.UnityAdCtr();
				break;
			default:
				break;
		}
		// Unknown types are ignored; registering a type twice makes Add throw before the
		// controller's Init runs.
		if (sdkCtr != null)
		{
			adGroup.Add(type, sdkCtr);
			sdkCtr.Init(appIdAos, appIdIos);
		}
	}

	public void SeqLoadAdNotShow(string placementName)
	{
		AdUnitCtr unitCtr = GetAdUnitCtr(placementName);
		if (unitCtr != null)
		{
			unitCtr.SeqLoadAdNotShow();
		}
	}

	public void LoadToShowAd(string placementName, float timeout = 5.0f, Action<string, int> action = null, GComponent nativeParent = null)
	{
		CommonTool.Log.err(placementName);
		AdUnitCtr unitCtr = GetAdUnitCtr(placementName);
		// If any condition fails, the callback gets fail at once instead of waiting for the
		// timeout.
		if (IsEnableUse && isInit && unitCtr != null)
		{
			unitCtr.LoadToShow(timeout, action, nativeParent);
		}
		else
		{
			if (action != null)
			{
				action(placementName, AdRewardResult.fail);
			}
		}
	}

	// 隐藏一行native广告
	public void HideAd(string placementName)
	{
		if (!IsEnableUse) return;

		AdUnitCtr adUnitCtr = GetAdUnitCtr(placementName);
		if (adUnitCtr != null)
		{
			adUnitCtr.HideAd();
		}
	}

	/**
	 * 某位置广告广告是否CD
	 */
	public bool IsInCD(string placementName)
	{
		if (!IsEnableUse) return true;

		AdUnitCtr ctr = GetAdUnitCtr(placementName);
		// An unknown placement counts as in cooldown, so callers treat it as unavailable.
		return ctr == null || (ctr != null && ctr.CheckIsCD());
	}

	public bool IsCanShow(string placementName, bool isPreload)
	{
		if (!IsEnableUse) return false;

		AdUnitCtr unitCtr = GetAdUnitCtr(placementName);
		return unitCtr != null && unitCtr.IsCanShow(isPreload);
	}

	public bool IsShowing(string placementName)
	{
		if (!IsEnableUse) return false;

		AdUnitCtr ctr = GetAdUnitCtr(placementName);
		return ctr != null && ctr.IsShowing();
	}

	public void LoadAdIdConfig(Dictionary<AdIdTypeEnum, String> sdkMgrDict, AdSDkTypeEnum type)
	{
		// The file name comes from the enum name, for example GPConfig.json for AdSDkTypeEnum.GP.
		string configString = AdSdkGroup.FileTool.loadConfigFile(type.ToString() + "Config.json");

		if (!String.IsNullOrEmpty(configString))
		{
			AdSdkGroup.ADIdConfig config = JsonUtility.FromJson<AdSdkGroup.ADIdConfig>(configString);
		}
	}


	/*========== 生命周期 ==========*/
	void OnApplicationPause(bool pauseStatus)
	{
		// Unity passes true when the app is backgrounded and false when it returns.
		if (pauseStatus)
		{
			OnPause();
		}
		else
		{
			OnResume();
		}
	}

	/// <summary>
	/// 当游戏暂停时调用
	/// </summary>
	void OnPause()
	{

	}
	/// <summary>
	/// 当游戏恢复时调用
	/// </summary>
	void OnResume()
	{

	}

	/// <summary>
	/// 获取广告实现类
	/// </summary>
	public BaseAdSdkCtr GetAdSdkCtr(AdSDkTypeEnum sdkType)
	{

		if (!IsEnableUse) return null;

		BaseAdSdkCtr sdkCtr = null;
		if (adGroup != null)
		{
			// TryGetValue leaves sdkCtr null when the type was never registered.
			adGroup.TryGetValue(sdkType, out sdkCtr);
		}
		return sdkCtr;
	}

	public AdUnitCtr GetAdUnitCtr(string placementName)
	{
		if (!IsEnableUse) return null;

		AdUnitCtr ctr = null;
		if (adUnitGroup != null)
		{
			adUnitGroup.TryGetValue(placementName, out ctr);
		}
		if (ctr == null)
		{
			// Every miss is logged, including those from IsInCD and IsCanShow polling.
			CommonTool.Log.err("There is no AdUnitCtr with placementName:" + placementName);
		}
		return ctr;
	}

	public void AddAdIntervalTimes(string placementName)
	{
		AdUnitCtr ctr = GetAdUnitCtr(placementName);
		if (ctr != null)
		{
			// Unknown placements are ignored here after GetAdUnitCtr logs them.
			ctr.AddCurIntervalTimes();
		}
	}

	void OnDestroy()
	{
	}
}
