// Stand-in for Transym's TOCR engine (a licensed Windows OCR library that no registry here serves).
// It has only the call that TOCRApplication makes, and does the recognition for real by handing
// the file to Debian's `tesseract` program (packages tesseract-ocr and tesseract-ocr-eng).
using System.Diagnostics;
using System.Text;

namespace Transym
{
    public static class TOCREngine
    {
        public const int TOCR_OK = 0;
        public const int TOCRERR_FAILED = 1;

        // Runs job jobNo on the image file; text is the recognised text, or the engine's error.
        public static int DoJob(int jobNo, string pathAndFileName, out string text)
        {
            var startInfo = new ProcessStartInfo("tesseract", "\"" + pathAndFileName + "\" stdout")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            try
            {
                using (var process = Process.Start(startInfo))
                {
                    var error = process.StandardError.ReadToEndAsync();
                    text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        text = error.Result;
                        return TOCRERR_FAILED;
                    }
                    return TOCR_OK;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                text = ex.Message;
                return TOCRERR_FAILED;
            }
        }
    }
}
