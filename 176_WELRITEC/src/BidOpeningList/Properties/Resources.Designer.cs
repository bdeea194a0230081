namespace WELRITEC.BiddingFileMaker.BidOpeningList.Properties
{
    /// <summary>
    /// 报价表编辑窗的图片资源（按名称读取）
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap addCol { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("addCol"); } }
        internal static System.Drawing.Bitmap addRC { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("addRC"); } }
        internal static System.Drawing.Bitmap cancelMerge { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancelMerge"); } }
        internal static System.Drawing.Bitmap delCol { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delCol"); } }
        internal static System.Drawing.Bitmap delRC { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delRC"); } }
        internal static System.Drawing.Bitmap mergeCell { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("mergeCell"); } }
        internal static System.Drawing.Bitmap multiplequotatio { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("multiplequotatio"); } }
        internal static System.Drawing.Bitmap number { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("number"); } }
        internal static System.Drawing.Bitmap price { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("price"); } }
        internal static System.Drawing.Bitmap singlePrice { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("singlePrice"); } }
        internal static System.Drawing.Bitmap singlequotation { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("singlequotation"); } }
        internal static System.Drawing.Bitmap 单位 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("单位"); } }
        internal static System.Drawing.Bitmap 厂家 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("厂家"); } }
        internal static System.Drawing.Bitmap 地点 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("地点"); } }
        internal static System.Drawing.Bitmap 备注 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("备注"); } }
        internal static System.Drawing.Bitmap 子项数据汇总 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("子项数据汇总"); } }
        internal static System.Drawing.Bitmap 报价 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("报价"); } }
        internal static System.Drawing.Bitmap 数字 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("数字"); } }
        internal static System.Drawing.Bitmap 材质替换 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("材质替换"); } }
        internal static System.Drawing.Bitmap 汇总 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("汇总"); } }
        internal static System.Drawing.Bitmap 编号 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("编号"); } }
        internal static System.Drawing.Bitmap 背景框 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("背景框"); } }
        internal static System.Drawing.Bitmap 规格 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("规格"); } }
        internal static System.Drawing.Bitmap 项目 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("项目"); } }
    }
}
