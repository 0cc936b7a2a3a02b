/*
 * Turns input into a user name and scrapes the downloaded profile, stories and highlight pages
 * into User, Story and Highlights objects. GetUserInfoAndStories loads the profile page, then the
 * stories page, and passes that second document to GetStories and GetHighlights.
 * GetStoriesByHighlightsId sends a highlight page through the same GetStories. Parsing follows
 * fixed XPath positions, so a changed layout shows up as null nodes: the list readers swallow them
 * and the user reader retries.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ZoomInsta.Code.ExceptionHandlers;
using ZoomInsta.Models;

namespace ZoomInsta.Code
{
    public class Helper
    {
        public static string GetUsernameWithValidation(string inputValue)
        {
            if (inputValue == null || inputValue.Length <= 2)
                throw new ZoomInstaException(ExceptionType.InputNotValid);

            if (inputValue.Contains("https://"))
            {
                inputValue = Regex.Match(inputValue, @"com\/(.*?)(\?|$)").Value.Replace("com/", "").Replace("?", "");
            }

            return inputValue.Trim().Replace(" ", "");
        }

        /// <summary>
        /// Makes up to four attempts. Any exception, such as a null node from a changed layout, is
        /// caught, and the whole download and parse restarts on the same User. Once tryCounter
        /// reaches 3, the exception is rethrown.
        /// </summary>
        public static async Task<User> GetUserInfoAndStories(string username)
        {
            User user = new User();
            int tryCounter = 0;

            while (true)
            {
                try
                {
                    var contentHTML1 = ApiConnection.GetProfilePhoto(username);

                    HtmlDocument htmlDocument1 = new HtmlDocument();
                    htmlDocument1.LoadHtml(contentHTML1);
                    user.Username = htmlDocument1.DocumentNode.SelectSingleNode("/html/body/article/div/section[1]/div/span").InnerText.Trim();
                    user.Fullname = htmlDocument1.DocumentNode.SelectSingleNode("/html/body/article/div/section[1]/div/div[1]").InnerText.Trim();
                    var styleAttr = htmlDocument1.DocumentNode.SelectSingleNode("/html/body/article/div/section[1]/a").Attributes["style"].Value;
                    user.ProfilePictureUrl = Regex.Match(styleAttr, @"(http|ftp|https)://([\w_-]+(?:(?:\.[\w_-]+)+))([\w.,@?^=%&:/~+#-]*[\w@?^=%&/~+#-])?").Value;


                    // The HD link is optional; when no download-btn node exists, the regular
                    // picture address stands in for it.
                    try
                    {
                        user.HDProfilePictureUrl = htmlDocument1.DocumentNode.SelectSingleNode(".//*[contains(@class,'download-btn')]").Attributes["href"].Value;
                    }
                    catch (Exception ext)
                    {
                        user.HDProfilePictureUrl = user.ProfilePictureUrl;
                    }

                    user.UserId = null;

                    var contentHTML2 = ApiConnection.GetStories(username);

                    HtmlDocument htmlDocument2 = new HtmlDocument();
                    htmlDocument2.LoadHtml(contentHTML2);
                    var result = htmlDocument2.DocumentNode.SelectNodes("//div[contains(@class, 'result-private')]");

                    // A user is private when a result-private block exists and its first text
                    // lacks "No stories"; that message alone marks a public user with nothing
                    // posted. For private users Stories and Highlights stay null, not empty.
                    user.isPrivateUser = result != null && !result[0].InnerText.Contains("No stories") ? true : false;

                    if (!user.isPrivateUser)
                    {
                        user.Stories = GetStories(htmlDocument2);
                        user.Highlights = GetHighlights(htmlDocument2);
                    }
                }
                catch (Exception ex)
                {
                    if (tryCounter == 3)
                        throw ex;

                    tryCounter++;
                    continue;
                }

                break;
            }

            return user;
        }

        /// <summary>
        /// Reads one story list from section 2: ul[2] on a profile page and ul[1] on a highlight
        /// page, switching to the other list when the first has no items. XPath counts from 1,
        /// hence the loop bounds. If neither list exists, listItems.Count throws and the catch
        /// returns an empty list; a failure mid-loop returns the items gathered so far.
        /// </summary>
        public static List<Story> GetStories(HtmlDocument document,bool isHighightsStroies=false)
        {
            List<Story> stories = new List<Story>();
            try
            {
                int ulIndex = isHighightsStroies ? 1:2;
                var listItems = document.DocumentNode.SelectNodes($"/html/body/article/div/section[2]/ul[{ulIndex}]/li");

                if (listItems == null)
                {
                    ulIndex = ulIndex == 1 ? 2 : 1;
                    listItems = document.DocumentNode.SelectNodes($"/html/body/article/div/section[2]/ul[{ulIndex}]/li");
                }

                int countStories = listItems.Count;
                for (int i = 1; i <= countStories; i++)
                {
                    Story story = new Story();
                    var mediaNode = document.DocumentNode.SelectSingleNode($"/html/body/article/div/section[2]/ul[{ulIndex}]/li[{i}]/div/video");
                    // Image items only get DisplayedUrl; video items get the poster as
                    // DisplayedUrl and the source address as MediaUrl. An item without them is
                    // skipped, and the items after it are still read.
                    if (mediaNode == null)
                    {
                        mediaNode = document.DocumentNode.SelectSingleNode($"/html/body/article/div/section[2]/ul[{ulIndex}]/li[{i}]/div/img");
                        story.DisplayedUrl = mediaNode?.Attributes["src"]?.Value;
                    }
                    else
                    {
                        story.DisplayedUrl = mediaNode.Attributes["poster"]?.Value;
                        story.MediaUrl = mediaNode.SelectSingleNode("source")?.Attributes["src"]?.Value;
                        if (story.MediaUrl == null) continue;
                    }
                    if (story.DisplayedUrl != null)
                        stories.Add(story);
                }
            }
            catch(Exception ex) { }

            return stories;
        }

        /// <summary>
        /// Always reads ul[1] of section 2. The cover is the first URL in the div's style, and the
        /// link's href becomes the Id later passed to ApiConnection.GetHighlights. An item missing
        /// any node ends the loop through the catch, so a broken third item leaves only the first
        /// two.
        /// </summary>
        public static List<Highlights> GetHighlights(HtmlDocument document)
        {
            List<Highlights> highlights = new List<Highlights>();
            try
            {
                var listItems = document.DocumentNode.SelectNodes("/html/body/article/div/section[2]/ul[1]/li");
                int countStories = listItems.Count;

                for (int i = 1; i <= countStories; i++)
                {
                    Highlights highlight = new Highlights();
                    var imageStyle = document.DocumentNode.SelectSingleNode($"/html/body/article/div/section[2]/ul[1]/li[{i}]/a/div").Attributes["style"].Value;
                    highlight.DisplayedImageUrl = Regex.Match(imageStyle, @"(http|ftp|https)://([\w_-]+(?:(?:\.[\w_-]+)+))([\w.,@?^=%&:/~+#-]*[\w@?^=%&/~+#-])?").Value;
                    highlight.Title = document.DocumentNode.SelectSingleNode($"/html/body/article/div/section[2]/ul[1]/li[{i}]/a/span").InnerText.Trim();
                    highlight.Id = document.DocumentNode.SelectSingleNode($"/html/body/article/div/section[2]/ul[1]/li[{i}]/a").Attributes["href"].Value;
                    highlights.Add(highlight);
                }
            }
            catch(Exception ex) { }
            return highlights;
        }

        /// <summary>
        /// Downloads the page at a Highlights.Id and reads it trying ul[1] first.
        /// </summary>
        public static async Task<List<Story>> GetStoriesByHighlightsId(string Id)
        {
            var contentHTML = ApiConnection.GetHighlights(Id);
            HtmlDocument htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(contentHTML);
            return GetStories(htmlDocument, true);
        }
    }
}
