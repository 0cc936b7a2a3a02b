/*
 * The two actions on a user, profile photo or stories, numbered from 1.
 */
namespace ZoomInsta.Code
{
    public enum ActionType
    {
        ShowProfilePhoto = 1,
        ShowStories = 2
    }
}
