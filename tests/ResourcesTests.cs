/*
 * Loads resources from the library, including the designer .resx of three forms, by building each
 * form and reading an image or icon from it.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class ResourcesTests
    {
        [Fact]
        public void LibraryResourcesLoad()
        {
            Assert.NotNull(Zendelia.Properties.Resources.portOpen);
            // The bundled pdf icon is 16 pixels wide.
            Assert.Equal(16, Zendelia.Help.ExtIcons.pdf.Width);
            // Each form's designer code reads its own .resx (ComponentResourceManager).
            using (var os = new Zendelia.Os18Control())
            using (var trace = new Zendelia.DebugTrace.FormTraceSurguard(os))
            using (var prn = new Zendelia.Printer.PrnPreviewForm(new PrintDialog { Document = new PrintDocument() }))
                Assert.NotNull(prn.Icon);
        }
    }
}
