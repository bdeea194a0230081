namespace WELRITEC.CountryPublicBiddingInfo.Properties {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。（图片为空白占位图）
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELRITEC.CountryPublicBiddingInfo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap appIcon8789 {
            get {
                object obj = ResourceManager.GetObject("appIcon8789", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap apply {
            get {
                object obj = ResourceManager.GetObject("apply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bg2 {
            get {
                object obj = ResourceManager.GetObject("bg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBackImg {
            get {
                object obj = ResourceManager.GetObject("btnBackImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_01 {
            get {
                object obj = ResourceManager.GetObject("close_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete2 {
            get {
                object obj = ResourceManager.GetObject("delete2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap horn {
            get {
                object obj = ResourceManager.GetObject("horn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logining {
            get {
                object obj = ResourceManager.GetObject("logining", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LOGO_1_ {
            get {
                object obj = ResourceManager.GetObject("LOGO_1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logoNoticeQrCode {
            get {
                object obj = ResourceManager.GetObject("logoNoticeQrCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap luban {
            get {
                object obj = ResourceManager.GetObject("luban", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap modify2 {
            get {
                object obj = ResourceManager.GetObject("modify2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap noticeQrcode {
            get {
                object obj = ResourceManager.GetObject("noticeQrcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap picLoading {
            get {
                object obj = ResourceManager.GetObject("picLoading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap printReceipt {
            get {
                object obj = ResourceManager.GetObject("printReceipt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap republish2 {
            get {
                object obj = ResourceManager.GetObject("republish2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap revocation2 {
            get {
                object obj = ResourceManager.GetObject("revocation2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap serveHeadPortrait_ {
            get {
                object obj = ResourceManager.GetObject("serveHeadPortrait_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stepBack {
            get {
                object obj = ResourceManager.GetObject("stepBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中标候选人_灰 {
            get {
                object obj = ResourceManager.GetObject("中标候选人_灰", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中标候选人_蓝 {
            get {
                object obj = ResourceManager.GetObject("中标候选人_蓝", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中标结果_灰 {
            get {
                object obj = ResourceManager.GetObject("中标结果_灰", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中标结果_蓝 {
            get {
                object obj = ResourceManager.GetObject("中标结果_蓝", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 公告 {
            get {
                object obj = ResourceManager.GetObject("公告", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 招标公告_灰 {
            get {
                object obj = ResourceManager.GetObject("招标公告_灰", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 招标公告_蓝 {
            get {
                object obj = ResourceManager.GetObject("招标公告_蓝", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 服务授权 {
            get {
                object obj = ResourceManager.GetObject("服务授权", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤1 {
            get {
                object obj = ResourceManager.GetObject("步骤1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤1_1 {
            get {
                object obj = ResourceManager.GetObject("步骤1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤2 {
            get {
                object obj = ResourceManager.GetObject("步骤2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤2_2 {
            get {
                object obj = ResourceManager.GetObject("步骤2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤3 {
            get {
                object obj = ResourceManager.GetObject("步骤3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤3_3 {
            get {
                object obj = ResourceManager.GetObject("步骤3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤4 {
            get {
                object obj = ResourceManager.GetObject("步骤4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤4_4 {
            get {
                object obj = ResourceManager.GetObject("步骤4_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤5 {
            get {
                object obj = ResourceManager.GetObject("步骤5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 步骤5_5 {
            get {
                object obj = ResourceManager.GetObject("步骤5_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 箭头1 {
            get {
                object obj = ResourceManager.GetObject("箭头1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 箭头2 {
            get {
                object obj = ResourceManager.GetObject("箭头2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 资格预审灰 {
            get {
                object obj = ResourceManager.GetObject("资格预审灰", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 资格预审蓝 {
            get {
                object obj = ResourceManager.GetObject("资格预审蓝", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
