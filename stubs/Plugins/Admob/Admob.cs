// Stand-in for the Admob ads plugin. There is no ad network: a rewarded video reports loaded
// (onAdLoaded) when asked to load, and when shown it reports onAdClosed and must be loaded again.
using UnityEngine;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public static class AdmobEvent
    {
        public const string onAdLoaded = "onAdLoaded";
        public const string onAdFailedToLoad = "onAdFailedToLoad";
        public const string onAdClosed = "onAdClosed";
    }

    public class Admob
    {
        private static Admob instance;
        private bool videoReady;

        public event AdmobEventHandler rewardedVideoEventHandler;

        public static Admob Instance()
        {
            if (instance == null)
            {
                instance = new Admob();
            }
            return instance;
        }

        public void initAdmob(string bannerId, string fullId)
        {
            Debug.Log("Admob initAdmob " + bannerId + " " + fullId);
        }

        public void loadRewardedVideo(string rewardedVideoId)
        {
            videoReady = true;
            raise(AdmobEvent.onAdLoaded, rewardedVideoId);
        }

        public bool isRewardedVideoReady()
        {
            return videoReady;
        }

        public void showRewardedVideo()
        {
            if (!videoReady)
            {
                return;
            }
            videoReady = false;
            raise(AdmobEvent.onAdClosed, string.Empty);
        }

        private void raise(string eventName, string msg)
        {
            if (rewardedVideoEventHandler != null)
            {
                rewardedVideoEventHandler(eventName, msg);
            }
        }
    }
}
