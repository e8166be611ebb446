namespace Zendelia.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    // Strongly-typed resource class for Resources.resx.
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Zendelia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap portOpen
        {
            get { return (Bitmap)ResourceManager.GetObject("portOpen", resourceCulture); }
        }

        internal static Bitmap portClose
        {
            get { return (Bitmap)ResourceManager.GetObject("portClose", resourceCulture); }
        }

        internal static Bitmap arrowUp
        {
            get { return (Bitmap)ResourceManager.GetObject("arrowUp", resourceCulture); }
        }

        internal static Bitmap arrowDown
        {
            get { return (Bitmap)ResourceManager.GetObject("arrowDown", resourceCulture); }
        }

        internal static Bitmap star
        {
            get { return (Bitmap)ResourceManager.GetObject("star", resourceCulture); }
        }

        internal static Bitmap FillLeftHS
        {
            get { return (Bitmap)ResourceManager.GetObject("FillLeftHS", resourceCulture); }
        }

        internal static Bitmap FillRightHS
        {
            get { return (Bitmap)ResourceManager.GetObject("FillRightHS", resourceCulture); }
        }

        internal static Bitmap ActualSizeHS
        {
            get { return (Bitmap)ResourceManager.GetObject("ActualSizeHS", resourceCulture); }
        }

        internal static Bitmap PrintHS
        {
            get { return (Bitmap)ResourceManager.GetObject("PrintHS", resourceCulture); }
        }
    }
}
