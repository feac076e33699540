using UnityEngine;
using GoogleMobileAds.Api;

public class AddAd : MonoBehaviour
{
	private BannerView bannerView;
	private InterstitialAd interstitial;

    // Start is called before the first frame update
    void Start()
    {
        RequestBanner();
        RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
    	
    	if (StartMenuController.numGameLength == ButtonClick.player1WinCount || StartMenuController.numGameLength == ButtonClick.player2WinCount ) {
	    	if (interstitial.IsLoaded()) {
	    		interstitial.Show();
	    	}
    	}
    }

    void OnDestroy()
    {
        bannerView.Destroy();
        interstitial.Destroy();
    }

    private void RequestBanner()
    {
        #if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
        #elif UNITY_IPHONE
              string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_HERE";
        #else
              string adUnitId = "unexpected_platform";
        #endif

        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the banner with the request.
		bannerView.LoadAd(request);
    }

    public void RequestInterstitial()
    {
        #if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
        #elif UNITY_IPHONE
              string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
        #else
              string adUnitId = "unexpected_platform";
        #endif

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }
}
