/*
 * One ad source's view for a placement, as a Unity component. It tracks load state (notLoad,
 * loading, loadSuccess) and reports load, show and close events to the owning AdUnitCtr. Each load
 * starts a timeout timer that, when it fires, turns into a load failure so the unit moves on to
 * its next source. Subclasses provide RealShow and the view-specific loading. After a close it
 * reloads itself after one second. BaseNativeAdView keeps the FairyGUI parent given for native ads
 * and records the rects of its "mediaView" and "clickBtn" children.
 */
using FairyGUI;
using UnityEngine;

public class BaseAdViewCtr : MonoBehaviour
{
    /// <summary>
    /// Seconds a load may take before OnTimeout treats it as failed.
    /// </summary>
    public float timeout = 20f;
    private int timeoutTimer = 0;
    private int delayLoadTimer = 0;
    public AdUnitCtr adPlacementCtr;
    public int rewardResult = AdRewardResult.fail;

    public string placementName;
    public string placementId;

    public AdSDkTypeEnum sdkType;
    public AdIdTypeEnum adIdType;

    public bool isload;

    public bool autoShow;
    public AdLoadState loadState;
    public BaseNativeAdView baseNative;
    public bool isShowing;


    public virtual void Init(AdSDkTypeEnum sdkType, string placementName, string placementId, AdIdTypeEnum adIdType)
    {
        if (baseNative == null)
        {
            baseNative = new BaseNativeAdView();
        }
        // Every later callback goes through adPlacementCtr, so the manager must already hold a
        // unit for this placement name.
        adPlacementCtr = AdSdkManager.Singleton.GetAdUnitCtr(placementName);
        isShowing = false;

        this.placementName = placementName;
        this.placementId = placementId;
        this.adIdType = adIdType;
        this.sdkType = sdkType;
        this.loadState = AdLoadState.notLoad;
    }

    public void RemoveNativeRef()
    {
        if (baseNative != null) baseNative.Reset();
    }

    public virtual bool IsLoad()
    {
        return isload;
    }

    public virtual void LoadAd(GComponent nativeParent = null)
    {
        // Resets state first, then marks loading and cancels old timers, so only one timeout is
        // pending per load.
        Destroy();

        this.loadState = AdLoadState.loading;
        LeanTween.cancel(timeoutTimer);
        LeanTween.cancel(delayLoadTimer);

        timeoutTimer = LeanTween.delayedCall(
            timeout,
            OnTimeout
        ).uniqueId;

        isload = false;
        isShowing = false;

        SetNativeParent(nativeParent);

        CommonTool.Log.log(this.sdkType + " LoadAd:" + placementName);
    }

    public void Show(GComponent nativeParent = null)
    {
        // RealShow reports whether the ad appeared; the base version always returns false.
        isShowing = RealShow(nativeParent);
        if (isShowing)
        {
            // This stored time is what AdUnitCtr.CheckIsCD reads to measure the interval cooldown.
            PlayerPrefs.SetFloat(this.placementName, Time.realtimeSinceStartup); //将显示时间存储 用来判定cd
            SetNativeParent(nativeParent);
            adPlacementCtr.HandleOnAdShow(this);
        }
        else
        {
            //出错后 回调在adcontroller统一处理
            this.HandleOnAdClosed(AdRewardResult.fail);
        }
    }

    public virtual bool RealShow(GComponent nativeParent = null)
    {
        isShowing = false;
        return false;
    }

    //load 之前是永远不会自动show的
    public virtual BaseAdViewCtr LoadToShowAd(GComponent nativeParent = null)
    {
        // Defaults the result to fail until a subclass sets a better one.
        SetResult(AdRewardResult.fail);
        switch (this.loadState)
        {
            case AdLoadState.notLoad:
                this.LoadAd(nativeParent);
                break;
            case AdLoadState.loadSuccess:
                Show(nativeParent);
                break;
        }

        return this;
    }

    public virtual void Hide()
    {
        isShowing = false;
    }

    public virtual void Destroy()
    {
        this.isShowing = false;
        this.isload = false;
        this.loadState = AdLoadState.notLoad;
    }

    public void HandleOnAdLoad()
    {
        this.isload = true;

        LeanTween.cancel(delayLoadTimer);
        LeanTween.cancel(timeoutTimer);
        CommonTool.Log.err(this.sdkType + " :" + this.placementName + " -> " + this.placementId);
        this.loadState = AdLoadState.loadSuccess;
        adPlacementCtr.HandleOnAdLoadSuccess(this);

        //当ctr中设置为自动播放时 自动展示
        if (adPlacementCtr.autoShow)
        {
            // Shows with the parent saved by SetNativeParent during LoadAd.
            Show(this.baseNative != null ? this.baseNative.nativeParent : null);
        }
    }

    public void HandleOnAdLoadFailed()
    {
        this.isload = false;

        LeanTween.cancel(delayLoadTimer);
        LeanTween.cancel(timeoutTimer);
        this.loadState = AdLoadState.notLoad;
        adPlacementCtr.HandleOnAdLoadFail(this);
    }

    public void SetResult(int result)
    {
        this.rewardResult = result;
    }

    public void HandleOnAdClosed(int result)
    {
        CommonTool.Log.err(null);
        Destroy();

        this.isShowing = false;
        this.isload = false;
        HandleShowResult(result);
        // Reloads one second after closing so the next request finds a loaded ad.
        this.delayLoadTimer = LeanTween.delayedCall(1f, DelayLoad).uniqueId;
    }

    /// <summary>
    /// Takes an unused parameter as a LeanTween delayed-call target.
    /// </summary>
    public void DelayLoad(object para)
    {
        this.LoadAd();
    }

    public void HandleShowResult(int result)
    {
        adPlacementCtr.HandleWatchResult(result, this);
    }

    public void SetNativeParent(GComponent obj)
    {
        if (baseNative != null && obj != null)
        {
            baseNative.Init(obj);
        }
    }


    /// <summary>
    /// The load took longer than timeout: it is reported as a load failure, which makes the unit
    /// try its next source.
    /// </summary>
    private void OnTimeout()
    {
        Destroy();
        this.HandleOnAdLoadFailed();
    }

    private void OnDestroy()
    {
        Destroy();
    }

    /// <summary>
    /// Cancelling both timers stops both the timeout failure and the delayed reload.
    /// </summary>
    public void CancelShow()
    {
        LeanTween.cancel(delayLoadTimer);
        LeanTween.cancel(timeoutTimer);
        if (isShowing) Hide();
    }
};

public class BaseNativeAdView
{
    public Rect mediaViewRect;
    public GComponent nativeParent; //当前native父组件
    private GObject mediaView;
    private GObject clickBtn;
    public Rect clickBtnRect;
    /// <summary>
    /// Requires a non-null parent because its name is read at once; SetNativeParent passes only
    /// non-null values.
    /// </summary>
    public void Init(GComponent fguiNativeParent)
    {
        CommonTool.Log.err("fguiNativeParent:" + fguiNativeParent.name);
        this.nativeParent = fguiNativeParent;
        ExcuteChildFgui();
    }

    
    public void   ExcuteChildFgui()
    {
        if (nativeParent != null)
        {
            CommonTool.Log.err("fguiNativeParent:" + nativeParent.name);
            mediaView = nativeParent.GetChild("mediaView");
            if (mediaView != null)
            {
                // Copies position and size; if a child is missing, the rect keeps its previous
                // value.
                mediaViewRect =  new Rect(mediaView.position.x,mediaView.position.y,mediaView.size.x,mediaView.size.y);
                CommonTool.Log.err("mediaView:" + mediaView.name+ " size:"+ mediaViewRect);
            }
            else
            {
                CommonTool.Log.err("can not find mediaView:");
            }
            
            clickBtn = nativeParent.GetChild("clickBtn");
            if (clickBtn != null)
            {
                clickBtnRect = new Rect(clickBtn.position.x,clickBtn.position.y,clickBtn.size.x,clickBtn.size.y);
                CommonTool.Log.err("clickBtn:" + clickBtn.name+ " size:"+ clickBtnRect);
            }
            else
            {
                CommonTool.Log.err("can not find clickBtn:" );
            }
        }
        
    }

    /// <summary>
    /// Clears the parent and rects, but keeps the mediaView and clickBtn references.
    /// </summary>
    public void Reset()
    {
        this.nativeParent = null;
        this.mediaViewRect = Rect.zero;
        this.clickBtnRect = Rect.zero;
    }

    public bool IsValid()
    {
        bool isValid = nativeParent != null;

        if (!isValid)
        {
            CommonTool.Log.err("is not exit :parent:" + nativeParent);
        }

        return isValid;
    }

    public void Show()
    {
        if (nativeParent != null)
        {
            nativeParent.visible = true;
        }
    }

    public void Hide()
    {
        if (nativeParent != null)
        {
            nativeParent.visible = false;
        }
    }
}
