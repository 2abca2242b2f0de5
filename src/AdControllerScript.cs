/*
 * Shows AdMob ads unless the player owns the full version. Start sets up the shared
 * AndroidAdMobController with unit IDs, targeting details and a test device, then creates a bottom
 * banner. StartInterstitialAd is static, so any script can call it without a reference, and it
 * shows an interstitial only on every third call.
 */
using UnityEngine;

public class AdControllerScript : MonoBehaviour
{
    #region AdMob
    private const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
    private const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/1111111111";

    private GoogleMobileAdBanner banner1;
    private bool IsInterstisialsAdReady = false;
    #endregion

    static int deaths = 0;

    // Use this for initialization
    void Start () {
        #region ad
        // A saved full_version key disables this component before any ad setup runs.
        if (PlayerPrefs.HasKey("full_version")) {
            enabled = false;
            return;
        }

        AndroidAdMobController.instance.Init(MY_BANNERS_AD_UNIT_ID);
        AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
        AndroidAdMobController.instance.SetGender(GoogleGenger.Male);
        AndroidAdMobController.instance.AddKeyword("game");
        AndroidAdMobController.instance.SetBirthday(1993, AndroidMonth.AUGUST, 23);
        AndroidAdMobController.instance.TagForChildDirectedTreatment(false);

        AndroidAdMobController.instance.AddTestDevice("6BB1E56B2C185CC8BCE30ECE2C7DE6EB");

        SmartBottom();
        #endregion
    }

    private void SmartBottom() {
        // The banner is anchored at the lower center, and SMART_BANNER lets AdMob size it to the
        // screen width.
        banner1 = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
    }

    public static void StartInterstitialAd()
    {
        // deaths is static, so the count survives scene reloads. Calls 1 and 2 only count, and
        // call 3 resets it to 0 and shows the ad.
        deaths++;
        
		if (deaths > 2)
        {
            deaths = 0;
            AndroidAdMobController.instance.StartInterstitialAd();
        }
    }
}
