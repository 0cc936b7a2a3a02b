using System.Net;
using System.Text;

namespace ZoomInsta.Code
{
    public class ApiConnection
    {
        /// <summary>
        /// Each call blocks until the whole page is downloaded and throws WebException on network
        /// or HTTP errors.
        /// </summary>
        public static string GetProfilePhoto(string userName)
        {
            var webClient = new WebClient { Encoding = Encoding.UTF8 };
            return webClient.DownloadString("https://www.instadp.com/fullsize/" + userName);
        }

        public static string GetStories(string userName)
        {
            var webClient = new WebClient { Encoding = Encoding.UTF8 };
            return webClient.DownloadString("https://www.instadp.com/stories/" + userName);
        }

        /// <summary>
        /// Id is appended as a path, so it must be the relative href taken from the highlights
        /// list.
        /// </summary>
        public static string GetHighlights(string id)
        {
            var webClient = new WebClient { Encoding = Encoding.UTF8 };
            return webClient.DownloadString("https://www.instadp.com/" + id);
        }
    }
}
