using System.Collections.Generic;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View.QualificationView
{
    /// <summary>
    /// A card of one qualification type: shown as the general card, kept in its type's list and file
    /// (OperationData), with a status callback of its own type that the type's form subscribes to.
    /// </summary>
    public abstract class QualificationTypeCard<T> : QualificationCard where T : QualificationTypeCard<T>
    {
        public new delegate void upDataDelegate();
        public new static upDataDelegate UpStatus;

        protected QualificationTypeCard(Qualification qualification) : base(qualification)
        {
        }

        protected override void RaiseUpStatus()
        {
            if (UpStatus != null)
                UpStatus();
        }
    }

    public class QuaZXDJCard : QualificationTypeCard<QuaZXDJCard>
    {
        public QuaZXDJCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZXDJList; } }
        protected override string OwnFileName { get { return OperationData.ZXDJ_FileName; } }
    }

    public class QuaSCXKCard : QualificationTypeCard<QuaSCXKCard>
    {
        public QuaSCXKCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaSCXKList; } }
        protected override string OwnFileName { get { return OperationData.SCXK_FileName; } }
    }

    public class QuaCPRZCard : QualificationTypeCard<QuaCPRZCard>
    {
        public QuaCPRZCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaCPRZList; } }
        protected override string OwnFileName { get { return OperationData.CPRZ_FileName; } }
    }

    public class QuaHBTXCard : QualificationTypeCard<QuaHBTXCard>
    {
        public QuaHBTXCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaHBTXList; } }
        protected override string OwnFileName { get { return OperationData.HBTX_FileName; } }
    }

    public class QuaXJSCard : QualificationTypeCard<QuaXJSCard>
    {
        public QuaXJSCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaXJSList; } }
        protected override string OwnFileName { get { return OperationData.XJS_FileName; } }
    }

    public class QuaZYJKCard : QualificationTypeCard<QuaZYJKCard>
    {
        public QuaZYJKCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZYJKList; } }
        protected override string OwnFileName { get { return OperationData.ZYJK_FileName; } }
    }

    public class QuaZLJXCard : QualificationTypeCard<QuaZLJXCard>
    {
        public QuaZLJXCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZLJXList; } }
        protected override string OwnFileName { get { return OperationData.ZLJX_FileName; } }
    }

    public class QuaZLJXCard_SJ : QualificationTypeCard<QuaZLJXCard_SJ>
    {
        public QuaZLJXCard_SJ(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaZLJXList_SJ; } }
        protected override string OwnFileName { get { return OperationData.ZLJX_SJ_FileName; } }
    }

    public class QuaKJYFCard : QualificationTypeCard<QuaKJYFCard>
    {
        public QuaKJYFCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaKJYFList; } }
        protected override string OwnFileName { get { return OperationData.KJYF_FileName; } }
    }

    public class QuaHYPMCard : QualificationTypeCard<QuaHYPMCard>
    {
        public QuaHYPMCard(Qualification qualification) : base(qualification)
        {
        }

        protected override List<Qualification> OwnList { get { return OperationData.QuaHYPMList; } }
        protected override string OwnFileName { get { return OperationData.HYPM_FileName; } }
    }
}
