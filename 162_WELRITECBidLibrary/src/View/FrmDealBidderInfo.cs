using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 投标人基本情况 of a bid file (050's basic-info chapters open it, by the template type): a line for each text
    /// field of the chapter's form configuration (a required one is refused empty), the scans, and 确定, which hands
    /// the record to the chapter through EventReturnT as FrmDealBusinessLicense does (the library window's, with no
    /// chapter taking it, stores it in the library).
    /// </summary>
    public class FrmDealBidderInfo : FrmAddRecord
    {
        public event CommonHelper.ReturnStruct EventReturnT;

        private readonly List<KeyValuePair<string, TextBox>> _fields = new List<KeyValuePair<string, TextBox>>();
        private readonly IModel _model;
        private readonly string _editPath;
        private readonly BidderBasicInfo _edited;
        private readonly string _folderName;

        public FrmDealBidderInfo(string folderName, string upLoadFileType, IModel iModel) : base("添加投标人基本情况", folderName, upLoadFileType)
        {
            _model = iModel;
            _folderName = folderName;
            foreach (FrmControl control in iModel.FormInfos?.FrmControllist ?? new List<FrmControl>())
            {
                if (control.ControlType == "Text")
                    _fields.Add(new KeyValuePair<string, TextBox>(control.ModelName, AddText(control.LabText, control.IsCheckEmptyOrNull)));
            }
            AddScansAndButtons();
        }

        /// <param name="editPath">the bid file's edit folder; the record's scans lie in its files folder</param>
        public FrmDealBidderInfo(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : this(folderName, upLoadFileType, iModel)
        {
            Text = "修改投标人基本情况";
            _editPath = editPath;
            _edited = model;
            foreach (KeyValuePair<string, TextBox> field in _fields)
                field.Value.Text = Convert.ToString(typeof(BidderBasicInfo).GetProperty(field.Key)?.GetValue(model));
            LoadScans(model.ScanCertificateList);
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            BidderBasicInfo info = new BidderBasicInfo
            {
                Id = _edited != null ? _edited.Id : Guid.NewGuid().ToString("N"),
                MtType = _model.TemplateType,
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = scans
            };
            foreach (KeyValuePair<string, TextBox> field in _fields)
                typeof(BidderBasicInfo).GetProperty(field.Key)?.SetValue(info, field.Value.Text.Trim());
            if (EventReturnT == null)
            {
                // The library window's own 添加/修改 (no chapter takes the record): kept in the library, new scans in its Images.
                string failed;
                info.ScanCertificateList = CopyScansToLibrary(scans);
                if (!OperationData.quaDataBidderBasicInfo.SubmitOrModifyData(this, info, _edited, _folderName, out failed, LibraryXmlPath))
                    MessageBox.Show(failed, "提示");
                return;
            }
            string folder = TakeScansForChapter(scans, _editPath, _edited != null);
            if (EventReturnT != null)
                EventReturnT(info, _edited != null, folder);
        }
    }

    /// <summary>投标人基本情况（施工）</summary>
    public class FrmDealBidderInfoToConstruction : FrmDealBidderInfo
    {
        public FrmDealBidderInfoToConstruction(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType, iModel) { }

        public FrmDealBidderInfoToConstruction(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : base(folderName, upLoadFileType, editPath, iModel, model) { }
    }

    /// <summary>投标人基本情况（物资）</summary>
    public class FrmDealBidderInfoToMaterials : FrmDealBidderInfo
    {
        public FrmDealBidderInfoToMaterials(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType, iModel) { }

        public FrmDealBidderInfoToMaterials(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : base(folderName, upLoadFileType, editPath, iModel, model) { }
    }

    /// <summary>投标人基本情况（生产）</summary>
    public class FrmDealBidderInfoToProduction : FrmDealBidderInfo
    {
        public FrmDealBidderInfoToProduction(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType, iModel) { }

        public FrmDealBidderInfoToProduction(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : base(folderName, upLoadFileType, editPath, iModel, model) { }
    }

    /// <summary>投标人基本情况（监理）</summary>
    public class FrmDealBidderInfoToSupervision : FrmDealBidderInfo
    {
        public FrmDealBidderInfoToSupervision(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType, iModel) { }

        public FrmDealBidderInfoToSupervision(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : base(folderName, upLoadFileType, editPath, iModel, model) { }
    }

    /// <summary>投标人基本情况（勘察设计）</summary>
    public class FrmDealBidderInfoToSurveyDesign : FrmDealBidderInfo
    {
        public FrmDealBidderInfoToSurveyDesign(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType, iModel) { }

        public FrmDealBidderInfoToSurveyDesign(string folderName, string upLoadFileType, string editPath, IModel iModel, BidderBasicInfo model) : base(folderName, upLoadFileType, editPath, iModel, model) { }
    }
}
