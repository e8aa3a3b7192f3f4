/*
 * Tests the OCR path: the window's OCR button, reading a drawn picture at several thresholds, the
 * capture, cut, read and validate flow on a running camera, and the cleaning, similarity and pass
 * rules of ValidateOCRApplication. Pictures.DrawText makes the expected text known exactly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALROVO.Image.Application;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Entities.REST;
using GALROVO.Image.Domain.Interfaces;
using GALROVO.Image.Forms;
using Xunit;

namespace GALROVO.Image.Tests
{
    public class OCRTests
    {
        private readonly SimpleInjector.Container _container = BootStrapper.RegisterComponents();

        [Theory]
        [InlineData("", "Similarity:100")]
        [InlineData("world", "Similarity:20")]
        public void TakeOCRAndCompare_ShowsTheTextAndTheSimilarity_LeavingIgnoredWordsOut(string ignoredWords, string similarity)
        {
            // The OCR button's output is expected to show this picture's text, so the picture is
            // drawn at this fixed path first.
            Pictures.DrawText("c:\\GALROVO\\WebCam\\GALROVO_WEBCAM.jpg", "HELLO WORLD");
            using (var form = _container.GetInstance<frmGalrovoImage>())
            {
                form.Show();
                Pictures.Find<TextBox>(form, "txtExpectedWords").Text = "WORLD";
                Pictures.Find<TextBox>(form, "txtIgnoredWords").Text = ignoredWords;

                Pictures.Find<Button>(form, "btnOCR").PerformClick();

                var shown = Pictures.Find<TextBox>(form, "txtOCR").Text;
                Assert.StartsWith("OCR: HELLO WORLD\n", shown);
                // The rows show the ignored-words box changing the score: with none the result is
                // 100, and ignoring 'world' gives 20.
                Assert.EndsWith("\r\n" + similarity, shown);
            }
        }

        [Fact]
        public void CaptureOCR_ReadsTheTextAtElevenThresholds()
        {
            var captures = _container.GetInstance<IImageApplication>().CaptureOCR(Pictures.DrawText("text.png", "HELLO WORLD"));

            Assert.Equal(11, captures.Count());
            // Trim makes the check ignore whitespace around the recognised text.
            Assert.All(captures, ocr => Assert.Equal("HELLO WORLD", ocr.Trim()));
        }

        [Fact]
        public void CaptureAndValidateOCR_CapturesCutsReadsAndValidates()
        {
            Environment.SetEnvironmentVariable("GALROVO_WEBCAM_IMAGE", Pictures.DrawText("scene.png", "HELLO WORLD"));
            var webCamApp = Pictures.StartCamera(_container, 0);
            try
            {
                // The cut covers x 5–475 and y 5–115, which fits both the 480 x 120 drawing and
                // the 640 x 480 frames of capability 0. Cleaning uppercases and drops the space,
                // so 'Hello World' scores 100 against 'HELLO WORLD' and passes the required 80.
                var response = _container.GetInstance<IImageApplication>().CaptureAndValidateOCR(new OCRRequest
                {
                    PathAndFileName = "capture.png",
                    CutRequest = new CutRequest { Top = 5, Left = 5, Width = 470, Height = 110 },
                    Threshold = 0.8f,
                    ExpectedWords = "Hello World",
                    Similarity = 80
                });

                Assert.Equal("HELLO WORLD", response.OCR.Trim());
                Assert.Equal(100, response.Similarity);
                Assert.True(response.Passed);
            }
            finally
            {
                // Stopping in finally keeps the camera from running on into later tests when an
                // assert fails.
                webCamApp.StopCapture();
            }
        }

        [Fact]
        public void CleanText_UppercasesAndDropsSpacesPunctuationAndAccents()
        {
            var validateApp = new ValidateOCRApplication();

            // The expected value shows the accent stripped (ã to A), spaces, punctuation and line
            // breaks dropped, '$' read as S and '1' as I, while '0' stays.
            Assert.Equal("SAOPAULOCUSTASI0", validateApp.CleanText("São Paulo: custa $10!\r\n"));
        }

        [Fact]
        public void CalculateSimilarity_IsOneLessTheEditsOverTheLongerText()
        {
            var validateApp = new ValidateOCRApplication();

            // Similarity is the edit count over the longer length, subtracted from 1. ABXD is one
            // change in four, 1-1/4=0.75. ABXYC needs two insertions over five letters, 1-2/5=0.6.
            // An empty text against three letters gives 1-3/3=0.
            Assert.Equal(0.75, validateApp.CalculateSimilarity("ABCD", "ABXD"));
            Assert.Equal(0.6, validateApp.CalculateSimilarity("ABC", "ABXYC"));
            Assert.Equal(0.0, validateApp.CalculateSimilarity("", "ABC"));
        }

        [Theory]
        [InlineData("HELLO WORLX", null, 90, 90, true)]
        [InlineData("HELLO WORLX", null, 91, 90, false)]
        [InlineData("HELLO WORLD 2", null, 100, 100, true)]
        [InlineData("NUMBER SEVEN HELLO WORLD", null, 90, 100, true)]
        [InlineData("HELLO LOTE 5 WORLD", ";lote 5;", 80, 100, true)]
        public void ValidateOCR_ComparesTheCleanedTextsAgainstTheExpectedSimilarity(string ocr, string ignoredWords, int expectedSimilarity, double similarity, bool passed)
        {
            // In row one, HELLOWORLX and HELLOWORLD differ by one letter in ten, giving 90. That
            // passes at 90 and fails at 91, so the limit is inclusive. Rows three and four still
            // score 100 with extra text around the expected words. Row five leaves out 'lote 5'
            // through the ';'-separated ignored list.
            var response = new ValidateOCRApplication().ValidateOCR(new ValidateOCRParams
            {
                OCR = ocr,
                ExpectedWords = "Hello World",
                IgnoredWords = ignoredWords,
                Similarity = expectedSimilarity
            });

            Assert.Equal(ocr, response.OCR);
            Assert.Equal(similarity, response.Similarity, 6);
            Assert.Equal(passed, response.Passed);
        }
    }
}
