/*
 * Turns a picture file into OCR text and an OCR verdict by copying, cropping and binarizing it
 * through fixed files under c:\temp, then passing the result to the injected OCR and validation
 * services. CaptureAndValidateOCR runs the whole chain in order: the webcam service writes the
 * photo, LoadImage copies it, Cut crops the copy, BlackAndWhite binarizes the crop and the OCR
 * service reads it. Each step writes to one fixed path and the next step reads that file, so calls
 * that share those files must not overlap. Every catch block only rethrows, so exceptions reach
 * the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Entities.REST;
using GALROVO.Image.Domain.Interfaces;

namespace GALROVO.Image.Application
{
    public class ImageApplication : IImageApplication
    {
        /// <summary>
        /// OCR engine; it receives the path of the binarized image and a job number.
        /// </summary>
        private readonly IOCRApplication __ocrApp;
        private readonly IWebCamApplication __webCamApp;
        private readonly IValidateOCRApplication __validateApp;

        //*** constructor ************************************************************

        public ImageApplication(
            IOCRApplication ocrApp,
            IWebCamApplication webCamApp,
            IValidateOCRApplication validateApp)
        {
            __ocrApp = ocrApp;
            __webCamApp = webCamApp;
            __validateApp = validateApp;
        }

        //*** methods ****************************************************************

        public IEnumerable<string> CaptureOCR(string pathAndFileName)
        {
            List<string> captures = new List<string>();

            try
            {
                int jobNo = 0;

                // Sweeps eleven thresholds from 0.85 down to 0.75 in steps of 0.01 (i = 85 gives
                // 0.85, i = 75 gives 0.75). It returns one OCR result per threshold, with job
                // numbers 0 to 10 in the same order. The runs are sequential because each one
                // overwrites the same bwImage.jpg before the OCR service reads it.
                for (int i = 85; i >= 75; i--)
                {
                    var threshold = i / 100f;
                    OCRParams ocrParams = new OCRParams
                    {
                        PathAndFileName = pathAndFileName,
                        Threshold = threshold,
                        JobNo = jobNo
                    };
                    captures.Add(CaptureOCR(ocrParams));
                    jobNo++;
                }
                return captures;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binarizes the file at the requested threshold, then hands the path of the binarized
        /// file, not the original, to the OCR service.
        /// </summary>
        public string CaptureOCR(OCRParams request)
        {
            try
            {
                string bwImage = BlackAndWhite(request.PathAndFileName, request.Threshold);

                return __ocrApp.CaptureOCR(bwImage, request.JobNo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string Cut(CutParams cutParams)
        {
            try
            {
                string croppedImage = "c:\\temp\\croppedImage.jpg";

                // A zero in any of Top, Left, Width or Height is rejected with ArgumentException
                // before any image is opened.
                if (cutParams.Top == 0
                    || cutParams.Left == 0
                    || cutParams.Width == 0
                    || cutParams.Height == 0)
                {
                    throw new ArgumentException("Invalid params");
                }

                // The target bitmap is exactly Width by Height, so drawing the source section at
                // 0,0 fills it. For Top 10, Left 20, Width 100 and Height 50, it copies source
                // pixels x 20 to 119 and y 10 to 59.
                using (Bitmap bmp = new Bitmap(cutParams.Width, cutParams.Height))
                using (Bitmap img = new Bitmap(cutParams.PathAndFileName))
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    Rectangle section = new Rectangle
                    {
                        Y = cutParams.Top,
                        X = cutParams.Left,
                        Width = cutParams.Width,
                        Height = cutParams.Height
                    };
                    graphics.DrawImage(img, 0, 0, section, GraphicsUnit.Pixel);
                    // Every call overwrites the same croppedImage.jpg.
                    bmp.Save(croppedImage);
                }

                return croppedImage;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string LoadImage(string pathAndFileName)
        {
            try
            {
                string original = "c:\\temp\\originalImage.jpg";

                // The previous copy is removed first so the Save below writes a fresh file.
                if (File.Exists(original))
                {
                    File.Delete(original);
                }

                // The source is re-encoded through a Bitmap rather than copied byte for byte, and
                // the using block disposes it so the source file is not held open afterwards.
                using (Bitmap img = new Bitmap(pathAndFileName))
                {
                    img.Save(original);
                }

                return original;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an in-memory copy that the caller owns and must dispose. Disposing the
        /// file-backed bitmap releases the file, so BlackAndWhite can draw into the copy and save
        /// it while the source file stays unchanged.
        /// </summary>
        private Bitmap LoadBitmapUnlocked(string pathAndFileName)
        {
            using (Bitmap raw = new Bitmap(pathAndFileName))
            {
                return new Bitmap(raw);
            }
        }

        public string BlackAndWhite(string pathAndFileName, float threshold)
        {
            try
            {
                string blackAndWhite = "c:\\temp\\bwImage.jpg";

                if (File.Exists(blackAndWhite))
                {
                    File.Delete(blackAndWhite);
                }

                using (Bitmap bmp = LoadBitmapUnlocked(pathAndFileName))
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    // Each row feeds one input channel equally into R, G and B with the luminance
                    // weights 0.299, 0.587 and 0.114, so every pixel becomes gray while alpha
                    // passes through. For example, pure red (1,0,0) becomes (0.299,0.299,0.299).
                    var colorMatrix = new float[][]
                    {
                        new float[] {0.299f, 0.299f, 0.299f, 0f, 0f},
                        new float[] {0.587f, 0.587f, 0.587f, 0f, 0f},
                        new float[] {0.114f, 0.114f, 0.114f, 0f, 0f},
                        new float[] {0f, 0f, 0f, 1f, 0f},
                        new float[] {0f, 0f, 0f, 0f, 1f},
                    };
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(new ColorMatrix(colorMatrix));
                    // After the gray conversion, each channel above the threshold goes to full and
                    // the rest go to zero. At threshold 0.80, a gray of 0.299 turns black.
                    attributes.SetThreshold(threshold, ColorAdjustType.Bitmap);
                    Rectangle destinationRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                    // Draws the bitmap onto itself through the attributes, so grayscale and
                    // threshold are applied in place before saving.
                    graphics.DrawImage(bmp, destinationRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
                    bmp.Save(blackAndWhite);
                }

                return blackAndWhite;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public OCRResponse CaptureAndValidateOCR(OCRRequest request)
        {
            try
            {
                var start = DateTime.Now;

                // The webcam service writes the current frame to the request path, and LoadImage
                // reads it back, so this call has to come first.
                __webCamApp.CaptureImage(request.PathAndFileName);
                CutParams cutParams = new CutParams
                {
                    PathAndFileName = LoadImage(request.PathAndFileName),
                    Top = request.CutRequest.Top,
                    Left = request.CutRequest.Left,
                    Width = request.CutRequest.Width,
                    Height = request.CutRequest.Height
                };
                // The cropped file is then OCRed at the request threshold with job number 0.
                OCRParams ocrParams = new OCRParams
                {
                    PathAndFileName = Cut(cutParams),
                    Threshold = request.Threshold,
                    JobNo = 0
                };
                ValidateOCRParams validateOCRParams = new ValidateOCRParams
                {
                    OCR = CaptureOCR(ocrParams),
                    ExpectedWords = request.ExpectedWords,
                    Similarity = request.Similarity
                };
                var response = __validateApp.ValidateOCR(validateOCRParams);

                // Prints the elapsed milliseconds of the whole chain to the console.
                Console.WriteLine((DateTime.Now - start).TotalMilliseconds);

                return response;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
