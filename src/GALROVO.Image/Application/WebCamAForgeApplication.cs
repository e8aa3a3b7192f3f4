/*
 * Drives a DirectShow webcam through AForge and keeps the newest frame so it can be saved to a
 * file on demand. Calls follow a fixed order: SetDevice picks the camera,
 * GetCapabilitiesFromDevice lists its modes, SetCapability picks one, StartCapture begins
 * streaming, CaptureImage saves the latest frame, and StopCapture drops the frame and signals the
 * device to stop. The device and the latest frame are static, so all instances share one camera
 * and one frame, and _imageLock guards that frame between the capture thread and callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using AForge.Video;
using AForge.Video.DirectShow;

using GALROVO.Image.Domain.Entities.WebCam;
using GALROVO.Image.Domain.Interfaces;

namespace GALROVO.Image.Application
{
    public class WebCamAForgeApplication : IWebCamApplication
    {
        private static VideoCaptureDevice _videoSource;
        /// <summary>
        /// Enumerated once in the constructor, and the indices used by GetAllDevices and SetDevice
        /// refer to this list.
        /// </summary>
        private FilterInfoCollection _videoSources;
        private IEnumerable<VideoCapabilities> _capabilities;
        private VideoCapabilities _capability;
        private static Bitmap _image;
        private static readonly object _imageLock = new object();

        //*** constructor ******************************************************************

        public WebCamAForgeApplication()
        {
            _videoSources = new FilterInfoCollection(FilterCategory.VideoInputDevice);
        }

        //*** methods **********************************************************************

        public IEnumerable<string> GetAllDevices()
        {
            try
            {
                List<string> devices = new List<string>();
                for (int i = 0; i < _videoSources.Count; i++)
                {
                    devices.Add(_videoSources[i].Name);
                }
                return devices;
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void SetDevice(int index, int focus, int zoom, int iris, int tilt)
        {
            try
            {
                // The index must fall within the enumerated device list. Focus, zoom, iris and
                // tilt are set as manual values, taking those properties out of the camera's
                // automatic control.
                _videoSource = new VideoCaptureDevice(_videoSources[index].MonikerString);
                _videoSource.SetCameraProperty(CameraControlProperty.Focus, focus, CameraControlFlags.Manual);
                _videoSource.SetCameraProperty(CameraControlProperty.Zoom, zoom, CameraControlFlags.Manual); 
                _videoSource.SetCameraProperty(CameraControlProperty.Iris, iris, CameraControlFlags.Manual); 
                _videoSource.SetCameraProperty(CameraControlProperty.Tilt, tilt, CameraControlFlags.Manual);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IEnumerable<WebCamCapabilities> GetCapabilitiesFromDevice()
        {
            try
            {
                // Requires SetDevice first. The list is stored so that SetCapability picks a mode
                // by the same index as in the returned list.
                _capabilities = _videoSource.VideoCapabilities;
                List<WebCamCapabilities> capabilitiesList = new List<WebCamCapabilities>();
                foreach (var cap in _capabilities)
                {
                    capabilitiesList.Add(new WebCamCapabilities { Width = cap.FrameSize.Width, Height = cap.FrameSize.Height, FPS = cap.AverageFrameRate });
                }
                return capabilitiesList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void SetCapability(int index)
        {
            _capability = _capabilities.ToList()[index];
        }

        public void StartCapture()
        {
            try
            {
                _videoSource.VideoResolution = _capability;
                // Until the first frame arrives, the stored frame is a blank bitmap of the chosen
                // size, so an early CaptureImage saves an empty image.
                _image = new Bitmap(_capability.FrameSize.Width, _capability.FrameSize.Height);
                _videoSource.NewFrame += (s, e) =>
                {
                    // The handler runs on the capture thread, and the lock keeps its
                    // dispose-and-replace from overlapping a Save in CaptureImage or the cleanup
                    // in StopCapture. The frame is cloned so the stored image is independent of
                    // the event's frame once the handler returns.
                    lock (_imageLock)
                    {
                        _image?.Dispose();
                        _image = (Bitmap)e.Frame.Clone();
                    }
                };
                _videoSource.Start();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void StopCapture()
        {
            try
            {
                // The frame is dropped before stopping, so a CaptureImage after this finds no
                // frame until StartCapture runs again.
                lock (_imageLock)
                {
                    if (_image != null)
                    {
                        _image.Dispose();
                        _image = null;
                    }
                }

                if (_videoSource != null && _videoSource.IsRunning)
                {

                    _videoSource.SignalToStop();

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void CaptureImage(string pathAndFileName)
        {
            try
            {
                if (File.Exists(pathAndFileName))
                {
                    File.Delete(pathAndFileName);
                }

                // Holding the lock keeps the capture thread from disposing the frame while it is
                // being saved.
                lock (_imageLock)
                {
                    _image.Save(pathAndFileName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
