// 130's resources: its images under the names its forms read (blank placeholders in Resources.resx).
namespace WELRITEC.StructuralIndicators.Properties {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELRITEC.StructuralIndicators.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap CheckBoxChecked
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckBoxChecked", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap CheckBoxUn
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("CheckBoxUn", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ImportSource_Material
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("ImportSource_Material", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Made
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Made", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap NotMade
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("NotMade", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Transparent
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("Transparent", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap add
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("add", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap add2
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("add2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("copy", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap daochu__1_
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("daochu__1_", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap daoru
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("daoru", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delete
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap down
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("down", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap excel
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("excel", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importLocal
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("importLocal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importfromfile
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("importfromfile", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importfromtender
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("importfromtender", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap radio_checked
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("radio_checked", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap raido_unchecked
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("raido_unchecked", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap root
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("root", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap son
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("son", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sonnode
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("sonnode", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap tipsLB
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("tipsLB", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap up
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap @remove
        {
            get{
return (System.Drawing.Bitmap)ResourceManager.GetObject("remove", resourceCulture);
            }
        }

    }
}
