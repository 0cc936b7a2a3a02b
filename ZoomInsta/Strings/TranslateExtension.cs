/*
 * XAML markup extension that looks up the Text key in the ZoomInsta.Strings.Resource resources,
 * using the culture current when the extension was created. A null key returns null, and so does a
 * key missing from the resources. The resource manager is rebuilt on each lookup and kept in a
 * static field.
 */
using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZoomInsta.Strings
{
    [ContentProperty (nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        static System.Resources.ResourceManager resourceManager;

        readonly CultureInfo cultureInfo;

        public string Text { get; set; }

        public TranslateExtension (){
            cultureInfo=CultureInfo.CurrentCulture;
        }

        public object ProvideValue (IServiceProvider serviceProvider)
        {
            if (Text == null)
                return null;

            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;

            resourceManager = new System.Resources.ResourceManager("ZoomInsta.Strings.Resource", assembly);

            return resourceManager.GetString(Text,cultureInfo);
        }
    }
}
