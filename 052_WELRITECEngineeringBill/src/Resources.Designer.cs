namespace WELRITEC.EngineeringBill
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager manager = new ResourceManager("WELRITEC.EngineeringBill.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static Bitmap add
        {
            get
            {
                object obj2 = ResourceManager.GetObject("add", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap BillProjectSelected
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BillProjectSelected", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap BillProjectUnSelected
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BillProjectUnSelected", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap BillUnitImport
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BillUnitImport", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap BillUnitSelected
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BillUnitSelected", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap BillUnitUnSelected
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BillUnitUnSelected", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap changemessage
        {
            get
            {
                object obj2 = ResourceManager.GetObject("changemessage", resourceCulture);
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

        internal static Bitmap down
        {
            get
            {
                object obj2 = ResourceManager.GetObject("down", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap importTemplate
        {
            get
            {
                object obj2 = ResourceManager.GetObject("importTemplate", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap noticemessage
        {
            get
            {
                object obj2 = ResourceManager.GetObject("noticemessage", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap prjInfoBlue
        {
            get
            {
                object obj2 = ResourceManager.GetObject("prjInfoBlue", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap prjInfoWhite
        {
            get
            {
                object obj2 = ResourceManager.GetObject("prjInfoWhite", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap remove
        {
            get
            {
                object obj2 = ResourceManager.GetObject("remove", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap root
        {
            get
            {
                object obj2 = ResourceManager.GetObject("root", resourceCulture);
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

        internal static Bitmap up
        {
            get
            {
                object obj2 = ResourceManager.GetObject("up", resourceCulture);
                return (Bitmap) obj2;
            }
        }
    }
}
