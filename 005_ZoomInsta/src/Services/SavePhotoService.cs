namespace ZoomInsta.Services
{
    /// <summary>
    /// Platform service that saves media, reporting one of the two given messages.
    /// </summary>
    public interface SavePhotoService
    {
        void downloadPhotoAsync(string pUrl, string pName, string successMessage, string errMessage);
        void downloadVideoAsync(string pUrl, string pName, string successMessage, string errMessage);
    }
}
