using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.Subject
{
    /// <summary>
    /// 需要修改的一些模型：（1）首先是制作文件的xml文件以及它们之间的关联性，目前共有三份xml文件（2）带有专业标识的模板文件
    /// （1）系统工程-分部分项工程量清单表（2）系统工程-分部分项工程量清单项表（3）系统工程-分部分项工程量清单项表：专业
    /// </summary>
    public abstract class SubjectBase
    {
        /// <summary>
        /// 投标报价单位信息表
        /// </summary>
        protected BidPriceTableItemInfo _bpti;
        /// <summary>
        /// 复制创建模板文件
        /// </summary>
        /// <param name="bpti"></param>
        public abstract void CopyTemplateFileByType(BidPriceTableItemInfo bpti);

        /// <summary>
        /// 根据包类型和专业类型定义当前的包类型
        /// </summary>
        public abstract void GetSubjectItemsAndUpdateXmlFile(BidPriceTableItemInfo bpti);
    }
}
