/*
 * One help menu entry: caption text and its file, web or mail target.
 */
namespace Zendelia.Help
{
    public class HelpItem
    {
        public string menu;
        public string path;
    }
}
