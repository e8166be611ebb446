/*
 * Tests the RSS news panel against a local feed file and an unreachable address. Load sets up the
 * panel, starts the load and pumps window messages until RssEnd fires, then returns the text of
 * the panel's first child control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WebLib.RSS;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class WebLibTests
    {
        // Loads the feed and pumps messages until RssEnd arrives (RssEnd comes through BeginInvoke).
        private static string Load(string link)
        {
            // With MaxRssItem at 2, only the first two feed items are shown. Each item fills the
            // prefix with its title and link and then adds the suffix.
            var panel = new RssNewsPanel { RssLink = link, MaxRssItem = 2, HtmlTemplate = "<html>{0}</html>", HtmlTempItemPrefix = "<b>{0}</b> {1}|", HtmlItemSuffix = ";" };
            panel.CreateControl();
            bool end = false;
            panel.RssEnd += (s, e) => end = true;
            panel.RssLoad();
            // The wait gives up after 20 seconds, and the assert then fails if RssEnd never came.
            for (DateTime t = DateTime.Now.AddSeconds(20); !end && DateTime.Now < t; )
                Application.DoEvents();
            Assert.True(end);
            return panel.Controls[0].Text;
        }

        [Fact]
        public void NewsPanel_ShowsFeedItemsUpToMax()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<rss version=\"2.0\"><channel><title>N</title>"
                + "<item><title>One</title><link>http://a/1</link></item>"
                + "<item><title>Two</title><link>http://a/2</link></item>"
                + "<item><title>Three</title><link>http://a/3</link></item></channel></rss>");
            // Three items are in the feed, but the maximum of 2 leaves out "Three". The shown text
            // holds no tags.
            Assert.Equal("One http://a/1|;Two http://a/2|;", Load(file));
            File.Delete(file);
        }

        [Fact]
        public void NewsPanel_BadAddress_ShowsReason()
        {
            // Port 1 on the loopback address refuses the connection. The panel shows the link, a
            // line break and then the reason.
            Assert.Matches(@"^http://127\.0\.0\.1:1/rss\.xml\r\n.+", Load("http://127.0.0.1:1/rss.xml"));
        }
    }
}
