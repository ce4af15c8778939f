// Stand-in for the ad service helper: only its callback delegate type; no ad is ever shown.
public static class UnityAdsHelper
{
    public delegate void adsAccton();
}
