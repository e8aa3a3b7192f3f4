/*
 * Input for comparing recognised text with expected words, leaving out ignored words, against a
 * required similarity percentage.
 */
namespace GALROVO.Image.Domain.Entities.Image
{
    public class ValidateOCRParams
    {
        public string OCR { get; set; }
        public string ExpectedWords { get; set; }
        public string IgnoredWords { get; set; }
        public int Similarity { get; set; }
    }
}
