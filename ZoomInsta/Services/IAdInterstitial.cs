/*
 * Contract for a service that shows an ad through ShowAd.
 */
namespace ZoomInsta.Services
{
    public interface IAdInterstitial
    {
        void ShowAd();
    }
}
