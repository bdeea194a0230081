namespace WELRITEC.BiddingTemplateForWord.Properties {
    
    /// <summary>
    ///   The Word material editor's images (blank placeholders), under the names its designer and code read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.BiddingTemplateForWord.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap MarkAdd {
            get {
                object obj = ResourceManager.GetObject("MarkAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MarkAdded {
            get {
                object obj = ResourceManager.GetObject("MarkAdded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导入素材模板 {
            get {
                object obj = ResourceManager.GetObject("导入素材模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导入文件 {
            get {
                object obj = ResourceManager.GetObject("导入文件", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
