namespace WELRITEC.ZBGJMain.Properties {
    // Strongly typed resources of the program; every image is the blank placeholder (Resources\placeholder.png).
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.ZBGJMain.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon AppIcon {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("AppIcon", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Ico {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ico", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LoginHead {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LoginHead", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NoRecord {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NoRecord", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Padding4Hot {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Padding4Hot", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Padding4Normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Padding4Normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Transparent {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Transparent", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap body2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("body2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btnclick {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btnclick", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btnmove {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btnmove", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap message {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("message", resourceCulture))); }
        }
    }
}
