/*
 * Drives the camera through the main window and through IWebCamApplication: the device and
 * resolution lists, live frames in the picture box, saving a frame to the file path, and a frame
 * grab at the smaller resolution. The constructor shows a new form for each test, and Dispose
 * stops capture both ways and then disposes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALROVO.Image.Domain.Interfaces;
using GALROVO.Image.Forms;
using Xunit;

namespace GALROVO.Image.Tests
{
    public class WebCamTests : IDisposable
    {
        private readonly SimpleInjector.Container _container = BootStrapper.RegisterComponents();
        private readonly frmGalrovoImage _form;

        public WebCamTests()
        {
            // Camera frames in these tests are expected to show this drawn text, which the last
            // test checks pixel by pixel.
            Environment.SetEnvironmentVariable("GALROVO_WEBCAM_IMAGE", Pictures.DrawText("scene.png", "HELLO WORLD"));
            _form = _container.GetInstance<frmGalrovoImage>();
            _form.Show();
        }

        public void Dispose()
        {
            Pictures.Find<Button>(_form, "btnStopCapture").PerformClick();
            // Also stops through the interface, for tests that started the camera without the
            // form.
            _container.GetInstance<IWebCamApplication>().StopCapture();
            _form.Dispose();
        }

        private PictureBox StartCapture()
        {
            Pictures.Find<ComboBox>(_form, "cboDevices").SelectedIndex = 0;
            Pictures.Find<Button>(_form, "btnStartCapture").PerformClick();
            var picture = Pictures.Find<PictureBox>(_form, "picture");
            // Capture counts as ready only once the first frame reaches the picture box.
            Pictures.WaitFor(() => picture.Image != null);
            return picture;
        }

        [Fact]
        public void ChoosingTheListedCamera_ListsItsResolutionsAndSelectsTheFirst()
        {
            var devices = Pictures.Find<ComboBox>(_form, "cboDevices");
            Assert.Equal(new object[] { "GALROVO Stand-in Camera" }, devices.Items.Cast<object>());

            devices.SelectedIndex = 0;

            var resolutions = Pictures.Find<ComboBox>(_form, "cboResolutions");
            Assert.Equal(new object[] { "640 x 480", "320 x 240" }, resolutions.Items.Cast<object>());
            Assert.Equal(0, resolutions.SelectedIndex);
        }

        [Fact]
        public void StartCapture_ShowsLiveFramesOfTheChosenSize_AndStopCapture_ClearsThePicture()
        {
            var picture = StartCapture();
            Assert.Equal(new Size(640, 480), picture.Image.Size);
            var first = picture.Image;
            System.Threading.Thread.Sleep(300);
            // The thread sleeps without pumping messages, and the shown frame must stay the same
            // meanwhile. WaitFor's DoEvents then lets a new frame in.
            Assert.Same(first, picture.Image);
            Pictures.WaitFor(() => picture.Image != first);
            // A disposed Bitmap throws ArgumentException on Width, so this checks that the
            // replaced frame was disposed.
            Assert.Throws<ArgumentException>(() => first.Width);

            Pictures.Find<Button>(_form, "btnStopCapture").PerformClick();
            System.Threading.Thread.Sleep(200);
            // DoEvents runs the updates posted after stopping, so the picture can be cleared
            // before the check.
            System.Windows.Forms.Application.DoEvents();

            Assert.Null(picture.Image);
        }

        [Fact]
        public void CaptureImage_SavesTheFrameToTheFilePath_EachTime()
        {
            var path = Pictures.Find<TextBox>(_form, "txtFilePath").Text;
            for (int i = 0; i < 2; i++)
            {
                // Deleting the file first means each pass proves a fresh save rather than finding
                // the previous file.
                File.Delete(path);
                var picture = StartCapture();

                Pictures.Find<Button>(_form, "btnCapture").PerformClick();

                using (var saved = new Bitmap(path))
                {
                    Assert.Equal(new Size(640, 480), saved.Size);
                    Assert.Equal(saved.Size, picture.Image.Size);
                }
            }
        }

        [Fact]
        public void Application_CaptureImage_WritesTheLatestFrame()
        {
            var webCamApp = Pictures.StartCamera(_container, 1);

            webCamApp.CaptureImage("frame.png");
            webCamApp.StopCapture();

            using (var frame = new Bitmap("frame.png"))
            {
                Assert.Equal(new Size(320, 240), frame.Size);
                // At 320 x 240, the pixel at (300,200) lies in white background, while row 50 must
                // cross dark text strokes somewhere in x 0–299.
                Assert.Equal(Color.White.ToArgb(), frame.GetPixel(300, 200).ToArgb());
                Assert.Contains(Enumerable.Range(0, 300), x => frame.GetPixel(x, 50).GetBrightness() < 0.5f);
            }
        }
    }
}
