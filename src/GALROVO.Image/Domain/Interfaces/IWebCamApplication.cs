/*
 * Camera control: list devices, pick one with focus, zoom, iris and tilt settings, read the
 * capture modes and pick one by index, then start, save a frame to a file, and stop.
 */
using System.Collections.Generic;
using GALROVO.Image.Domain.Entities.WebCam;

namespace GALROVO.Image.Domain.Interfaces
{
    public interface IWebCamApplication
    {
        IEnumerable<string> GetAllDevices();
        void SetDevice(int index, int focus, int zoom, int iris, int tilt);
        IEnumerable<WebCamCapabilities> GetCapabilitiesFromDevice();
        void SetCapability(int index);
        void StartCapture();
        void StopCapture();
        void CaptureImage(string pathAndFileName);
    }
}
