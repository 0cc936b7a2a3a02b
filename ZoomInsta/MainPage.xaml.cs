/*
 * Turns the text in the input box into a username and fetches that account's profile, stories and
 * highlights through Helper. It then either opens the HD profile photo in a PhotoBrowser or pushes
 * a StoryTabPage with the stories and highlights. The fetched result is kept in the User property,
 * and a later request for the same username reuses it instead of fetching again. Each click
 * handler disables its button and starts its activity indicator with OpenLoadingButton before the
 * work, and calls it with false afterwards to restore them. Known failures are raised as
 * ZoomInstaException and turned into alerts by ShowAlertByExceptionType.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZoomInsta.Code;
using ZoomInsta.Code.ExceptionHandlers;
using ZoomInsta.Models;
using ZoomInsta.Services;

namespace ZoomInsta
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Cache of the last fetched account; starts as an empty User so the handlers can assign
        /// Username before the first fetch, and GetProfileInfoData replaces the whole object on
        /// success.
        /// </summary>
        public User User { get; set; } = new User();
        public MainPage()
        {
            InitializeComponent();
        }

        private void btnPasteOnClick(object sender, EventArgs e)
        {
            // Copies the clipboard text from the platform service into the input box and vibrates
            // for 100 ms as feedback.
            var clipText = DependencyService.Get<IClipService>().getText();
            InputData.Text = clipText;      
            Plugin.Vibrate.CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(100));
        }

        private void btnInfoOnClick(object sender, EventArgs e)
        {
            DisplayAlert(Strings.Resource.InfoTextTitle,Strings.Resource.InfoText,Strings.Resource.OkeyButton);
        }

        private async void btn_BuyutClick(object sender, EventArgs e)
        {
            OpenLoadingButton(ActionType.ShowProfilePhoto);

            string username = "";

            try
            {
                username = Helper.GetUsernameWithValidation(InputData.Text);
            }
            catch(ZoomInstaException ex)
            {
                await ShowAlertByExceptionType(ex);
                OpenLoadingButton(ActionType.ShowProfilePhoto, false);
                return;
            }

            // Cache hit: same username with an HD URL already known, so the photo is shown without
            // a network call.
            if(User?.Username == username && User?.HDProfilePictureUrl != null)
            {
                ShowUserPhoto();
                ShowUserInfoLayout();
                OpenLoadingButton(ActionType.ShowProfilePhoto, false);
                return;
            }

            // GetProfileInfoData reads User.Username, so the new name must be set before the fetch
            // starts.
            User.Username = username;
            
            try
            {
                // Runs the fetch on the thread pool; awaiting the returned task lets its
                // ZoomInstaException reach the catch blocks below.
                await Task.Run(() =>
                {
                    return GetProfileInfoData(ActionType.ShowProfilePhoto);
                });

                ShowUserPhoto();
            }
            catch(ZoomInstaException ex)
            {
                await ShowAlertByExceptionType(ex);
            }
            catch(Exception ex)
            {
                await DisplayAlert(Strings.Resource.ErrorTitle, Strings.Resource.ErrorMessage2, Strings.Resource.OkeyButton);
            }
            finally
            {
                OpenLoadingButton(ActionType.ShowProfilePhoto, false);
            }

            // Runs even after a failed fetch; since GetProfileInfoData cleared Username on
            // failure, ShowUserInfoLayout then shows nothing.
            ShowUserInfoLayout();
            OpenLoadingButton(ActionType.ShowProfilePhoto, false);
        }

        private async void btn_HikayeClick(object sender, EventArgs e)
        {
            // The loading state wraps the whole story flow, including the alerts shown inside
            // CallStoryMethod.
            OpenLoadingButton(ActionType.ShowStories);
            await CallStoryMethod();
            OpenLoadingButton(ActionType.ShowStories, false);
        }

        private async Task CallStoryMethod()
        {
            string username = "";

            try
            {
                username = Helper.GetUsernameWithValidation(InputData.Text);
            }
            catch (ZoomInstaException ex)
            {
                await ShowAlertByExceptionType(ex);
                OpenLoadingButton(ActionType.ShowStories, false);
                return;
            }

            // A private account already fetched under this name gets the private-account alert
            // with no new request.
            if (User?.Username == username && User.isPrivateUser)
            {
                try
                {
                    throw new ZoomInstaException(ExceptionType.UserIsPrivate);
                }
                catch(ZoomInstaException ex)
                {
                    await ShowAlertByExceptionType(ex);
                }
                return;
            }

            // The lists count as loaded only for the same username and when they are non-empty, so
            // an empty list from a previous fetch counts as not loaded.
            bool storiesLoaded = User?.Username == username
                                 && User?.Stories != null && User.Stories.Count != 0;
            bool highlightsLoaded = User?.Username == username
                                    && User?.Highlights != null && User.Highlights.Count != 0;

            if (storiesLoaded && highlightsLoaded)
            {
                await GoToStoryPage();
                ShowUserInfoLayout();
                return;
            }

            User.Username = username;

            try
            {
                // Fetches only when stories are missing; for example, with 3 cached stories and 0
                // highlights no request is made and the page opens with the cached stories.
                if (!storiesLoaded)
                {
                    await Task.Run(() =>
                    {
                        return GetProfileInfoData(ActionType.ShowStories);
                    });
                }

                // A private account has no lists to count.
                if (User.isPrivateUser)
                    throw new ZoomInstaException(ExceptionType.UserIsPrivate);

                // Reached after a fetch or with cached stories; with both lists empty there is
                // nothing to show, so the user gets the story-not-found alert.
                if (User.Stories.Count == 0 && User.Highlights.Count == 0)
                {
                    throw new ZoomInstaException(ExceptionType.StoryNotFound);
                }

                await GoToStoryPage();
            }
            catch (ZoomInstaException ex)
            {
                await ShowAlertByExceptionType(ex);
            }
            catch (Exception ex)
            {
                await DisplayAlert(Strings.Resource.ErrorTitle, Strings.Resource.ErrorMessage2, Strings.Resource.OkeyButton);
            }
            finally
            {
                OpenLoadingButton(ActionType.ShowStories, false);
            }

            ShowUserInfoLayout();
        }

        /// <summary>
        /// Replaces User with the fetched account; any failure clears Username, so later cache
        /// checks cannot match and the info layout stays hidden, and it is rethrown as
        /// UserNotFound.
        /// </summary>
        public async Task<bool> GetProfileInfoData(ActionType actionType)
        {
            try
            {
                User = await Helper.GetUserInfoAndStories(User.Username);
            }
            catch (Exception ex)
            {
                User.Username = null;
                throw new ZoomInstaException(ExceptionType.UserNotFound);
            }
  
            return true;
        }

        /// <summary>
        /// Does nothing without an HD URL; otherwise an interstitial ad is shown before a
        /// single-photo browser whose action button closes it.
        /// </summary>
        private void ShowUserPhoto()
        {
            if (!string.IsNullOrEmpty(User.HDProfilePictureUrl))
            {
                DependencyService.Get<IAdInterstitial>().ShowAd();
                var photoviewrer = new PhotoBrowser
                {
                    Photos = new List<Photo>
                    {
                        new Photo
                        {
                            URL = User.HDProfilePictureUrl,
                            Title = User.Fullname
                        }
                    },
                    ActionButtonPressed = index => PhotoBrowser.Close(),
                    EnableGrid = true,
                    StartIndex = 0
                };

                photoviewrer.Show();
            }
        }

        private async void btn_SavePhotoClick(object sender, EventArgs e)
        {
            // Disabling the button for the whole download stops a second tap from starting another
            // save.
            btn_SavePhoto.IsEnabled = false;
            btn_SavePhoto.Text = Strings.Resource.Saving;

            try
            {
                // Success or permission messages come from the service; a failed download or save
                // reaches this catch.
                await Task.Run(async () =>
                {
                    await DependencyService.Get<SavePhotoService>().downloadPhotoAsync(User.HDProfilePictureUrl,
                        User.Username, Strings.Resource.SavedWithSuccessful, Strings.Resource.PermissionError);
                });
            }
            catch(Exception ex)
            {
                // Only the error title is shown, as a long toast.
                DependencyService.Get<IMessage>().LongAlert(Strings.Resource.ErrorTitle);
            }

            // The button is restored once the download has finished or failed.
            btn_SavePhoto.Text = Strings.Resource.SavePhoto;
            btn_SavePhoto.IsEnabled = true;
        }

        private void PpClick(object sender, EventArgs e)
        {
            ShowUserPhoto();
        }

        /// <summary>
        /// The bottom panel appears only when both a username and a small profile picture URL
        /// exist; with caching off the image is requested again each time.
        /// </summary>
        private void ShowUserInfoLayout()
        {
            if(!string.IsNullOrEmpty(User?.Username))
            {
                if(!string.IsNullOrEmpty(User?.ProfilePictureUrl))
                { 
                    BottomStackLay.IsVisible = true;
                    p_Picture.Source = new UriImageSource
                    {
                        Uri = new Uri(User.ProfilePictureUrl),
                        CachingEnabled = false
                    };
                    p_Name.Text = User.Fullname;
                    p_userName.Text = $"@{User.Username}";
                }
            }
        }

        /// <summary>
        /// Navigation happens only when at least one list has items, so a call with empty or null
        /// lists leaves the page in place.
        /// </summary>
        private async Task GoToStoryPage()
        {
            if (User?.Stories?.Count > 0 || User?.Highlights?.Count > 0)
            {
                await Navigation.PushAsync(new StoryTabPage(User.Stories, User.Highlights, User.Username));
            }
        }

        /// <summary>
        /// Each known ExceptionType maps to one alert; HighlightsNotFound and any unlisted type
        /// show nothing, and an exception thrown by DisplayAlert itself is swallowed.
        /// </summary>
        private async Task ShowAlertByExceptionType(ZoomInstaException ex, string username = null)
        {
            try
            {
                switch (ex.ExceptionType)
                {
                    case ExceptionType.InputNotValid:
                        await DisplayAlert(Strings.Resource.ErrorTitle, Strings.Resource.ErrorMessage, Strings.Resource.OkeyButton);
                        break;
                    case ExceptionType.StoryNotFound:
                        await DisplayAlert(Strings.Resource.Info, Strings.Resource.StoryNotFound, Strings.Resource.OkeyButton);
                        break;
                    case ExceptionType.UserIsPrivate:
                        await DisplayAlert(Strings.Resource.Info, Strings.Resource.PrivateAccountMessage, Strings.Resource.OkeyButton);
                        break;
                    case ExceptionType.UserNotFound:
                        await DisplayAlert(Strings.Resource.Info, Strings.Resource.UserNotFound, Strings.Resource.OkeyButton);
                        break;
                    case ExceptionType.HighlightsNotFound:
                        break;
                }
            }
            catch (Exception ex2)
            {

            }
        }

        /// <summary>
        /// Picks the button and indicator for the action; for any other action type the fresh,
        /// unattached controls created first are changed instead, so nothing visible changes.
        /// </summary>
        private void OpenLoadingButton(ActionType actionType, bool showing = true)
        {
            Button button = new Button();
            ActivityIndicator activity = new ActivityIndicator();

            if (actionType == ActionType.ShowProfilePhoto)
            {
                button = btn_Buyut;
                activity = loadingGif;
            }
            else if (actionType == ActionType.ShowStories)
            {
                button = btn_Hikaye;
                activity = loadingGif2;
            }

            // When hiding, the button's default label comes from ReturnDefaultButtonText rather
            // than a saved value.
            button.Text = showing ? Strings.Resource.LoadingText : ReturnDefaultButtonText(button);
            button.IsEnabled = !showing;

            activity.IsRunning = showing;
            activity.IsEnabled = showing;

            if (showing)
            {
                // Binds the indicator's visibility to IsBusy on its binding context; the binding
                // is set only when showing and is not removed when hiding.
                activity.SetBinding(IsVisibleProperty, "IsBusy");
            }
        }

        /// <summary>
        /// Matches by reference to one of the two page buttons and returns null for any other
        /// button.
        /// </summary>
        private string ReturnDefaultButtonText(Button button)
        {
            if(button == btn_Buyut)
            {
                return Strings.Resource.ShowPhoto;
            }
            else if(button == btn_Hikaye)
            {
                return Strings.Resource.ShowStory;
            }

            return null;
        }

    }
}
