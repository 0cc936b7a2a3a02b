/*
 * Shows a user's stories on the first tab and their highlights on the second, building every tile
 * in code. The constructor fills the story panel at once. The first switch to the second tab
 * builds a row of highlight thumbnails. Tapping a thumbnail loads that highlight's stories into
 * the highlights panel through the same FillStoryPageList, fetching them once and keeping them in
 * the highlight's StoryList. Each tile opens its photo or video on tap and saves it through
 * SavePhotoService. The field highligtsId remembers the highlight on show so that repeat taps are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZoomInsta.Code;
using ZoomInsta.Models;
using ZoomInsta.Services;

namespace ZoomInsta
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StoryTabPage : TabbedPage
    {
        private List<Story> stories;

        /// <summary>
        /// Each entry's StoryList starts out unfilled and is filled on first tap, so it serves as a
        /// per-highlight cache.
        /// </summary>
        private List<Highlights> highlightsInfoList;
        /// <summary>
        /// Id of the highlight whose stories are on show; compared on each tap to skip needless
        /// reloads.
        /// </summary>
        private string highligtsId;

        private string username;

        public StoryTabPage(List<Story> stories, List<Highlights> highlights, string username)
        {
            // Must run before FillStoryPageList, which writes into panels and the header defined
            // in the XAML.
            InitializeComponent();
            this.stories = stories;
            highlightsInfoList = highlights;
            this.username = username;

            FillStoryPageList(this.stories, Code.MediaType.Story);
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Index 1 is the highlights tab; GetHighlightsData guards itself, so coming back to
            // this tab does not rebuild the row.
            if (Children.IndexOf(CurrentPage) == 1)
            { 
                GetHighlightsData();
            }
        }

        void FillStoryPageList(List<Story> stories, MediaType mediaType)
        {
            // An empty but non-null list still raises the count toast (showing 0) before the
            // not-found label is added.
            if (stories != null)
            {
                DependencyService.Get<IMessage>().LongAlert(string.Format(Strings.Resource.TotalStoryMessage, stories.Count));
            }

            FlexLayout contentFlexLayout = new FlexLayout();
            // Clearing the chosen panel first makes each call replace the earlier tiles instead of
            // adding to them.
            switch (mediaType)
            {
                case MediaType.Story:
                    myStoryContent.Children.Clear();
                    contentFlexLayout = myStoryContent;
                    break;
                case MediaType.Highlights:
                    higlightsContent.Children.Clear();
                    contentFlexLayout = higlightsContent;
                    break;
            }

            if (stories == null || stories.Count == 0)
            {
                Label resultLabel = new Label
                {
                    Text = Strings.Resource.StoryNotFound,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                };

                contentFlexLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
                contentFlexLayout.Children.Add(resultLabel);

                return;
            }

            // A panel centered for an earlier empty list lays its tiles out from the top again.
            contentFlexLayout.VerticalOptions = LayoutOptions.Fill;

            foreach (var item in stories)
            {
                // The header is only updated when at least one story exists, so an empty list
                // leaves the earlier title in place.
                pageHeader.Text = string.Format(Strings.Resource.StoryPageTitle, username);

                TapGestureRecognizer tapPhoto = new TapGestureRecognizer();
                // Each loop pass has its own item, so every tile's handlers open and save that
                // tile's story.
                tapPhoto.Tapped += (s, e) =>
                {
                    ShowPhotoInBrowser(item.DisplayedUrl);
                };

                TapGestureRecognizer tapVideo = new TapGestureRecognizer();
                tapVideo.Tapped += async (s, e) =>
                {
                    await ShowVideoInBrowser(item.MediaUrl);
                };

                StackLayout stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                };

                // CachingEnabled false makes the image load afresh each time the panel is filled;
                // new Uri throws if DisplayedUrl is null or malformed.
                Image imgStory = new Image
                {
                    WidthRequest = 150,
                    HeightRequest = 266,
                    BackgroundColor = Color.FromHex("#4DFFFFFF"),
                    Aspect = Aspect.AspectFit,
                    Source = new UriImageSource
                    {
                        Uri = new Uri(item.DisplayedUrl),
                        CachingEnabled = false
                    }
                };

                // A null MediaUrl marks a photo, any other value a video; the same test picks the
                // save path in the button handler.
                if (item.MediaUrl == null)
                {
                    imgStory.GestureRecognizers.Add(tapPhoto); // Tap for photo
                }
                else
                {
                    imgStory.GestureRecognizers.Add(tapVideo); // Tap for video
                }


                Button btnSave = new Button
                {
                    HeightRequest = 30,
                    Text = Strings.Resource.Download,
                    FontSize = 10,
                    FontFamily = "AvenyTRegular.otf#Aventy-T Instagram",
                    Margin = new Thickness(0, 0, 0, 10),
                    CornerRadius = 6,
                    BackgroundColor = Color.ForestGreen,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    Padding = new Thickness(0),
                    TextColor = Color.White
                };

                // The button is disabled while saving to block a second download; it stays
                // disabled with Saved on success and is enabled again only on failure.
                btnSave.Clicked += async (e, s) =>
                {
                    btnSave.IsEnabled = false;
                    btnSave.Text = Strings.Resource.Saving;

                    try
                    {
                        if (item.MediaUrl == null)
                        {
                            await SavePhoto(item.DisplayedUrl, username);
                        }
                        else
                        {
                            await SaveVideo(item.MediaUrl, username);
                        }
                        btnSave.Text = Strings.Resource.Saved;
                    }
                    catch (Exception)
                    {
                        DependencyService.Get<IMessage>().LongAlert(Strings.Resource.ErrorTitle);
                        btnSave.Text = Strings.Resource.Download;
                        btnSave.IsEnabled = true;
                    }
                };

                ActivityIndicator activityIndicator = new ActivityIndicator
                {
                    Color = Color.Gray,
                    WidthRequest = 50,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    BindingContext = imgStory
                };

                // Bound to the image's IsLoading, so the spinner turns while the picture loads;
                // both sit in the grid's single cell, so it overlays the image.
                activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");

                Grid grid = new Grid()
                {
                    MinimumWidthRequest = 150,
                    MinimumHeightRequest = 266,
                    WidthRequest = 150,
                    HeightRequest = 266
                };

                grid.Children.Add(imgStory);
                grid.Children.Add(activityIndicator);

                stackLayout.Children.Add(grid);
                stackLayout.Children.Add(btnSave);

                contentFlexLayout.Children.Add(stackLayout);
            }
        }

        void ShowPhotoInBrowser(string url)
        {
            // An interstitial ad is shown first, then a browser holding just this one photo, whose
            // action button closes it.
            DependencyService.Get<IAdInterstitial>().ShowAd();
            Photo photo = new Photo();
            photo.Title = "";
            photo.URL = url;

            List<Photo> photoList = new List<Photo>();
            photoList.Add(photo);

            PhotoBrowser pb = new PhotoBrowser
            {
                Photos = photoList,
                ActionButtonPressed = (index) =>
                {
                    PhotoBrowser.Close();
                },
                EnableGrid = true,
                StartIndex = 0
            };
            pb.Show();
        }

        async Task ShowVideoInBrowser(string url)
        {
            await Navigation.PushAsync(new VideoBrowserPage(url));
        }

        async Task SavePhoto(string url, string username)
        {
            // The download runs on a worker thread and is awaited, so the button shows Saved only
            // after the file is saved, and a failure reaches the button's catch.
            await Task.Run(async () =>
            {
                await DependencyService.Get<SavePhotoService>()
                .downloadPhotoAsync(url, username, Strings.Resource.PhotoSavedMessage, Strings.Resource.PermissionError);
            });
        }

        async Task SaveVideo(string url, string username)
        {
            // Same pattern as SavePhoto, for the video file and message.
            await Task.Run(async () =>
            {
                await DependencyService.Get<SavePhotoService>()
                .downloadVideoAsync(url, username, Strings.Resource.VideoSavedMessage, Strings.Resource.PermissionError);
            });
        }

        /// <summary>
        /// Get user story list by highlights id
        /// </summary>
        /// <param name="currentHighligtsId">Current highlights id</param>
        async Task GetStoryListByHighligtId(string currentHighligtsId, object sender, EventArgs e)
        {
            // The highlight's StoryList doubles as the cache for its stories.
            Highlights highlight = highlightsInfoList.FirstOrDefault(x => x.Id == currentHighligtsId);
            // A null highlight or StoryList yields null from the comparison, which counts as not
            // filled.
            bool isStoryListFilled = highlight?.StoryList?.Count > 0 ? true : false;

            // Reloads when another highlight is tapped or the cache is empty. Tapping A then A
            // again skips the second call; tapping A, B, A shows A's cached stories the third time
            // without a fetch.
            if (highligtsId != currentHighligtsId || !isStoryListFilled)
            {
                ActivityIndicatorLayout.IsVisible = true;
                highligtsId = currentHighligtsId;

                if (!isStoryListFilled)
                {
                    List<Story> highligtStoryList = new List<Story>();

                    // The fetch runs on a worker thread; its result is assigned to the captured
                    // local and read after the await.
                    await Task.Run(async () =>
                    {
                        highligtStoryList = await Helper.GetStoriesByHighlightsId(currentHighligtsId);
                    });

                    // Whatever comes back is cached, but an empty list keeps isStoryListFilled
                    // false, so the next tap fetches again.
                    highlight.StoryList = highligtStoryList;

                    // A null result leaves the highlights panel as it was.
                    if (highligtStoryList != null)
                        FillStoryPageList(highligtStoryList, MediaType.Highlights);
                }
                else
                {
                    FillStoryPageList(highlight.StoryList, MediaType.Highlights);
                }

                try
                {
                    // Clears the active color from any earlier item, then marks sender, the tapped
                    // StackLayout; failures are ignored so the overlay below is still hidden.
                    higlightsTopList.Children.Where(x => x.BackgroundColor == Constants.ActiveHighlighItemColor).ToList().ForEach(x => x.BackgroundColor = Color.Transparent);
                    higlightsTopList.Children.FirstOrDefault(x => x == sender).BackgroundColor = Constants.ActiveHighlighItemColor;
                }
                catch (Exception)
                { }

                ActivityIndicatorLayout.IsVisible = false;
            }
        }

        void GetHighlightsData()
        {
            // Builds the row once: after it has children, later tab switches do nothing. A null
            // list leaves the row empty.
            if (highlightsInfoList != null && higlightsTopList.Children.Count == 0)
            {
                foreach (var item in highlightsInfoList)
                {
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += async (s, e) =>
                    {
                        // Once the stories are loaded, the tapped item is centered in the top
                        // strip and the content is scrolled back to its start; the cast holds
                        // because the recognizer is attached to a StackLayout.
                        await GetStoryListByHighligtId(item.Id, s, e);
                        await higlightsTopScroll.ScrollToAsync((StackLayout)s, ScrollToPosition.Center, true);
                        await higlightsContentScroll.ScrollToAsync(0, 0, true);
                    };

                    StackLayout stackLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Orientation = StackOrientation.Vertical
                    };

                    stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

                    // An 80 by 80 circular thumbnail, with its title label below it in the same
                    // tappable StackLayout.
                    ImageCircle.Forms.Plugin.Abstractions.CircleImage circleImage = new ImageCircle.Forms.Plugin.Abstractions.CircleImage();
                    circleImage.BorderColor = Color.LightGray;
                    circleImage.VerticalOptions = LayoutOptions.CenterAndExpand;
                    circleImage.Source = new UriImageSource
                    {
                        Uri = new System.Uri(item.DisplayedImageUrl),
                        CachingEnabled = false
                    };
                    circleImage.WidthRequest = 80;
                    circleImage.HeightRequest = 80;
                    circleImage.Margin = new Thickness(10, 10, 10, 5);

                    Label titleLabel = new Label
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Text = item.Title,
                        Margin = new Thickness(0, 0, 0, 10)
                    };

                    stackLayout.Children.Add(circleImage);
                    stackLayout.Children.Add(titleLabel);

                    higlightsTopList.Children.Add(stackLayout);
                }
            }
        }
    }
}
