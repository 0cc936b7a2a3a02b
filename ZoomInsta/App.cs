using Xamarin.Forms;

namespace ZoomInsta
{
    public class App : Application
    {
        public App()
        {
            // MainPage pushes the story and video pages, so it sits in a NavigationPage.
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
