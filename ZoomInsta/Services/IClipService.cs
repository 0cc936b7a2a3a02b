/*
 * Contract for a service that supplies text through getText.
 */
namespace ZoomInsta.Services
{
    public interface IClipService
    {
        string getText();
    }
}
