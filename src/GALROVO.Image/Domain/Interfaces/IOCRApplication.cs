/*
 * Reads the text in an image file as the given engine job.
 */
namespace GALROVO.Image.Domain.Interfaces
{
    public interface IOCRApplication
    {
        string CaptureOCR(string pathAndFileName, int jobNo);
    }
}
