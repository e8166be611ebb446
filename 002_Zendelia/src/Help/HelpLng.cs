/*
 * Help menu entries for one language, keyed by a culture name such as hu-HU.
 */
namespace Zendelia.Help
{
    public class HelpLng
    {
        public string lng;
        public HelpItem[] items;
    }
}
