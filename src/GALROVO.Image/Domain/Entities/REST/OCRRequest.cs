/*
 * Request for the capture, cut, read and validate flow. It holds where to save the captured
 * picture, the region to cut, the threshold, the expected words and the minimum similarity
 * percentage.
 */
namespace GALROVO.Image.Domain.Entities.REST
{
    public class OCRRequest
    {
        public string PathAndFileName { get; set; }
        public CutRequest CutRequest { get; set; }
        public float Threshold { get; set; }
        public string ExpectedWords { get; set; }
        public int Similarity { get; set; }
    }

    public class CutRequest
    {
        public int Top { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
