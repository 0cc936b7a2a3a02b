/*
 * One highlight. Id is the relative path for ApiConnection.GetHighlights, and Helper.GetHighlights
 * leaves StoryList null.
 */
using System.Collections.Generic;

namespace ZoomInsta.Models
{
    public class Highlights
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string DisplayedImageUrl { get; set; }
        public List<Story> StoryList { get; set; }
    }
}
