using System.ComponentModel;
using System.Windows.Forms;
using MelneTor;
using MelneTor.Properties;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class ProgramResourcesTests
    {
        [Fact]
        public void ProgramResources_LoadAndSettingsRoundTrip()
        {
            Assert.Equal(256, Resources.RenteLio3_256.Width);
            Assert.Equal(48, Resources.wi0064_48x48.Width);
            Assert.NotNull(Resources.tick);

            var res = new ComponentResourceManager(typeof(mainForm));
            var list = new ImageList { ImageStream = (ImageListStreamer)res.GetObject("imageListStatus.ImageStream") };
            Assert.Equal(8, list.Images.Count);
            Assert.Contains("{0}", res.GetString("rssNewsPanel.HtmlTemplate"));

            string old = Settings.Default.UserMiscPath;
            Settings.Default.UserMiscPath = "/tmp/x";
            Settings.Default.Save();
            Settings.Default.UserMiscPath = "";
            Settings.Default.Reload();
            Assert.Equal("/tmp/x", Settings.Default.UserMiscPath);
            Settings.Default.UserMiscPath = old;
            Settings.Default.Save();

            using (var about = new AboutBox())
                Assert.Contains("RenteLio Magic", about.Text);
        }
    }
}
