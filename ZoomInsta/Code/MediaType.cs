/*
 * Kinds of media shown: story, highlights or single image, numbered from 1.
 */
namespace ZoomInsta.Code
{
    public enum MediaType
    {
        Story = 1,
        Highlights = 2,
        Image = 3
    }
}
