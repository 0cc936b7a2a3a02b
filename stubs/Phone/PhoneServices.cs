// Stand-in for the phone's side of the app's services, which the Android head would register:
// clipboard, toast, saving to storage, the photo viewer, and the ad service (an ad service, so it
// only says that an ad was shown).
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZoomInsta.Services;

namespace Phone
{
    class ClipService : IClipService
    {
        public string Text { get; set; }
        public string getText() => Text;
    }

    class Message : IMessage
    {
        public void LongAlert(string message) => Console.WriteLine($"TOAST {message}");
    }

    class AdInterstitial : IAdInterstitial
    {
        public void ShowAd() => Console.WriteLine("AD interstitial");
    }

    /// <summary>Saves into a ZOOM-INSTA folder under the storage folder.</summary>
    class SaveService : SavePhotoService
    {
        readonly string storage;

        public SaveService(string storage) { this.storage = storage; }

        public Task downloadPhotoAsync(string pUrl, string pName, string successMessage, string errMessage) =>
            Download(pUrl, pName, ".jpg", successMessage, errMessage);

        public Task downloadVideoAsync(string pUrl, string pName, string successMessage, string errMessage) =>
            Download(pUrl, pName, ".mp4", successMessage, errMessage);

        /// <summary>A storage folder that can't be written is the phone's refused permission.</summary>
        async Task Download(string url, string name, string extension, string successMessage, string errMessage)
        {
            byte[] bytes = await PlatformServices.Http.GetByteArrayAsync(url);
            try
            {
                string folder = Directory.CreateDirectory(Path.Combine(storage, "ZOOM-INSTA")).FullName;
                string path = Path.Combine(folder, $"{name}_{DateTime.Now:yyyyMMdd_HHmmssfff}{extension}");
                File.WriteAllBytes(path, bytes);
                Console.WriteLine($"SAVED {path} ({bytes.Length} bytes)");
            }
            catch (UnauthorizedAccessException)
            {
                DependencyService.Get<IMessage>().LongAlert(errMessage);
                throw;
            }
            DependencyService.Get<IMessage>().LongAlert(successMessage);
        }
    }

    /// <summary>The photo viewer: fetches each photo, and its action button is the close command.</summary>
    class PhotoViewer : IPhotoBrowser
    {
        public PhotoBrowser Shown { get; private set; }

        public void Show(PhotoBrowser photoBrowser)
        {
            Shown = photoBrowser;
            foreach (var photo in photoBrowser.Photos)
            {
                try
                {
                    int size = PlatformServices.Http.GetByteArrayAsync(photo.URL).GetAwaiter().GetResult().Length;
                    Console.WriteLine($"PHOTO {photo.URL} \"{photo.Title}\" ({size} bytes)");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"PHOTO {photo.URL} \"{photo.Title}\" (not loaded: {ex.Message})");
                }
            }
        }

        public void Close()
        {
            Shown = null;
            Console.WriteLine("PHOTO closed");
        }
    }
}
