/*
 * Each test drives the app through a PhoneHost. The phone is fed text commands such as type, tap,
 * clip and close, and the test reads back what it printed. Every test gets its own captured
 * console, a SiteServer on a free port loaded from the accounts.json beside the test binaries,
 * ApiConnection pointed at that server, and a temporary storage folder. Some tests close the site
 * partway through. They then check that the app either reuses what it already fetched or reports
 * the failure. Dispose undoes each of these, so the next test starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Phone;
using Site;
using Xunit;
using ZoomInsta.Code;

namespace ZoomInsta.Tests
{
    /// <summary>
    /// The app as the phone stand-in runs it, against the site's replacement on a free port.
    /// </summary>
    public class AppTests : IDisposable
    {
        readonly StringWriter screen = new StringWriter();
        /// <summary>
        /// Console.SetOut is process-wide, so the real writer is kept here for Dispose to restore;
        /// otherwise later tests would keep writing into this test's buffer.
        /// </summary>
        readonly TextWriter console = Console.Out;
        readonly string storage = Directory.CreateTempSubdirectory("phone").FullName;
        readonly SiteServer site;
        readonly PhoneHost phone;

        public AppTests()
        {
            Console.SetOut(screen);
            site = new SiteServer(FreePort(), Path.Combine(AppContext.BaseDirectory, "accounts.json"));
            // BaseAddress is static and shared, so each test sets it to its own site before the
            // phone is created.
            ApiConnection.BaseAddress = site.BaseAddress;
            phone = new PhoneHost(storage);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            site.Dispose();
            Directory.Delete(storage, true);
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose an unused port. The listener is stopped at once so
            // that the caller's server can bind that number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs the commands and gives what the phone printed for them.</summary>
        string Do(params string[] commands)
        {
            // Clearing first means the returned text holds only what these commands printed. Item
            // reads the same buffer, so it sees the output of the latest Do.
            screen.GetStringBuilder().Clear();
            foreach (var command in commands)
                phone.Run(command);
            return screen.ToString();
        }

        /// <summary>The number of the last element on the screen whose line holds the text.</summary>
        string Item(string text) =>
            Regex.Matches(screen.ToString(), @"^\[(\d+)\] (.*)$", RegexOptions.Multiline).Last(m => m.Groups[2].Value.Contains(text)).Groups[1].Value;

        string Open(string name, string button)
        {
            // Item(button) is evaluated before the tap runs, so it searches the output of this
            // type command; element 3 is used as the input entry.
            Do($"type 3 {name}");
            return Do("tap " + Item(button));
        }

        [Fact]
        public void MainPage_Opens_AndInfoShowsItsAlert()
        {
            // Both checks read the screen that Do printed, so the alert test looks up the info
            // icon's number in the output of the first tap.
            Assert.Contains("Entry InputData", Do("tap 99"));
            Assert.Contains("ALERT Info: Accessing to profile picture", Do("tap " + Item("infoBlack.png")));
        }

        [Fact]
        public void Paste_FillsTheEntryFromTheClipboard_AndVibrates()
        {
            Do("clip https://www.instagram.com/oceanview?igshid=1");
            var output = Do("tap " + Item("pasteTextIcon.png"));
            Assert.Contains("VIBRATE 100 ms", output);
            Assert.Contains("Entry InputData \"https://www.instagram.com/oceanview?igshid=1\"", output);
        }

        [Fact]
        public void ShortInput_GivesTheErrorAlert_OnEitherButton()
        {
            Assert.Contains("ALERT Error: Something went wrong!", Open("ab", "btn_Buyut"));
            Assert.Contains("ALERT Error: Something went wrong!", Do("tap " + Item("btn_Hikaye")));
        }

        [Fact]
        public void ShowPhoto_OpensTheFullSizePhotoAfterTheAd_FillsThePanel_AndReusesTheAccount()
        {
            var output = Open("https://www.instagram.com/oceanview", "btn_Buyut");
            // The regex requires the ad line to come before the PHOTO line, so the full-size photo
            // opens only after the interstitial. 1024 is SiteServer.PlaceholderSize, the size of
            // every media file the site serves.
            Assert.Matches(@"AD interstitial\s+PHOTO " + Regex.Escape(site.BaseAddress) + @"media/oceanview_hd.jpg ""Ocean View"" \(1024 bytes\)", output);
            Assert.Contains("CircleImage p_Picture " + site.BaseAddress + "media/oceanview.jpg", output);
            Assert.Contains("Label p_userName \"@oceanview\"", output);

            Assert.Contains("PHOTO closed", Do("close"));
            // With the site closed, the second open can show the photo without an ALERT only by
            // reusing the account fetched the first time.
            site.Dispose();
            output = Do("type 3 oceanview", "tap " + Item("btn_Buyut"));
            Assert.Contains("PHOTO " + site.BaseAddress + "media/oceanview_hd.jpg", output);
            Assert.DoesNotContain("ALERT", output);
        }

        [Fact]
        public void Download_SavesTheFullSizePhoto()
        {
            Open("oceanview", "btn_Buyut");
            // SaveService names the file after the account plus a time stamp, and the success
            // toast follows the SAVED line.
            var saved = Regex.Match(Do("tap " + Item("btn_SavePhoto")), @"SAVED (.*ZOOM-INSTA/oceanview_.*\.jpg) \(1024 bytes\)\s+TOAST You can find it");
            Assert.True(saved.Success);
            Assert.Equal(SiteServer.PlaceholderSize, new FileInfo(saved.Groups[1].Value).Length);
        }

        [Fact]
        public void ShowStories_OpensAPageWithATileForEachStory_ThatShowAndSaveThem()
        {
            var output = Open("oceanview", "btn_Hikaye");
            Assert.Contains("TOAST Total <2>", output);
            Assert.Contains("== StoryTabPage ==", output);
            Assert.Contains("Image " + site.BaseAddress + "media/ocean1.jpg (tap)", output);

            Assert.Contains("PHOTO " + site.BaseAddress + "media/ocean1.jpg", Do("tap " + Item("ocean1.jpg")));
            Assert.Contains("PHOTO closed", Do("close"));
            // A story's Download button is numbered one after that story's image, so the image's
            // number plus one taps it.
            var save = Do("tap " + (int.Parse(Item("ocean2.jpg")) + 1));
            Assert.Matches(@"SAVED .*oceanview_.*\.mp4 \(1024 bytes\)\s+TOAST Video saved", save);
            Assert.Contains("Button \"Saved!\" (disabled)", save);
            site.Dispose();
            // The site is gone, so saving the other story fails. Its button then stays tappable as
            // Download instead of turning into a disabled Saved!.
            save = Do("tap " + (int.Parse(Item("ocean1.jpg")) + 1));
            Assert.Contains("TOAST Error", save);
            Assert.Contains("Button \"Download\" (tap)", save);
            output = Do("tap " + Item("ocean2.jpg"));
            Assert.Contains("== VideoBrowserPage ==", output);
            Assert.Contains("WebView myWebView " + site.BaseAddress + "media/ocean2.mp4", output);
        }

        [Fact]
        public void HighlightsTab_ListsHighlights_AndATapShowsAndKeepsItsStories()
        {
            Open("oceanview", "btn_Hikaye");
            var output = Do("tap " + Item("Tab \"Highlights\""));
            Assert.Contains("Label \"Waves\"", output);
            Assert.Contains("Label \"Boats\"", output);

            // A highlight's tappable element is numbered two before its title label.
            var waves = (int.Parse(Item("Label \"Waves\"")) - 2).ToString();
            output = Do("tap " + waves);
            Assert.Contains("media/wave2.jpg (tap)", output);
            site.Dispose();
            // A second tap after the site is closed must still list the highlight's stories, so
            // they were kept from the first tap. The CRASH check catches exceptions that
            // MainThreadContext trapped and printed.
            output = Do("tap " + waves);
            Assert.Contains("media/wave2.jpg (tap)", output);
            Assert.DoesNotContain("CRASH", output);
        }

        [Fact]
        public void UnknownAccount_GivesTheNotFoundAlert()
        {
            // The site answers 404 for a name missing from its data, and this alert is how the app
            // reports it.
            Assert.Contains("ALERT Info: Please enter instagram username", Open("nobody", "btn_Buyut"));
        }

        [Fact]
        public void PrivateAccount_GivesThePrivateAlert_OnTheFirstTap()
        {
            Assert.Contains("ALERT Info: It's a private account", Open("lockedbox", "btn_Hikaye"));
        }

        [Fact]
        public void AccountWithoutStories_GivesTheNoStoryAlert()
        {
            var output = Open("quietday", "btn_Hikaye");
            Assert.Contains("ALERT Info: There is no story to show :(", output);
            Assert.Contains("== MainPage ==", output);
        }

        [Fact]
        public void FailedSave_ShowsTheErrorMessage()
        {
            Open("smallpic", "btn_Buyut");
            // The page was loaded while the site was up, so only the download fails here. The
            // error toast must appear with no SAVED line.
            site.Dispose();
            var output = Do("tap " + Item("btn_SavePhoto"));
            Assert.Contains("TOAST Error", output);
            Assert.DoesNotContain("SAVED", output);
        }
    }
}
