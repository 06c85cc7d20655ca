// Plain stand-in for the Google Mobile Ads SDK: no ad network, a banner keeps what it was given and knows it was loaded.
namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView(string adUnitId, AdSize size, AdPosition position)
    {
        public static BannerView shown; // the banner on screen, once one is loaded
        public readonly string adUnitId = adUnitId;
        public readonly AdSize size = size;
        public readonly AdPosition position = position;

        public void LoadAd(AdRequest request) => shown = this;
    }
}
