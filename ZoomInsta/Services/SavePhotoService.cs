using System.Threading.Tasks;

namespace ZoomInsta.Services
{
    /// <summary>
    /// Platform service that saves media, reporting one of the two given messages; the task
    /// ends when the file is saved and faults when the download or the save fails.
    /// </summary>
    public interface SavePhotoService
    {
        Task downloadPhotoAsync(string pUrl, string pName, string successMessage, string errMessage);
        Task downloadVideoAsync(string pUrl, string pName, string successMessage, string errMessage);
    }
}
