/*
 * Adds one public static text field to the partial form class, so that it is held once per
 * application domain instead of once per form.
 */
using Comm.Controls;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BiddingService;
using WELRITEC.TenderStructure;
using ObjectListViewEx;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Virtual;
using SourceGrid.Selection;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Any code can read or overwrite this value, and it persists across form instances, so
        /// later writes replace earlier ones.
        /// </summary>
        public static string str_label = "";
    }
}
