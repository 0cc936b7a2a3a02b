/*
 * Failure kinds carried by ZoomInstaException, numbered 1 to 5.
 */
namespace ZoomInsta.Code
{
    public enum ExceptionType
    {
        UserNotFound = 1,
        UserIsPrivate = 2,
        StoryNotFound = 3,
        HighlightsNotFound = 4,
        InputNotValid = 5
    }
}
