namespace TalreRex.Properties
{
    /// <summary>
    /// 强类型资源类：界面图片（空白占位图）；监听证书 talrerex、NORLERIA_EV_ROOT、NORLERIA_OV_OCA 和测试证书
    /// test 不随程序发布（为 null，https 监听因此不可用，http 监听照常）
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("TalreRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap avater
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("avater", resourceCulture); }
        }

        internal static System.Drawing.Bitmap close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo_DL
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_DL", resourceCulture); }
        }

        internal static System.Drawing.Bitmap menu
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("menu", resourceCulture); }
        }

        internal static System.Drawing.Bitmap min_a
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("min_a", resourceCulture); }
        }

        internal static System.Drawing.Bitmap update
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("update", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 关于
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("关于", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 左上角图标
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("左上角图标", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 显示
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("显示", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 退出
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("退出", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 隐藏
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("隐藏", resourceCulture); }
        }

        internal static byte[] test
        {
            get { return (byte[])ResourceManager.GetObject("test", resourceCulture); }
        }

        internal static byte[] talrerex
        {
            get { return (byte[])ResourceManager.GetObject("talrerex", resourceCulture); }
        }

        internal static byte[] NORLERIA_EV_ROOT
        {
            get { return (byte[])ResourceManager.GetObject("NORLERIA_EV_ROOT", resourceCulture); }
        }

        internal static byte[] NORLERIA_OV_OCA
        {
            get { return (byte[])ResourceManager.GetObject("NORLERIA_OV_OCA", resourceCulture); }
        }
    }
}
