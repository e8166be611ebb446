namespace MelneTor.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("MelneTor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap accept
        {
            get
            {
                object obj2 = ResourceManager.GetObject("accept", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap RenteLio3_256
        {
            get
            {
                object obj2 = ResourceManager.GetObject("RenteLio3_256", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap RenteLio3_3D_256
        {
            get
            {
                object obj2 = ResourceManager.GetObject("RenteLio3_3D_256", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap cross
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cross", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap delete
        {
            get
            {
                object obj2 = ResourceManager.GetObject("delete", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Event
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Event", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Filter
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Filter", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Inputs
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Inputs", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap magnifier
        {
            get
            {
                object obj2 = ResourceManager.GetObject("magnifier", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap page_find
        {
            get
            {
                object obj2 = ResourceManager.GetObject("page_find", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap page_save
        {
            get
            {
                object obj2 = ResourceManager.GetObject("page_save", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap SearchWebHS
        {
            get
            {
                object obj2 = ResourceManager.GetObject("SearchWebHS", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Setting
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Setting", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap table_edit
        {
            get
            {
                object obj2 = ResourceManager.GetObject("table_edit", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap table_go
        {
            get
            {
                object obj2 = ResourceManager.GetObject("table_go", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Telco
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Telco", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap tick
        {
            get
            {
                object obj2 = ResourceManager.GetObject("tick", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap wi0064_48x48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("wi0064-48x48", resourceCulture);
                return (Bitmap) obj2;
            }
        }
    }
}
