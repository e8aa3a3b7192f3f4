// Stand-in for AForge.Video and AForge.Video.DirectShow (no registry here serves them, and this
// machine has no DirectShow and no camera). One stand-in camera, with only the members that
// frmGalrovoImage and WebCamAForgeApplication use. What it sees is the picture file named by the
// environment variable GALROVO_WEBCAM_IMAGE, drawn at the frame's top-left; without it, a blank frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public string Name { get; internal set; }
        public string MonikerString { get; internal set; }
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public const string StandInName = "GALROVO Stand-in Camera";
        public const string StandInMoniker = "@device:stand-in:galrovo-camera";

        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
            {
                Add(new FilterInfo { Name = StandInName, MonikerString = StandInMoniker });
            }
        }
    }

    public class VideoCapabilities
    {
        public Size FrameSize { get; internal set; }
        public int AverageFrameRate { get; internal set; }
    }

    public enum CameraControlProperty
    {
        Tilt = 1,
        Zoom = 3,
        Iris = 5,
        Focus = 6
    }

    [Flags]
    public enum CameraControlFlags
    {
        Manual = 2
    }

    public class VideoCaptureDevice
    {
        private readonly object _frameLock = new object();
        private volatile object _run;

        public VideoCaptureDevice(string deviceMoniker)
        {
            if (deviceMoniker != FilterInfoCollection.StandInMoniker)
            {
                throw new ArgumentException("No such video device: " + deviceMoniker);
            }
            VideoCapabilities = new[]
            {
                new VideoCapabilities { FrameSize = new Size(640, 480), AverageFrameRate = 15 },
                new VideoCapabilities { FrameSize = new Size(320, 240), AverageFrameRate = 30 }
            };
        }

        public event AForge.Video.NewFrameEventHandler NewFrame;

        public VideoCapabilities[] VideoCapabilities { get; }

        public VideoCapabilities VideoResolution { get; set; }

        public bool IsRunning => _run != null;

        /// <summary>
        /// Ignores its arguments and always returns true. Real AForge applies the setting to the
        /// camera and reports whether it succeeded.
        /// </summary>
        public bool SetCameraProperty(CameraControlProperty property, int value, CameraControlFlags controlFlags)
        {
            return true;
        }

        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            var capability = VideoResolution ?? VideoCapabilities[0];
            var scenePath = Environment.GetEnvironmentVariable("GALROVO_WEBCAM_IMAGE");
            var scene = string.IsNullOrEmpty(scenePath) ? null : new Bitmap(scenePath);
            var run = new object();
            _run = run;
            new Thread(() => Run(run, capability, scene)) { IsBackground = true }.Start();
        }

        // Once it returns, no further frame is raised.
        public void SignalToStop()
        {
            lock (_frameLock)
            {
                _run = null;
            }
        }

        private void Run(object run, VideoCapabilities capability, Bitmap scene)
        {
            using (scene)
            {
                while (_run == run)
                {
                    using (var frame = new Bitmap(capability.FrameSize.Width, capability.FrameSize.Height))
                    {
                        using (var graphics = Graphics.FromImage(frame))
                        {
                            graphics.Clear(Color.White);
                            if (scene != null)
                            {
                                graphics.DrawImage(scene, 0, 0, scene.Width, scene.Height);
                            }
                        }
                        lock (_frameLock)
                        {
                            if (_run == run)
                            {
                                NewFrame?.Invoke(this, new AForge.Video.NewFrameEventArgs(frame));
                            }
                        }
                    }
                    Thread.Sleep(1000 / capability.AverageFrameRate);
                }
            }
        }
    }
}
