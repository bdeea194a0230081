/*
 * Applies all of BLLBase's loading, card, document and reference behaviour to a ModelBase chapter
 * model without overriding any of it. The constructor only hands the model to the base class and
 * keeps a second, ModelBase-typed reference to it.
 */
using System.Windows.Forms;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase;
using WELRITEC.BidQualification.Operation;
using Aspose.Words;
using Comm.Library.AsposeHelper;
using WELRITEC.ProjectService;
using Comm.Library.Log;
using WELRITEC.BidQualificationService;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels;
using WELRITEC.BaseHelper;
using Comm.Library.XML;
using WELRITEC.QualificationAutoReference.Common;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;

namespace WELRITEC.BidQualificationService.View
{
    public class EQ_Qualification_KCZZBLL : BLLBase
    {
        /// <summary>
        /// The same object the base class stores, kept here with its ModelBase type because the
        /// base class's own field is private and cannot be reached from this class.
        /// </summary>
        private ModelBase model;

        public EQ_Qualification_KCZZBLL(ModelBase t)
            : base(t)
        {
            this.model = t;
        }
    }
}
