/*
 * A business-logic class built on BLLBase that keeps the model passed to its constructor and adds
 * nothing further.
 */
using WELRITEC.BaseHelper;

using WELRITEC.QualificationModels.StructModel;

using System.Windows.Forms;



using WELRITEC.QualificationModels.BidFileModel;

using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidQualificationService.View
{
    public class EQ_Qualification_CCCBLL : BLLBase
    {
        ModelBase model;
        public EQ_Qualification_CCCBLL(ModelBase t)
            : base(t)
        {
            model = t;
        }
    }
}
