/*
 * Checks that the container builds, that each interface resolves to its concrete application
 * class, and that the main form can be resolved.
 */
using GALROVO.Image.Application;
using GALROVO.Image.Application.ExternalSources.TOCR;
using GALROVO.Image.Domain.Interfaces;
using GALROVO.Image.Forms;
using Xunit;

namespace GALROVO.Image.Tests
{
    public class StartTests
    {
        [Fact]
        public void RegisterComponents_VerifiesAndHandsOutTheFormAndTheApplications()
        {
            var container = BootStrapper.RegisterComponents();

            Assert.NotNull(container.GetInstance<frmGalrovoImage>());
            Assert.IsType<ImageApplication>(container.GetInstance<IImageApplication>());
            Assert.IsType<WebCamAForgeApplication>(container.GetInstance<IWebCamApplication>());
            Assert.IsType<TOCRApplication>(container.GetInstance<IOCRApplication>());
            Assert.IsType<ValidateOCRApplication>(container.GetInstance<IValidateOCRApplication>());
        }
    }
}
