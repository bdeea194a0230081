namespace WELRITEC.BidLibrary.Properties {

    /// <summary>
    ///   强类型资源类：每个图片都是空白占位图 Resources\placeholder.png
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.BidLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap BracketRightThin {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BracketRightThin", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap EndStepFinished {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EndStepFinished", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap EndStepUnfinished {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("EndStepUnfinished", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ExpandMore_20 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExpandMore_20", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap MiddleStepFinished {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MiddleStepFinished", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap MiddleStepUnfinished {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MiddleStepUnfinished", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StartStepFinished {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StartStepFinished", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1grey {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1grey", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _2green {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_2green", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _2red {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_2red", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _3green {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_3green", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _3red {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_3red", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _4green {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_4green", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _4red {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_4red", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _5green {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_5green", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _5grey {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_5grey", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _5red {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_5red", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap add1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap addAttachment {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("addAttachment", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close_01 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_01", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap contentadd {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contentadd", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap contentdelete {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contentdelete", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap contentedit {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contentedit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap contentlook {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("contentlook", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap import {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("import", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Look {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Look", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap jia {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("jia", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap jian {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("jian", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvai1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvai1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvai2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvai2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvai3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvai3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvai4 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvai4", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvai5 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvai5", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nvaiOk {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nvaiOk", resourceCulture))); }
        }
    }
}
