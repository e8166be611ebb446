// Stand-in for the outside library WebLib (WebLib.RSS.RssNewsPanel), which cannot be had.
// Loads the RSS 2.0 feed at RssLink (URL or file path) in the background, formats up to MaxRssItem
// items with the templates and shows them as plain text; RssEnd is raised when loading ends.
// Templates: in HtmlTempItemPrefix {0} = title, {1} = link, {2} = description; each item is
// followed by HtmlItemSuffix; in HtmlTemplate {0} = the items.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace WebLib.RSS
{
    public class RssNewsPanel : UserControl
    {
        public class RssNewsEventArgs : EventArgs
        {
        }

        public delegate void RssNewsEventHandler(object sender, RssNewsEventArgs e);

        public event RssNewsEventHandler RssEnd;

        public string RssLink { get; set; } = "";
        public int MaxRssItem { get; set; } = 10;
        public string HtmlTemplate { get; set; } = "{0}";
        public string HtmlTempItemPrefix { get; set; } = "{0}\r\n{1}\r\n{2}\r\n\r\n";
        public string HtmlItemSuffix { get; set; } = "";

        private readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };

        public RssNewsPanel()
        {
            Controls.Add(text);
        }

        public void RssLoad()
        {
            string link = RssLink;
            ThreadPool.QueueUserWorkItem(delegate
            {
                string result;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(link);
                    StringBuilder items = new StringBuilder();
                    int n = 0;
                    foreach (XmlNode item in doc.SelectNodes("/rss/channel/item"))
                    {
                        if (n++ >= MaxRssItem)
                            break;
                        items.Append(HtmlTempItemPrefix
                            .Replace("{0}", item["title"]?.InnerText)
                            .Replace("{1}", item["link"]?.InnerText)
                            .Replace("{2}", item["description"]?.InnerText)).Append(HtmlItemSuffix);
                    }
                    // Plain text control: markup is dropped.
                    result = WebUtility.HtmlDecode(Regex.Replace(HtmlTemplate.Replace("{0}", items.ToString()), "<[^>]*>", ""));
                }
                catch (Exception exp)
                {
                    result = link + "\r\n" + exp.Message;
                }
                MethodInvoker end = delegate
                {
                    text.Text = result;
                    RssEnd?.Invoke(this, new RssNewsEventArgs());
                };
                if (IsHandleCreated)
                    BeginInvoke(end);
                else
                    end();
            });
        }
    }
}
