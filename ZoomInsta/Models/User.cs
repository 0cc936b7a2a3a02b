/*
 * Scraped profile data. UserId can only be written, and Helper sets it to null. Stories and
 * Highlights remain null for private users.
 */
using System.Collections.Generic;

namespace ZoomInsta.Models
{
    public class User
    {
        private string userId;

        public string UserId { set => userId = value; }
        public string Username { get; set; }
        public string Fullname { get; set; }
        public string ProfilePictureUrl { get; set; }
        public string HDProfilePictureUrl { get; set; }
        public bool isPrivateUser { get; set; }
        public List<Story> Stories { get; set; }
        public List<Highlights> Highlights { get; set; }
    }
}
