/*
 * Bridges Unity to the Android side: a singleton set in Awake reads switches for ad status, reward
 * and billing from a static Java class, and forwards exit, video, interstitial, banner and payment
 * requests to the current activity. Other scripts reach it only through the static instance, so a
 * Constant must wake before they call it. Each method builds a new JNI proxy, and all of them need
 * the Android player to work.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Constant : MonoBehaviour
{
    /// <summary>
    /// Cached copies of the last values read; the defaults stay until the matching getter is first
    /// called, and each getter overwrites its copy on every call.
    /// </summary>
    public int nStatus = 1;
    public bool bReward = true;
    public bool bJiFei = true;
    /// <summary>
    /// Overwritten by each Awake, so if there are several Constant objects, the last one to wake is
    /// used; no duplicate is destroyed.
    /// </summary>
    public static Constant instance;
    // Start is called before the first frame update
    void Awake()
    {
        instance = this;
        Debug.Log("Constant Start");
    }

    void Start()
    {
    }

    //看广告开关 无论是弹窗 还是按钮
    public Int32 getStatus()
    {
        // The using block disposes the JNI class handle right after the static call.
        using (AndroidJavaClass cls = new AndroidJavaClass("com.unity.www.MainActivity"))
        {
            // Callers compare the result with 0: ButtonLock and AdMgr take 0 to mean the
            // paid-unlock path and any other value to mean the video path.
            nStatus = cls.CallStatic<int>("getStatus");
        }
        return nStatus;

    }
    public bool getReward()
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.unity.www.MainActivity");

        bReward = cls.CallStatic<bool>("getReward");
        return bReward;
    }
    //计费开关
    public bool getJiFei()
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.unity.www.MainActivity");

        bJiFei = cls.CallStatic<bool>("getJiFei");
        return bJiFei;
    }

    void Update()
    {

    }

    public void exit()
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.unity.www.MainActivity");

        cls.CallStatic("exit");
    }

    public void openVideo(string name)
    {

        using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = cls.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            // currentActivity can come back null, and in that case the request is dropped without
            // any error.
            if (jo != null)
            {
                jo.Call("openVideo", name);
            }
        }
    }

    public void openInsert(int num)
    {

        // NextAni and WindowController call this with 0; the number is passed through to the
        // activity unchanged.
        AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("openInsert", num);
        }
    }

    public void openBanner()
    {

        AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            // setScene is sent before the banner call, with 1 here and 0 in destroyBanner.
            jo.Call("setScene", 1);
            jo.Call("openBanner");
        }
    }

    public void destroyBanner()
    {
        AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            jo.Call("setScene", 0);
            jo.Call("destroyBanner");
        }
    }

    public void pay(string name)
    {

        AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

        if (jo != null)
        {
            // This call grants nothing by itself: PlayerPrefs unlocks are written only by
            // WindowController's OneCallback and SixCallback.
            jo.Call("pay", name);
        }
    }
}
