/*
 * Downloads pages from BaseAddress as UTF-8 strings: the full-size profile page or the stories
 * page for a user name, or any relative path such as a highlight Id. Each call opens and disposes
 * its own WebClient, blocks until the body arrives, and lets WebClient errors reach the caller.
 */
using System.Net;
using System.Text;

namespace ZoomInsta.Code
{
    public class ApiConnection
    {
        /// <summary>
        /// The site's address, ending in a slash; the host may point it elsewhere.
        /// </summary>
        public static string BaseAddress { get; set; } = "https://www.instadp.com/";

        public static string GetProfilePhoto(string userName)
        {
            using (var webClient = new WebClient { Encoding = Encoding.UTF8 })
                return webClient.DownloadString(BaseAddress + "fullsize/" + userName);
        }

        public static string GetStories(string userName)
        {
            using (var webClient = new WebClient { Encoding = Encoding.UTF8 })
                return webClient.DownloadString(BaseAddress + "stories/" + userName);
        }

        public static string GetHighlights(string id)
        {
            using (var webClient = new WebClient { Encoding = Encoding.UTF8 })
                return webClient.DownloadString(BaseAddress + id);
        }
    }
}
