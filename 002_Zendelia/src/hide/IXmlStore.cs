/*
 * Objects that XmlHelp stores; a saved group reloads only when GetXmlStoreVersion matches.
 */
namespace Zendelia.hide
{
    public interface IXmlStore
    {
        int GetXmlStoreVersion();
    }
}
