/*
 * Business logic for one qualification chapter that adds no behaviour of its own: everything comes
 * from BLLBase, which receives the ModelBase as an IModel.
 */
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary;
using Comm.Library.Log;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using Comm.Library.XML;
using WELRITEC.BidLibrary.View;
using System.Windows.Forms;

namespace WELRITEC.BidQualificationService.View
{
  public class EQ_Qualification_KCZZBLL : BLLBase
  {
    /// <summary>
    /// The same model the base class holds privately, kept here with the ModelBase type.
    /// </summary>
    private ModelBase model;

    public EQ_Qualification_KCZZBLL(ModelBase t)
      : base((IModel)t)
    {
      this.model = t;
    }
  }
}
