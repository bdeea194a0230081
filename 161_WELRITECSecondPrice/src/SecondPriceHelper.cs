using System;
using System.IO;

namespace WELRITEC.SecondPrice
{
    /// <summary>
    /// 售价文件的文件名与界面文字
    /// </summary>
    public static class SecondPriceHelper
    {
        public const string BidFileIndexTreeXmlName = "BidFileIndexTree.xml";
        public const string BidFileIndexXmlName = "BidFileIndex.xml";
        public const string BidPriceTableIndexXmlName = "BidPriceTableIndex.xml";
        public const string BidPriceTableDetailIndexFileName = "BidPriceTableDetailIndex.xml";
        public const string PriceXmlName = "BidPrice.xml";
        public const string deleteStr = "删除";
        public const string ImportStr = "导入";
        public const string ImportResponseStr = "导入响应文件";

        /// <summary>
        /// 报价编辑插件（WELRITEC.BidPrice.FrmPrice）所在的程序集（168 的 exe）
        /// </summary>
        public static string PriceDllPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BidPrice.exe"); }
        }
    }
}
