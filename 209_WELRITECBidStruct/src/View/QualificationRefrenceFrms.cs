using System.Collections.Generic;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View
{
    // The reference dialog of each qualification type (引用...): QualificationRefrenceFrm over the type's lists and file.

    public class QuaProveRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaProveRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification", "资质", "Qualification.xml")
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaListSTC; } set { OperationData.QuaListSTC = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaListSTCref; } set { OperationData.QuaListSTCref = value; } }
    }

    public class QuaCPRZRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaCPRZRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_CPRZ", "产品认证", OperationData.CPRZ_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaCPRZList; } set { OperationData.QuaCPRZList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaCPRZref; } set { OperationData.QuaCPRZref = value; } }
    }

    public class QuaHBTXRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaHBTXRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_HBTX", "环保体系", OperationData.HBTX_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaHBTXList; } set { OperationData.QuaHBTXList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaHBTXref; } set { OperationData.QuaHBTXref = value; } }
    }

    public class QuaHYPMRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaHYPMRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_HYPM", "建筑装饰装修工程", OperationData.HYPM_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaHYPMList; } set { OperationData.QuaHYPMList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaHYPMref; } set { OperationData.QuaHYPMref = value; } }
    }

    public class QuaSCXKRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaSCXKRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_SCXK", "生产许可证", OperationData.SCXK_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaSCXKList; } set { OperationData.QuaSCXKList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaSCXKref; } set { OperationData.QuaSCXKref = value; } }
    }

    public class QuaZLJXRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaZLJXRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_ZLJX", "施工总承包", OperationData.ZLJX_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZLJXList; } set { OperationData.QuaZLJXList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaZLJXref; } set { OperationData.QuaZLJXref = value; } }
    }

    public class QuaZLJX_SJRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaZLJX_SJRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_ZLJX_SJ", "施工总承包(劳务分包)", OperationData.ZLJX_SJ_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZLJXList_SJ; } set { OperationData.QuaZLJXList_SJ = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaZLJX_SJref; } set { OperationData.QuaZLJX_SJref = value; } }
    }

    public class QuaKJYFRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaKJYFRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_KJYF", "施工专业承包", OperationData.KJYF_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaKJYFList; } set { OperationData.QuaKJYFList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaKJYFref; } set { OperationData.QuaKJYFref = value; } }
    }

    public class QuaKJYF_SJRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaKJYF_SJRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_KJYF_SJ", "施工专业承包（专业分包）", OperationData.KJYF_SJ_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaKJYFList_SJ; } set { OperationData.QuaKJYFList_SJ = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaKJYF_SJref; } set { OperationData.QuaKJYF_SJref = value; } }
    }

    public class QuaZYJKRefrenceFrm : QualificationRefrenceFrm
    {
        public QuaZYJKRefrenceFrm(string workPath) : base(workPath, "EQ_Qualification_ZYJK", "质量管理体系", OperationData.ZYJK_FileName)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZYJKList; } set { OperationData.QuaZYJKList = value; } }
        protected override List<Qualification> RefList { get { return OperationData.QuaZYJKref; } set { OperationData.QuaZYJKref = value; } }
    }
}
