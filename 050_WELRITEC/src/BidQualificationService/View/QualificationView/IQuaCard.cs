using System;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualificationService.View.QualificationView
{
    /// <summary>
    /// 资格卡片（一条资格记录的显示）
    /// </summary>
    public interface IQuaCard
    {
        bool IsCardSelected { get; set; }

        EventHandler UpdateSelectedStatus { get; set; }

        UpdateDelegateClass.upDateDelegate UpStatus { get; set; }

        T GetModel<T>() where T : IStructModel;

        void Init(IModel model = null);
    }
}
