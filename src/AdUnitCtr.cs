/*
 * Picks which ad source serves one placement, and decides when that placement may show again. The
 * config's sources are sorted by priority and mapped to SDK types. CreateSdkViewCtrs then builds
 * one BaseAdViewCtr per enabled source, keyed by placement name plus id. LoadToShow or the SeqLoad
 * methods walk those views in order: each load failure calls back into HandleOnAdLoadFail, which
 * moves to the next source. Views report load, show and watch results back here, and the single
 * stored callback is fired at most once per request. Cooldown is kept in three counters, and the
 * last show time is stored in PlayerPrefs under the placement name.
 */
using System;
using System.Collections.Generic;
using CommonTool;
using FairyGUI;
using UnityEngine;

public class AdUnitCtr
{
    /// <summary>
    /// Index of the next source to try in adConfig.ad_sources; it is advanced before the lookup, so
    /// it always points past the view now in use.
    /// </summary>
    public int curSdkIndex;
    public string placementName;
    public AdIdTypeEnum type;
    public AdSdkGroup.AdTypeConfig adConfig;

    public int cur_interval_times; //到冷却可展现时刻仍可以调用unity中次数
    public float cur_interval_time;

    public int cur_used_days = 1;
    public int timer; //超时loadToShow 调用时间
    public Dictionary<string, BaseAdViewCtr> views; //广告view
    private BaseAdViewCtr curView; //当前广告
    private Action<string, int> resultCallback; //结果回调
    private GComponent nativeParent; // the placeholder given to LoadToShow, passed to each load
    /// <summary>
    /// Read by BaseAdViewCtr.HandleOnAdLoad: when true, a view that finishes loading shows itself
    /// at once.
    /// </summary>
    public bool autoShow; //load Plat pre 不允许自动播放

    /// <summary>
    /// init config to unity 
    /// </summary>
    public AdUnitCtr(AdSdkGroup.AdTypeConfig adConfig)
    {
        views = new Dictionary<string, BaseAdViewCtr>();
        placementName = adConfig.ad_placement_name;
        type = (AdIdTypeEnum)adConfig.ad_type;
        Init(adConfig);
    }

    public void Init(AdSdkGroup.AdTypeConfig adConfig)
    {
        this.adConfig = adConfig;
        if (adConfig == null || adConfig.ad_sources == null)
        {
            CommonTool.Log.err("fetal Error:ad ");
        }

        UpdateType(adConfig);
        // Stores a last-show time far enough in the past to clear the interval cooldown: with
        // interval_time 30 it stores -31, so at startup the elapsed time is at least 31, which is
        // not below 30.
        PlayerPrefs.SetFloat(placementName, -this.adConfig.interval_time - 1); //加载出来之后解除冷却
        // One above interval_times, so the count check in CheckIsCD passes until Reset sets it
        // back to 0.
        cur_interval_times = this.adConfig.interval_times + 1;
        cur_interval_time = this.adConfig.interval_time + 1;
    }

    public bool isConfigValid()
    {
        return adConfig != null && adConfig.ad_sources != null;
    }

    /// <summary>
    /// Sorts the field's list but iterates the argument's list; in Init these are the same object.
    /// </summary>
    public void UpdateType(AdSdkGroup.AdTypeConfig adConfig)
    {
        //根据权重排序
        this.adConfig.ad_sources.Sort((a, b) => { return b.priority - a.priority; });

        foreach (var resource in adConfig.ad_sources)
        {
            switch (resource.source_name)
            {
                case "fb":
                    resource.sdkType = (int)AdSDkTypeEnum.FB;
                    break;
                case "admob":
                    resource.sdkType = (int)AdSDkTypeEnum.GP;
                    break;
                case "vungle":
                    resource.sdkType = (int)AdSDkTypeEnum.Vungle;
                    break;
                case "unity":
                    resource.sdkType = (int)AdSDkTypeEnum.Unity;
                    break;
                case "mediation":
                    resource.sdkType = (int)AdSDkTypeEnum.Mediation;
                    break;
            }
        }
    }

    public bool CheckIsCD()
    {
        // With no stored value the ticks are 0, which gives year 1, so the year branch sets 365
        // days.
        DateTime lastLoginDt = new DateTime(long.Parse(PlayerPrefs.GetString("ColorLeapLoginDay", "0"))); //存储的第一次登录时间
        DateTime dt = DateTime.Now;
        if (dt.Year - lastLoginDt.Year > 0)
        {
            cur_used_days = 365;
        }
        else
        {
            // Approximates days with 30-day months: a login on March 10 checked on May 2 gives
            // 2*30 + (2-10) = 52.
            cur_used_days = (dt.Month - lastLoginDt.Month) * 30 + (dt.Day - lastLoginDt.Day);
        }

        int usedDays = 0;
        // If used_days does not parse, it stays 0 and the days check never blocks.
        int.TryParse(adConfig.used_days, out usedDays); //广告显示间隔的日期
        // The key holds the realtimeSinceStartup value of the last show, written by
        // BaseAdViewCtr.Show. The -10000 default makes the elapsed time large.
        var lastTime = PlayerPrefs.GetFloat(placementName, -10000f);
        cur_interval_time = Time.realtimeSinceStartup - lastTime;

        //只要存在一种cd那么都不会执行广告了
        bool isCD = cur_used_days < usedDays || //使用时间不达到需求
                    cur_interval_times <= adConfig.interval_times || //调用广告的次数 不达到需求
                    cur_interval_time < adConfig.interval_time; // 调用时间

        if (isCD) CommonTool.Log.log("该广告位冷却CD中:" + placementName);
        return isCD;
    }

    public void AddCurIntervalTimes()
    {
        cur_interval_times++;
    }

    /// <summary>
    /// Called on every show and watch result, so it starts the count cooldown. cur_interval_time is
    /// recomputed from PlayerPrefs in CheckIsCD anyway.
    /// </summary>
    public void Reset()
    {
        cur_interval_times = 0;
        cur_interval_time = 0;
    }

    public void SetUsingViewCtr(BaseAdViewCtr viewCtr)
    {
        RemoveNativeRef();
        curView = viewCtr;
    }

    public void RemoveNativeRef()
    {
        if (curView != null) curView.RemoveNativeRef();
    }


    public void HideAd()
    {
        if (curView != null) curView.Hide();
    }

    public bool IsShowing()
    {
        return curView != null && curView.isShowing;
    }

    public void SeqLoadAdToShow()
    {
        autoShow = true;
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        SeqLoadAdNoModifyAutoShowState();
    }


    public void SeqLoadAdNotShow()
    {
        autoShow = false;
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        SeqLoadAdNoModifyAutoShowState();
    }

    /// <summary>
    /// Tries sources one at a time. It does nothing while the current view is loading or loaded, so
    /// repeated calls don't start parallel loads.
    /// </summary>
    public void SeqLoadAdNoModifyAutoShowState()
    {
        if (curView != null)
        {
            if (curView.loadState == AdLoadState.loading || curView.loadState == AdLoadState.loadSuccess)
            {
                return;
            }
        }

        if (curSdkIndex < adConfig.ad_sources.Count)
        {
            AdSdkGroup.AdResource resource = adConfig.ad_sources[curSdkIndex];
            curSdkIndex++;
            BaseAdViewCtr ctr = GetAdView(this.placementName, resource.ad_id);
            if (ctr != null)
            {
                SetUsingViewCtr(ctr);
                CommonTool.Log.err("seqLoad:" + placementName + " :" + ctr.sdkType);
                ctr.LoadAd(nativeParent);
            }
            else
            {
                // No view exists for this source id, so it skips straight to the next index.
                SeqLoadAdNoModifyAutoShowState();
            }
        }
        else
        {
            // All sources are used up: it clears the current view and rewinds the index so the
            // next request starts from the top, then reports failure.
            SetUsingViewCtr(null);
            curSdkIndex = 0;
            DoResultCallback(AdRewardResult.fail);
        }
    }

    public bool IsCanShow(bool isPreload)
    {
        bool result = !CheckIsCD()
                      && curView != null
                      && curView.IsLoad()
                      && !curView.isShowing;

        // On a preload check that fails, it starts a background load without auto-show.
        if (!result && isPreload)
            SeqLoadAdNotShow(); // adCleareAutoShow

        CommonTool.Log.err(placementName + " : unity IsCanShow" + result);
        return result;
    }

    /// <summary>
    /// Fired by the LeanTween timer set in LoadToShow. It cancels auto-show so a late load does not
    /// pop up, and reports timeout.
    /// </summary>
    public void OnTimeout() //播放超时
    {
        autoShow = false;
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        DoResultCallback(AdRewardResult.timeout);
    }

    //加载失败
    public void HandleOnAdLoadFail(BaseAdViewCtr resultView = null)
    {
        SeqLoadAdNoModifyAutoShowState();
    }

    public void HandleOnAdLoadSuccess(BaseAdViewCtr resultView)
    {
        StopTimer(resultView);
    }

    public void HandleOnAdShow(BaseAdViewCtr resultView)
    {
        Reset();
        // Only the current view turns off auto-show; results from other views are ignored here and
        // in StopTimer and DoResultCallback.
        if (resultView == null || resultView == curView) //可能会有跳转等
        {
            autoShow = false;
        }

        StopTimer(resultView);
    }

    public void StopTimer(BaseAdViewCtr resultView = null)
    {
        if (resultView == null || resultView == curView) //可能会有跳转等
        {
            LeanTween.cancel(timer);
        }
    }

    public void HandleWatchResult(int result, BaseAdViewCtr resultView = null)
    {
        Reset();
        autoShow = false; //播放完了 
        StopTimer(resultView);
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        DoResultCallback(result, resultView);
    }

    /// <summary>
    /// Results from any view other than curView are dropped, so only the active source can complete
    /// a request.
    /// </summary>
    public void DoResultCallback(int result, BaseAdViewCtr resultView = null)
    {
        if (resultView == null || resultView == curView) //可能会有跳转等
        {
            if (resultCallback != null)
            {
                // Cleared before the call, so a LoadToShow made from inside it keeps its own callback.
                Action<string, int> callback = resultCallback;
                resultCallback = null;
                callback(placementName, result);
            }
        }
    }

    //默认5秒未找到最优解则展示失败 是否写到admanager里 统一指定策略
    public void LoadToShow(float timeout = 5, Action<string, int> action = null
        , GComponent nativeParent = null)
    {
        autoShow = true;
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        resultCallback = action;
        this.nativeParent = nativeParent;

        LeanTween.cancel(timer);

        // In cooldown it fails the request at once. The callback is cleared by then, so a fail
        // from the preload that follows is not reported twice.
        if (CheckIsCD())
        {
            DoResultCallback(AdRewardResult.fail);
            SeqLoadAdNotShow(); //save a autoShow  state
            return;
        }

        // The timeout runs only when the ad can't be shown right away; success cancels it through
        // StopTimer.
        if (!IsCanShow(false))
        {
            timer = LeanTween.delayedCall(timeout, OnTimeout).uniqueId;
        }

        if (curView != null)
        {
            // The view loads if notLoad, shows if loaded, and does nothing while loading, because
            // HandleOnAdLoad shows it later when autoShow is set.
            curView.LoadToShowAd(nativeParent);
        }
        else
        {
            SeqLoadAdToShow();
        }
    }

    public void CancelLoadToShow()
    {
        // Pushes the index past the source count (when there are fewer than 10000 sources), so the
        // next sequential load goes to the exhausted branch and rewinds to 0.
        curSdkIndex = 10000;
        LeanTween.cancel(timer);
        resultCallback = null;
        autoShow = false;
        CommonTool.Log.err("autoShow:" + autoShow.ToString());
        if (views != null)
        {
            foreach (var item in views.Values)
            {
                item.CancelShow();
            }
        }
    }

    public void CreateSdkViewCtrs()
    {
        for (int i = 0; i < adConfig.ad_sources.Count; i++)
        {
            AdSdkGroup.AdResource resource = adConfig.ad_sources[i];
            // Disabled sources get no view, so SeqLoad skips them when GetAdView returns null.
            if (resource.is_enable) //是否开启该源
            {
                CreateView((AdSDkTypeEnum)resource.sdkType, placementName, resource.ad_id, type);
            }
        }
    }

    public void CreateView(AdSDkTypeEnum sdkType, string placementName, string placementId, AdIdTypeEnum adIdType)
    {
        BaseAdSdkCtr adSdkCtr = AdSdkManager.Singleton.GetAdSdkCtr(sdkType);
        // An SDK with no controller, or with no view type for this ad type, gets no view.
        if (adSdkCtr == null) return;

        System.Type type = adSdkCtr.GetViewType(adIdType);
        if (type != null)
        {
            GameObject ctrGo = new GameObject();
            BaseAdViewCtr ctr = ctrGo.AddComponent(type) as BaseAdViewCtr;
            if (ctr != null)
            {
                GameObject.DontDestroyOnLoad(ctrGo); //保证不销毁

                ctr.Init(sdkType, placementName, placementId, adIdType);
                // Dictionary.Add throws if the same placement name and id pair is added twice.
                views.Add(GetKey(placementName, placementId), ctr);

                CommonTool.Log.err("create view  name:" + placementName
                                                        + " viewType:" + adIdType
                                                        + " sdkType:" + sdkType
                                                        + " id:" + placementId);
            }
            else
            {
                CommonTool.Log.err("Fetal error: can not add view for sdkType:" + sdkType
                                                                                + " placementName:" + placementName
                                                                                + " viewType:" + adIdType
                                                                                + " Please check \"GetViewType\" is override");
            }
        }
    }

    public BaseAdViewCtr GetAdView(string placementName, string placementId)
    {
        BaseAdViewCtr ctr;
        if (!views.TryGetValue(GetKey(placementName, placementId), out ctr))
        {
            CommonTool.Log.err("can not find adViewCtr:" + placementName + " placementId:" + placementId);
        }

        return ctr;
    }

    public string GetKey(string placementName, string placementId)
    {
        // Plain concatenation: "banner" and "123" give "banner123".
        return placementName + placementId;
    }
}
