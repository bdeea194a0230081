/*
 * Shows one pack's supplier evaluation results in a virtual list, with the visible columns chosen
 * by the general file type. Type "49" hides the score, rank and recommendation columns. Types "09"
 * and "06" hide the shortlisted column. Setting MaximumWidth to 0 also keeps a hidden column from
 * being dragged back open.
 */
using WELRITEC.GeneralFileService.Model;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker.Controls
{
    public partial class CtrlSuppliers : UserControl
    {
        public CtrlSuppliers()
        {
            InitializeComponent();
        }


        public CtrlSuppliers(List<SupplierEvaluationResult> list, string generalType)
        {
            InitializeComponent();
            if (generalType == "49")
            {
                olvSortNo.Width = 0;
                olvRecommonedStr.Width = 0;
                olvEvaluationScore.Width = 0;
                olvSortNo.MaximumWidth = 0;
                olvRecommonedStr.MaximumWidth = 0;
                olvEvaluationScore.MaximumWidth = 0;
            }
            else if (generalType == "09" || generalType == "06")
            {
                olvWinTheBiddingStr.Width = 0;
                olvWinTheBiddingStr.MaximumWidth = 0;
            }


            // A null or empty list leaves the view empty.
            if (list != null && list.Count > 0)
            {
                olvSupplier.SetObjects(list);
            }
        }

        public void RefreshData(List<SupplierEvaluationResult> list)
        {
            // The old rows are cleared before the new list is loaded; the list is passed on
            // without a null check.
            olvSupplier.ClearObjects();
            olvSupplier.SetObjects(list);
        }
    }
}
