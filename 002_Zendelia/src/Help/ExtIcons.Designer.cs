namespace Zendelia.Help
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    // Strongly-typed resource class for ExtIcons.resx.
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class ExtIcons
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ExtIcons()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Zendelia.Help.ExtIcons", typeof(ExtIcons).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap pdf
        {
            get { return (Bitmap)ResourceManager.GetObject("pdf", resourceCulture); }
        }

        internal static Bitmap htm
        {
            get { return (Bitmap)ResourceManager.GetObject("htm", resourceCulture); }
        }

        internal static Bitmap html
        {
            get { return (Bitmap)ResourceManager.GetObject("html", resourceCulture); }
        }

        internal static Bitmap exe
        {
            get { return (Bitmap)ResourceManager.GetObject("exe", resourceCulture); }
        }

        internal static Bitmap txt
        {
            get { return (Bitmap)ResourceManager.GetObject("txt", resourceCulture); }
        }

        internal static Bitmap Web
        {
            get { return (Bitmap)ResourceManager.GetObject("Web", resourceCulture); }
        }

        internal static Bitmap mail
        {
            get { return (Bitmap)ResourceManager.GetObject("mail", resourceCulture); }
        }
    }
}
