namespace Zendelia.Control
{
    public enum DirModes
    {
        Horizontal, 
        Vertical
    };	   

    /// <summary>
    /// Presentation styles for pages.
    /// </summary>
    public enum WizardPageStyle{
        /// <summary>
        /// Selects how a wizard page is shown.
        /// </summary>
        Standard,
        Welcome,
        Finish,
        Custom
    }
} // Zendelia.Control
