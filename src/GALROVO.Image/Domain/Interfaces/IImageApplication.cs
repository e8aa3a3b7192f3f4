/*
 * Image operations that take and return file paths or text: OCR of a file, a single OCR run,
 * cutting a region, loading a picture into a work file, and the whole capture, cut, read and
 * validate flow.
 */
using System.Collections.Generic;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Entities.REST;

namespace GALROVO.Image.Domain.Interfaces
{
    public interface IImageApplication
    {
        IEnumerable<string> CaptureOCR(string pathAndFileName);
        string CaptureOCR(OCRParams request);
        string Cut(CutParams cutParams);
        string LoadImage(string pathAndFileName);
        OCRResponse CaptureAndValidateOCR(OCRRequest request);
    }
}
