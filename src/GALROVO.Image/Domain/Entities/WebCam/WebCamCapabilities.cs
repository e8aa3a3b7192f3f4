/*
 * One capture mode a camera offers: frame width, height and frames per second.
 */
namespace GALROVO.Image.Domain.Entities.WebCam
{
    public class WebCamCapabilities
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int FPS { get; set; }
    }
}
