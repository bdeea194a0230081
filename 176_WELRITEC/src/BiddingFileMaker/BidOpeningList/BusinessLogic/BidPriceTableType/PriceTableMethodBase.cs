using System.Collections.Generic;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType
{
    /// <summary>
    /// 报价表（开标一览表）处理基类：单清单、多清单、主从清单各自实现模板的保存、应用、复制，
    /// 报价文件的登记与报价表索引的更新（Factory.CreatePriceTableType 按 PriceTableType 创建）
    /// </summary>
    public abstract class PriceTableMethodBase
    {
        /// <summary>
        /// 当前报价表项
        /// </summary>
        protected BidPriceTableItemInfo _bpti;

        protected PriceTableMethodBase(BidPriceTableItemInfo bpti)
        {
            _bpti = bpti;
        }

        /// <summary>
        /// 将报价表保存为模板
        /// </summary>
        public abstract void SaveAsTemplate(string templatesPath);

        /// <summary>
        /// 应用模板中的报价表
        /// </summary>
        public abstract void ApplyTemplate(string templatesPath);

        /// <summary>
        /// 将报价表复制到勾选的报价表项
        /// </summary>
        public abstract string CopyTemplate(List<BidPriceTableItemInfo> checkedlist, string templatesPath);

        /// <summary>
        /// 报价表的文件列表
        /// </summary>
        public abstract List<string> AddBidPriceFile();

        /// <summary>
        /// 更新编辑目录下的报价表索引
        /// </summary>
        public abstract void UpdateBidPriceTableIndex(string editPath);
    }
}
