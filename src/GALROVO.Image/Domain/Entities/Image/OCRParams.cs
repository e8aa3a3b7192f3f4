/*
 * Input for one OCR run: the image file, a threshold and the engine job number.
 */
namespace GALROVO.Image.Domain.Entities.Image
{
    public class OCRParams
    {
        public string PathAndFileName { get; set; }
        public float Threshold { get; set; }
        public int JobNo { get; set; }
    }
}
