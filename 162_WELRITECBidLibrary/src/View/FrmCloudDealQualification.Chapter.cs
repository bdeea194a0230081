using System.Collections.Generic;
using StructBaseModel = WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// The dialog as the qualification chapters of the bid-file tool (050's BLLBase: 新建, 修改) open it: the
    /// inputs are the chapter model's form configuration, and a record to modify is filled in first.
    /// </summary>
    public partial class FrmCloudDealQualification
    {
        public FrmCloudDealQualification(string folderName, string upLoadFileType, IModel model, string OrganizationName)
            : this(folderName, upLoadFileType, new List<LinQManage.Models.TConfigEditForm>(), OrganizationName)
        {
            ListFrmControl = model?.FormInfos?.FrmControllist ?? new List<FrmControl>();
        }

        public FrmCloudDealQualification(string folderName, string upLoadFileType, string editPath, IModel model, StructBaseModel.Qualification qualification)
            : this(folderName, upLoadFileType, model, null)
        {
            this.qualification = qualification;
            this.bidEditPath = editPath;
            IsAdd = false;
        }

        /// <summary>
        /// The library window's 修改: the inputs are the edit forms configured for the qualification type, the
        /// record's scans lie in editPath (the category's Images).
        /// </summary>
        public FrmCloudDealQualification(string folderName, string upLoadFileType, string editPath, List<LinQManage.Models.TConfigEditForm> configEditForms, StructBaseModel.Qualification qualification)
            : this(folderName, upLoadFileType, configEditForms, null)
        {
            this.qualification = qualification;
            this.bidEditPath = editPath;
            IsAdd = false;
        }
    }
}
