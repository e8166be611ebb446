using System.ComponentModel;

namespace Zendelia.Resource
{
    /// <summary>
    /// Nyelvi erõforrás betöltésére képes objektum interfésze
    /// </summary>
    public interface ILocalize
    {
        /// <summary>
        /// Kept out of the property grid.
        /// </summary>
        [Browsable(false)]
        LocalizeHelp Localize { get; }
    }
} // Zendelia.Resource
