/*
 * Helpers the test classes share: DrawText writes a known picture and returns its path,
 * StartCamera starts the webcam through its interface, Find fetches a named control, and WaitFor
 * waits on the window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GALROVO.Image.Domain.Interfaces;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALROVO.Image.Tests
{
    // Pictures the tests draw themselves, and waiting on the window as a user would.
    internal static class Pictures
    {
        public static string DrawText(string pathAndFileName, string text)
        {
            using (var bmp = new Bitmap(480, 120))
            using (var graphics = Graphics.FromImage(bmp))
            using (var font = new Font("DejaVu Sans", 36))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(text, font, Brushes.Black, 10, 20);
                bmp.Save(pathAndFileName, ImageFormat.Png);
            }
            // Returning the path lets the call sit directly inside the code that uses the file.
            return pathAndFileName;
        }

        // Chooses the stand-in camera at the given resolution, as the window does, and starts it.
        public static IWebCamApplication StartCamera(SimpleInjector.Container container, int capability)
        {
            var webCamApp = container.GetInstance<IWebCamApplication>();
            webCamApp.SetDevice(0, 6, 3, 5, 1);
            webCamApp.GetCapabilitiesFromDevice();
            // The capability value is an index into the list that GetCapabilitiesFromDevice
            // returns. In these tests, 0 is 640 x 480 and 1 is 320 x 240.
            webCamApp.SetCapability(capability);
            webCamApp.StartCapture();
            System.Threading.Thread.Sleep(300);
            return webCamApp;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches every nested control. No match throws at the [0] index, and a control of
            // the wrong type fails the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                // DoEvents lets the form's posted updates run on this thread between checks. The
                // 10 s limit turns a hang into a failure.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
