/*
 * Requests a standard banner ad at the top of the screen once, when the object starts, through the
 * Google Mobile Ads plugin.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds;
using UnityEngine;

public class myadd : MonoBehaviour
{
        private const string bannerId = "YOUR_BANNER_AD_UNIT_ID"; //Id баннера
    void Start()
    {
        BannerView banner = new BannerView(bannerId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
    }
    void Update()
    {
        
    }
}
