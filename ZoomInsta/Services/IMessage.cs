/*
 * Contract for showing a message string through LongAlert.
 */
namespace ZoomInsta.Services
{
    public interface IMessage
    {
        void LongAlert(string message);
    }
}
