using System;
using System.Windows.Forms;
using WELRITEC.BaseModel;

namespace WELRITEC.Bid.Struct.Operation
{
    /// <summary>
    /// 一个企业资质章节的编辑窗体（BusinessFrm、QuaZXDJFrm ... FinanceFrm），由 216 的 FrmEnterpriseQualification 按章节类型创建
    /// </summary>
    public interface IEnterpriseQualiUIController
    {
        event EventHandler QualificationInfoChangeEvent;

        BidFileIndexItem EQBidFileIndexItem { get; set; }

        Form MainControl { get; }

        void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord);

        void BuildWordDoc();

        void addRelevance(string name);

        void delRelevance();
    }
}
