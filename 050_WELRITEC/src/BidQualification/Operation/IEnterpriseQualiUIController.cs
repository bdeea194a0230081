using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualification.Operation
{
    /// <summary>
    /// 一个资格章节的编辑窗体（QuaMainFrm、PerformanceFrm），由 FrmEnterpriseQualificationMain 按章节类型创建
    /// </summary>
    public interface IEnterpriseQualiUIController
    {
        event EventHandler QualificationInfoChangeEvent;

        event EventHandler IsNoResponseEvent;

        BidFileIndexItem EqBidFileIndexItem { get; set; }

        IModel ModelInfo { get; }

        Form MainControl { get; }

        void InitData();

        void InitView();

        void AutoReferenceInitView();

        void Reload();

        List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "");

        bool BuildWordDoc();

        void AddRelevance(string memo);

        void DelRelevance();

        void CardDeal(CommonHelper.CardDealType dealType);
    }
}
