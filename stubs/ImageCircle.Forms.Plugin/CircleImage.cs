// Replacement for the ImageCircle.Forms.Plugin package, which no registry here serves: the
// round image view that MainPage.xaml and StoryTabPage use. The phone's renderer would clip it
// to a circle; here it is an Image with a border colour.
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CircleImage), Color.White);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }
    }
}
