/*
 * One story item: MediaUrl is set only for videos; DisplayedUrl holds the image or poster.
 */
using ZoomInsta.Code;

namespace ZoomInsta.Models
{
    public class Story
    {
        public string MediaUrl { get; set; }
        public string DisplayedUrl { get; set; }
    }
}
