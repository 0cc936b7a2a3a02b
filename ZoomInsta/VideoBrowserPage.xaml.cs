/*
 * Page that loads the given address into myWebView. InitializeComponent must run first, because it
 * creates that XAML-declared view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZoomInsta
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoBrowserPage : ContentPage
    {
        public VideoBrowserPage(string url)
        {
            InitializeComponent();
            myWebView.Source = url;
        }
    }
}
