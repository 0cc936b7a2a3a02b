/*
 * Unit tests of Helper. They check its input validation and its parsing of hand-built
 * HtmlAgilityPack pages shaped like the site's, and its retry count against a local HttpListener
 * that answers every request with 404. The assembly attribute turns off parallel test runs. This
 * matters because AppTests redirects the process-wide console, and both classes set the static
 * ApiConnection.BaseAddress.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Xunit;
using ZoomInsta.Code;
using ZoomInsta.Code.ExceptionHandlers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZoomInsta.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// The markup goes into the second of two sections under article/div, the layout that
        /// SiteServer's Page builds, so Helper's XPaths find it. The first section is left empty.
        /// </summary>
        static HtmlDocument Page(string section2)
        {
            var document = new HtmlDocument();
            document.LoadHtml($"<html><body><article><div><section></section><section>{section2}</section></div></article></body></html>");
            return document;
        }

        [Theory]
        [InlineData(null)]
        [InlineData("ab")]
        public void GetUsernameWithValidation_RejectsNullOrShortInput(string input)
        {
            var ex = Assert.Throws<ZoomInstaException>(() => Helper.GetUsernameWithValidation(input));
            Assert.Equal(ExceptionType.InputNotValid, ex.ExceptionType);
        }

        [Theory]
        [InlineData("https://www.instagram.com/ocean.view?igshid=x1", "ocean.view")]
        [InlineData("https://instagram.com/oceanview", "oceanview")]
        [InlineData(" ocean view ", "oceanview")]
        public void GetUsernameWithValidation_GivesTheBareName(string input, string name)
        {
            // The cases show that the host and query string are stripped and that inner spaces are
            // removed: " ocean view " gives oceanview.
            Assert.Equal(name, Helper.GetUsernameWithValidation(input));
        }

        [Fact]
        public void GetStories_ReadsPhotoAndVideoItems()
        {
            var stories = Helper.GetStories(Page("<ul></ul><ul>"
                + "<li><div><img src=\"http://h.test/p.jpg\"></div></li>"
                + "<li><div><video poster=\"http://h.test/v.jpg\"><source src=\"http://h.test/v.mp4\"></video></div></li></ul>"));

            Assert.Equal(2, stories.Count);
            Assert.Equal("http://h.test/p.jpg", stories[0].DisplayedUrl);
            // A photo item has no separate media address, so MediaUrl stays null. For a video,
            // DisplayedUrl is the poster and MediaUrl is the source.
            Assert.Null(stories[0].MediaUrl);
            Assert.Equal("http://h.test/v.jpg", stories[1].DisplayedUrl);
            Assert.Equal("http://h.test/v.mp4", stories[1].MediaUrl);
        }

        [Fact]
        public void GetStories_FindsTheListAtTheOtherIndex_AndGivesEmptyWithoutOne()
        {
            // A highlight page has only one ul in the section, and GetStories still finds it
            // there. With true as the second argument and no list at all, GetStories gives an
            // empty list rather than throwing.
            var highlightPage = Page("<ul><li><div><img src=\"http://h.test/h.jpg\"></div></li></ul>");

            Assert.Equal("http://h.test/h.jpg", Assert.Single(Helper.GetStories(highlightPage)).DisplayedUrl);
            Assert.Empty(Helper.GetStories(Page(""), true));
        }

        [Fact]
        public void GetHighlights_ReadsTitleCoverAndHref()
        {
            var highlights = Helper.GetHighlights(Page("<ul><li><a href=\"highlights/ocean/1\">"
                + "<div style=\"background-image: url('http://h.test:81/c.jpg')\"></div><span> Waves </span></a></li></ul><ul></ul>"));

            var highlight = Assert.Single(highlights);
            Assert.Equal("Waves", highlight.Title);
            // The cover address is taken from url('...') in the style with its port kept, and the
            // spaces around the title are trimmed.
            Assert.Equal("http://h.test:81/c.jpg", highlight.DisplayedImageUrl);
            Assert.Equal("highlights/ocean/1", highlight.Id);
        }

        [Fact]
        public async Task GetUserInfoAndStories_TriesFourTimesThenThrows()
        {
            int port = AppTests.FreePort();
            int requests = 0;
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    Interlocked.Increment(ref requests);
                    // Every request fails, so each of Helper's attempts ends in a 404.
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            });
            ApiConnection.BaseAddress = $"http://127.0.0.1:{port}/";

            await Assert.ThrowsAsync<WebException>(() => Helper.GetUserInfoAndStories("nobody"));
            // Four requests means four attempts in all before the WebException reaches the caller.
            Assert.Equal(4, requests);
        }
    }
}
