// Stand-in for the AdMob ad plugin: reaches no ad network, prints each banner and interstitial.
using System;
using UnityEngine;

public enum GoogleGenger { Male }
public enum AndroidMonth { AUGUST }
public enum GADBannerSize { SMART_BANNER }
public class GoogleMobileAdBanner { }

public class AndroidAdMobController
{
    public static AndroidAdMobController instance = new();

    public void Init(string unitId) { }
    public void SetInterstisialsUnitID(string unitId) { }
    public void SetGender(GoogleGenger gender) { }
    public void AddKeyword(string keyword) { }
    public void SetBirthday(int year, AndroidMonth month, int day) { }
    public void TagForChildDirectedTreatment(bool childDirected) { }
    public void AddTestDevice(string deviceId) { }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        Console.WriteLine($"Banner {size} at {anchor}");
        return new();
    }

    public void StartInterstitialAd() => Console.WriteLine("Interstitial");
}
