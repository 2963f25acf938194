// Stand-ins for the RallaNex ad, analytics and store services, which can't be had here. No network
// is reached: an ad is available, or watched to the end, only when a test says so, events are
// printed, and every purchase comes back unpaid.
using UnityEngine;
using UnityEngine.Events;

namespace RallaNex.Ads
{
    public class AdsManager
    {
        public static readonly AdsManager Instance = new AdsManager();
        public enum DracoAdType { NORMAL_MONETIZATION, REVIVE }
        public bool Available;
        public bool WatchedToEnd;

        public bool CanShowAd() => Available;
        public bool VideoAdAvailable() => Available;

        public void ShowAd(DracoAdType type, UnityAction<bool> onDone)
        {
            Debug.Log("Ad " + type);
            onDone(WatchedToEnd);
        }
    }
}

namespace RallaNex.GoogleAnalytics
{
    public class GAManager
    {
        public static readonly GAManager Instance = new GAManager();
        public void LogDesignEvent(string eventName) => Debug.Log("Event " + eventName);
    }
}

namespace RallaNex.ServerSideValidation.Stores
{
    public class StoreManager
    {
        public static readonly StoreManager Instance = new StoreManager();

        public void BuyItem(string productId, UnityAction<bool> onDone)
        {
            Debug.Log("Buy " + productId);
            onDone(false);
        }

        public void RestorePurchases() => Debug.Log("Restore purchases: none");
    }
}
