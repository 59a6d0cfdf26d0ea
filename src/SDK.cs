/*
 * Bridges the game to the Android host. SingletonNoMono lazily creates one instance per type under
 * a lock. SDK relays ad results to a subscribed C# callback, and SystemCaller forwards ad, reward
 * and exit requests to the current Unity activity through JNI. UICommunicator is a persistent
 * scene object that turns a reward result of "1" into an SDK callback and can freeze or resume
 * game time. A reward flows from SystemCaller.RewardVideo to UICommunicator.RewardSusses, then to
 * SDK.ADCallBackCS and finally to ADCallBack.
 */
using UnityEngine;

public class SingletonNoMono<T> where T : new()
{
    static T mInstance = default(T);
    static object _lock = new object();

    public static T Instance
    {
        get
        {
            lock (_lock)
            {
                // Checking inside the lock keeps concurrent first reads from creating two
                // instances.
                if (mInstance == null)
                {
                    mInstance = new T();
                }
            }
            return mInstance;
        }
    }
}

public class SDK : SingletonNoMono<SDK>
{
    public System.Action<string> ADCallBack;

    public static SDK GetInstence()
    {
        return Instance;
    }

    public void ADCallBackCS(string str)
    {
        Debug.Log("ADCallBackCS-str=" + str);
        if (ADCallBack != null)
        {
            ADCallBack(str);
        }
    }
}

public class SystemCaller : SingletonNoMono<SystemCaller>
{
    AndroidJavaClass mJavaClass;
    AndroidJavaObject mJavaObject;

    public SystemCaller()
    {
        try
        {
            mJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            mJavaObject = mJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
        }
        catch
        {

        }
    }

    public bool IsPingCe()
    {
        return true;
    }

    public void ADNotify(string str)
    {
        Debug.Log("ADNotify-str=" + str);
        try
        {
            mJavaObject.Call("ADNotify", str);
        }
        catch
        {

        }
    }

    public void RewardVideo(string str)
    {
        Debug.Log("RewardVideo-str=" + str);
        try
        {
            mJavaObject.Call("RewardVideo", str);
        }
        catch
        {

        }

        // IsPingCe always returns true, so the reward is also reported locally right after the
        // Java call whenever a UICommunicator exists.
        if (IsPingCe() && UICommunicator.instance)
        {
            UICommunicator.instance.RewardSusses(str);
        }
    }

    public void QuitGame()
    {
        Debug.Log("退出QuitGame");
        try
        {
            mJavaObject.Call("Exit");
        }
        catch
        {

        }
    }
}

public class UICommunicator : MonoBehaviour
{
    public static UICommunicator instance;

    void Awake()
    {
        // The first instance survives scene loads, and any later copy destroys itself.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void RewardSusses(string str)
    {
        Debug.Log("RewardSusses-str=" + str);
        if (str == "1")
        {
            SDK.GetInstence().ADCallBackCS("1");
        }
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 游戏暂停
    /// </summary>
    public void GamePause(string str)
    {
        Time.timeScale = 0;
    }

    /// <summary>
    /// 游戏运行
    /// </summary>
    public void GameContinue(string str)
    {
        Time.timeScale = 1;
    }
}
