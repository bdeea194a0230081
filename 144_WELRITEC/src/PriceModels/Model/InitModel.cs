using System.Collections.Generic;

namespace WELRITEC.PriceModels.Model
{
    /// <summary>
    /// 金额属性类
    /// </summary>
    public class MoneyProptyList
    {
        /// <summary>
        /// 货币类型
        /// </summary>
        public string CurrencyName { get; set; }

        /// <summary>
        /// 货币类型代码
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// 货币单位
        /// </summary>
        public string Unit { get; set; }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public class InitModel
    {
        /// <summary>
        ///组件路径
        /// </summary>
        public string BidEditPath { get; set; }

        /// <summary>
        /// 页眉页脚XML文件名
        /// </summary>
        public string HeaderAndFooterFileName { get; set; }

        /// <summary>
        /// 表单项的XML文件名
        /// </summary>
        public string FormItemFileName { get; set; }

        /// <summary>
        /// 包名称
        /// </summary>
        public string PackName { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 属于当前招标书价格单位
        /// </summary>
        public List<MoneyProptyList> MoneyPropties { get; set; }


        /// <summary>
        /// 判断是否存在水印
        /// </summary>
        public bool IsHaveWaterMark { get; set; }

        /// <summary>
        /// The six header and footer strings hold the left, centre and right sections of the page
        /// header and footer.
        /// </summary>
        public string LeftHeaderValue { get; set; }

        public string CenterHeaderValue { get; set; }

        public string RightHeaderValue { get; set; }

        public string LeftFooterValue { get; set; }

        public string CenterFooterValue { get; set; }

        public string RightFooterValue { get; set; }


        /// <summary>
        /// Excel的文档属性文件名
        /// </summary>
        public readonly string docPropsFileName = "DocProps.xml";


    }
}
