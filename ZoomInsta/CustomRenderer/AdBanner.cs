/*
 * Ad banner element that holds only a Size choice from Sizes and an accent background color. It
 * draws no ad itself.
 */
using Xamarin.Forms;

namespace ZoomInsta.CustomRenderer
{
    public class AdBanner : View
    {
        public enum Sizes
        {
            Standardbanner = 0,
            LargeBanner = 1,
            MediumRectangle = 2,
            FullBanner = 3,
            Leaderboard = 4,
            SmartBannerPortrait = 5
        }

        public Sizes Size { get; set; }

        public AdBanner()
        {
            BackgroundColor = Color.Accent;
        }
    }
}
