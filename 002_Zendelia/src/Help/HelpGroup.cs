/*
 * Help XML root: default language code plus one entry per language.
 */
namespace Zendelia.Help
{
    public class HelpGroup
    {
        public string defLng;
        public HelpLng[] lngs;
    }
}
