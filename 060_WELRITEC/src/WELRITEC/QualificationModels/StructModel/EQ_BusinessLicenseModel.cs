using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructModel
{
    /// <summary>
    /// 营业执照章节：库文件 BusinessLicense\BusinessLicense.xml，表单配置 BusinessLicense\BusinessLicenseFrm.xml
    /// </summary>
    public class EQ_BusinessLicenseModel : ModelBase
    {
        public override string QuaSignName { get { return "BusinessLicense"; } }

        public override string BidLibraryFileName { get { return "BusinessLicense.xml"; } }

        public override string DocFileName { get { return "BusinessLicense.docx"; } }

        public override string PdfFileName { get { return "BusinessLicense.pdf"; } }

        public override string ChapterType { get { return "EQ_BusinessLicense"; } }

        public override string TypeSerializeName { get { return "BusinessLicenses"; } }

        public override StructCategoryInfo CategoryType { get { return StructCategoryInfo.BUSINESS_LICENSE; } }

        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate { get; set; }
    }
}
