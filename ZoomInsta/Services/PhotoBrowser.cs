using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZoomInsta.Models;

namespace ZoomInsta.Services
{
    /// <summary>
    /// The photos to show and how; the platform's IPhotoBrowser shows and closes the viewer.
    /// </summary>
    public class PhotoBrowser
    {
        public List<Photo> Photos { get; set; }
        public Action<int> ActionButtonPressed { get; set; }
        public bool EnableGrid { get; set; }
        public int StartIndex { get; set; }

        public void Show()
        {
            DependencyService.Get<IPhotoBrowser>().Show(this);
        }

        public static void Close()
        {
            DependencyService.Get<IPhotoBrowser>().Close();
        }
    }
}
