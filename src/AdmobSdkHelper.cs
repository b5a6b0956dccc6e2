/*
 * Keeps one AdMob rewarded-video helper alive across scenes. The current property creates it on
 * demand, and Awake subscribes the event handler and starts the plugin. When a video is closed,
 * the fairy reward is granted. When a load fails, the load is retried, and every successful show
 * queues the next load.
 */
using UnityEngine;
using admob;

public class AdmobSdkHelper : MonoBehaviour {

    private static AdmobSdkHelper _instance;

    public static AdmobSdkHelper current
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject("AdmobSdkHelper");
                DontDestroyOnLoad(go);
                // AddComponent runs Awake right away, so _instance is already set by the time this
                // assignment happens.
                _instance = go.AddComponent<AdmobSdkHelper>();
            }
            return _instance;
        }
    }

    void Awake()
    {  
        _instance = this;

        Admob.Instance().rewardedVideoEventHandler += onRewardedVideoEvent;

        Admob.Instance().initAdmob("YOUR_ADMOB_REWARDED_UNIT_ID", "YOUR_ADMOB_REWARDED_UNIT_ID");
    }

    void OnDestroy()
    {
        Admob.Instance().rewardedVideoEventHandler -= onRewardedVideoEvent;

        _instance = null;
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    private void onRewardedVideoEvent(string eventName, string msg)
    {
        Debug.Log("handler onRewardedVideoEvent---" + eventName + "   " + msg);

        if (eventName == AdmobEvent.onAdClosed)
        {
            FairyManager.instance.showFairyViedoReward();
        }
        else if (eventName == AdmobEvent.onAdFailedToLoad)
        {
			loadVideo ();
        }
    }

	public void loadVideo(){
		Admob.Instance ().loadRewardedVideo ("YOUR_ADMOB_REWARDED_UNIT_ID");
	}

	public void adShowVideo(){
		if (Admob.Instance ().isRewardedVideoReady ()) {
			Admob.Instance ().showRewardedVideo ();
			// Loads the next video 12 seconds after this one is shown, so one is ready for the
			// next call.
			Invoke("loadVideo",12);
		} else {
			Debug.Log ("video is not loaded!");
		}
    }





}
