using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Words;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 一种资格章节的业务（BLLBase 及 EQ_章节类型BLL）：数据的加载、引用、卡片和 Word 章节的生成
    /// </summary>
    public interface IBLL
    {
        CommonHelper.ReturnStruct refEvent { get; set; }

        FlowLayoutPanel Container { set; }

        Panel SpecialCardContainer { set; }

        Control RealContainer { get; }

        List<SerailStyle> SerailStyleList { get; set; }

        Form GetRefForm<T>(IModel model, T tmodel, bool isHaveLeader = false) where T : IStructModel;

        void DeleteQualification();

        void XmlSerializerToFile<T>(IModel model) where T : IStructModel;

        List<TSource> LoadDataSource<TSource>(bool isFristLoad) where TSource : IStructModel;

        bool AutoReferenceLoadDataSource<TSource>() where TSource : IStructModel;

        void LoadView<T>(bool isFristLoad) where T : IStructModel;

        void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem);

        List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService) where T : IStructModel;

        void AddNewStructData();

        void ModifyStructData(IQuaCard selectedCard);

        object GetValue<T>(string propertyName, T item);

        void FrmInitEvent<T>(IEnterpriseQualiUIController form) where T : IStructModel, new();

        List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "");

        void NoResponseSaveDoc(Document noResponseDoc, BidFileIndexItem eqBidFileIndexItem);
    }
}
