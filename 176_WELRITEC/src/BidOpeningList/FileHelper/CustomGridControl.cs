using System;
using SourceGrid;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;

namespace WELRITEC.BidOpeningList.FileHelper
{
    public class CellCursor : MouseCursor
    {
        public CellCursor() : base(Cursors.Hand, true) { }
    }

    //报价时，总额的值相互联动处理
    internal class CheckBoxControl : ControllerBase
    {
        int mDependencyColumn;
        public CheckBoxControl(int dependencyColumn)
        {
            mDependencyColumn = dependencyColumn;
        }

        /// <summary>
        /// Event raised when the value of the cell changes
        /// </summary>
        public event EventHandler ConvertFunction;

        /// <summary>
        /// Raised when the user change the value of the cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            // The base handler runs first, then ConvertFunction is raised with the CellContext as
            // sender.
            base.OnValueChanged(sender, e);

            object value = sender.Value;

            if (ConvertFunction != null)
                ConvertFunction(sender, e);
        }

    }
}
