/*
 * Checks that LoadImage copies a picture into the fixed work file with its size and pixels intact,
 * that Cut returns exactly the requested rectangle, and that Cut rejects a zero in any of its four
 * numbers. xUnit builds a new instance of this class, and so a new container, for each test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Interfaces;
using GALROVO.Image.Forms;
using Xunit;

namespace GALROVO.Image.Tests
{
    public class ImageTests
    {
        private readonly IImageApplication _imageApp = BootStrapper.RegisterComponents().GetInstance<IImageApplication>();

        private static Color PixelAt(int x, int y)
        {
            // Gives each pixel a distinct colour from its coordinates, so a misplaced crop shows
            // up. The largest values are 59*4=236, 49*4=196 and 108*2=216, all within 0–255.
            return Color.FromArgb(255, x * 4, y * 4, (x + y) * 2);
        }

        [Fact]
        public void LoadImage_CopiesThePictureToTheWorkFile_AndCut_GivesExactlyTheRegion()
        {
            using (var source = new Bitmap(60, 50))
            {
                for (int x = 0; x < 60; x++)
                {
                    for (int y = 0; y < 50; y++)
                    {
                        source.SetPixel(x, y, PixelAt(x, y));
                    }
                }
                source.Save("source.png", ImageFormat.Png);
            }

            var original = _imageApp.LoadImage("source.png");
            var cropped = _imageApp.Cut(new CutParams { PathAndFileName = original, Top = 10, Left = 20, Width = 30, Height = 15 });

            Assert.Equal("c:\\temp\\originalImage.jpg", original);
            using (var copy = new Bitmap(original))
            using (var cut = new Bitmap(cropped))
            {
                Assert.Equal(new Size(60, 50), copy.Size);
                Assert.Equal(PixelAt(59, 49), copy.GetPixel(59, 49));
                Assert.Equal(new Size(30, 15), cut.Size);
                for (int x = 0; x < 30; x++)
                {
                    for (int y = 0; y < 15; y++)
                    {
                        // Cut pixel (x,y) must equal source pixel (Left+x, Top+y). For x=y=0 that
                        // is source (20,10), whose colour is (80,40,60).
                        Assert.Equal(PixelAt(20 + x, 10 + y), cut.GetPixel(x, y));
                    }
                }
            }
        }

        [Theory]
        [InlineData(0, 1, 1, 1)]
        [InlineData(1, 0, 1, 1)]
        [InlineData(1, 1, 0, 1)]
        [InlineData(1, 1, 1, 0)]
        public void Cut_WithAZeroField_ThrowsInvalidParams(int top, int left, int width, int height)
        {
            // Each row sets a different one of Top, Left, Width or Height to zero, and each must
            // give the same exception and message.
            var error = Assert.Throws<ArgumentException>(() => _imageApp.Cut(new CutParams { PathAndFileName = "source.png", Top = top, Left = left, Width = width, Height = height }));

            Assert.Equal("Invalid params", error.Message);
        }
    }
}
