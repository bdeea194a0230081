using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace WELRITEC.UnStructuredEditor.Properties;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                ResourceManager resourceManager = (resourceMan = new ResourceManager("WELRITEC.UnStructuredEditor.Properties.Resources", typeof(Resources).Assembly));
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

    internal static Bitmap addFile
    {
        get
        {
            object @object = ResourceManager.GetObject("addFile", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap bidFileDelete
    {
        get
        {
            object @object = ResourceManager.GetObject("bidFileDelete", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap DWG
    {
        get
        {
            object @object = ResourceManager.GetObject("DWG", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap Excel
    {
        get
        {
            object @object = ResourceManager.GetObject("Excel", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap NoFiles
    {
        get
        {
            object @object = ResourceManager.GetObject("NoFiles", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap PDF
    {
        get
        {
            object @object = ResourceManager.GetObject("PDF", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap PPT
    {
        get
        {
            object @object = ResourceManager.GetObject("PPT", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap sp
    {
        get
        {
            object @object = ResourceManager.GetObject("sp", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap zip
    {
        get
        {
            object @object = ResourceManager.GetObject("zip", resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal Resources()
    {
    }
}
