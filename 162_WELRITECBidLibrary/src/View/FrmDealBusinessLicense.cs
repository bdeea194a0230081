using System;
using System.Collections.Generic;
using LinQManage.Models;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 营业执照 of a bid file (050's 营业执照 chapter opens it; the library's category of this class is the licences):
    /// the add dialog's fields and scans, and 确定 hands the licence to the chapter through EventReturnBusinessLicense.
    /// A new licence's scans are read from where the user took them (DownloadUrl) and stored under FileId; an edited
    /// one keeps its Id, and all its scans lie in one folder under FileId, handed with the event.
    /// </summary>
    public class FrmDealBusinessLicense : FrmAddBusinessLicense
    {
        public new event CommonHelper.ReturnStruct EventReturnBusinessLicense;

        private readonly string _editPath;
        private readonly BusinessLicense _edited;

        public FrmDealBusinessLicense(string folderName, string upLoadFileType, IModel iModel) : base(folderName, upLoadFileType)
        {
        }

        /// <param name="editPath">the bid file's edit folder; the licence's scans lie in its files folder</param>
        public FrmDealBusinessLicense(string folderName, string upLoadFileType, string editPath, IModel iModel, BusinessLicense model) : base(folderName, upLoadFileType)
        {
            Text = "修改营业执照";
            _editPath = editPath;
            _edited = model;
            ShowRecord(model);
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            BusinessLicense license = ReadRecord(scans);
            if (_edited != null)
            {
                license.Id = _edited.Id;
                license.L_IsInAreaEnterprises = _edited.L_IsInAreaEnterprises;
            }
            else
                license.Id = Guid.NewGuid().ToString("N");
            string folder = TakeScansForChapter(scans, _editPath, _edited != null);
            if (EventReturnBusinessLicense != null)
                EventReturnBusinessLicense(license, _edited != null, folder);
        }
    }
}
