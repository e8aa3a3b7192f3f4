/*
 * Builds a SimpleInjector container that maps the image, webcam, OCR and OCR-validation interfaces
 * and the main form to single shared instances, verifies it and returns it.
 */
using SimpleInjector;
using GALROVO.Image.Application;
using GALROVO.Image.Application.ExternalSources.TOCR;
using GALROVO.Image.Domain.Interfaces;

namespace GALROVO.Image.Forms
{
    public class BootStrapper
    {
        public static Container RegisterComponents()
        {
            var container = new Container();

            container.Register<IImageApplication, ImageApplication>(Lifestyle.Singleton);
            container.Register<IWebCamApplication, WebCamAForgeApplication>(Lifestyle.Singleton);
            container.Register<IOCRApplication, TOCRApplication>(Lifestyle.Singleton);
            container.Register<IValidateOCRApplication, ValidateOCRApplication>(Lifestyle.Singleton);

            container.Register<frmGalrovoImage>(Lifestyle.Singleton);

            // Verify builds every registration now, so a misconfigured dependency throws here at
            // startup instead of on first resolve.
            container.Verify();

            return container;
        }
    }
}
