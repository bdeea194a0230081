using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructModel
{
    /// <summary>
    /// 项目负责人章节：库文件 ProjectLeader\ProjectLeader.xml，表单配置 ProjectLeader\ProjectLeaderFrm.xml
    /// </summary>
    public class EQ_ProjectLeaderModel : ModelBase
    {
        public override string QuaSignName { get { return "ProjectLeader"; } }

        public override string BidLibraryFileName { get { return "ProjectLeader.xml"; } }

        public override string DocFileName { get { return "ProjectLeader.docx"; } }

        public override string PdfFileName { get { return "ProjectLeader.pdf"; } }

        public override string ChapterType { get { return "EQ_ProjectLeader"; } }

        public override string TypeSerializeName { get { return "ProjectLeaders"; } }

        public override StructCategoryInfo CategoryType { get { return StructCategoryInfo.PROJECT_LEADER; } }

        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate { get; set; }
    }
}
