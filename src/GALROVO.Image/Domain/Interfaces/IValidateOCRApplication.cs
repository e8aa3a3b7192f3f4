/*
 * Scores recognised text against expected words and reports whether it reaches the required
 * similarity.
 */
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Entities.REST;

namespace GALROVO.Image.Domain.Interfaces
{
    public interface IValidateOCRApplication
    {
        OCRResponse ValidateOCR(ValidateOCRParams validateParams);
    }
}
