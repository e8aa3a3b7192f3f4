/*
 * Result of validation: the text as read, its similarity percentage, and whether it passed.
 */
namespace GALROVO.Image.Domain.Entities.REST
{
    public class OCRResponse
    {
        public string OCR { get; set; }
        public double Similarity { get; set; }
        public bool Passed { get; set; }
    }
}
