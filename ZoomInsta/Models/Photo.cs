/*
 * Pairs an image address with a title.
 */
namespace ZoomInsta.Models
{
    public class Photo
    {
        public string URL { get; set; }
        public string Title { get; set; }
    }
}
