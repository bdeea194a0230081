namespace WELRITEC.QualificationAutoReference.Properties {

    /// <summary>
    ///   强类型资源类：每个图片都是空白占位图 Resources\placeholder.png
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.QualificationAutoReference.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Close {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Close", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap SaveAutoReference {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SaveAutoReference", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StartAutoReference {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StartAutoReference", resourceCulture))); }
        }
    }
}
