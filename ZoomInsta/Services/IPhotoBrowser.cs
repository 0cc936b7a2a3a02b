/*
 * Contract to show a given PhotoBrowser and to close it.
 */
namespace ZoomInsta.Services
{
    public interface IPhotoBrowser
    {
        void Show(PhotoBrowser photoBrowser);
        void Close();
    }
}
