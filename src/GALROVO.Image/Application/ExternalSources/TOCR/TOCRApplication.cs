/*
 * Runs one OCR job on an image file through TOCREngine.DoJob and returns the recognised text. Any
 * result other than TOCR_OK becomes an InvalidOperationException that carries the job number and
 * the engine's text.
 */
using System;
using Transym;
using GALROVO.Image.Domain.Interfaces;

namespace GALROVO.Image.Application.ExternalSources.TOCR
{
    public class TOCRApplication : IOCRApplication
    {
        //*** methods ****************************************************************

        public string CaptureOCR(string pathAndFileName, int jobNo)
        {
            try
            {
                string text;

                if (TOCREngine.DoJob(jobNo, pathAndFileName, out text) != TOCREngine.TOCR_OK)
                {
                    throw new InvalidOperationException($"TOCR job {jobNo} failed: {text}");
                }

                return text;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
