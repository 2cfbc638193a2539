// Stands in for the Chartboost ad SDK (outside code, an ad service): no advert is fetched or shown;
// each request logs one line.
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default,
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost: interstitial at " + location);
    }
}
