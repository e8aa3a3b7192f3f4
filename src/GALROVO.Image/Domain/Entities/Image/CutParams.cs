/*
 * Names an image file and a rectangle to cut from it, as top-left position plus size, in pixels.
 */
namespace GALROVO.Image.Domain.Entities.Image
{
    public class CutParams
    {
        public string PathAndFileName { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
