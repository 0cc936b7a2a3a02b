/*
 * Shared color for the active highlight item, read from a hex string once.
 */
using Xamarin.Forms;

namespace ZoomInsta.Code
{
    public static class Constants
    {
        public static Color ActiveHighlighItemColor = Color.FromHex("#4dc3ff8e");
    }
}
