/*
 * Builds the form and connects it to its data. The designer controls are created first, then
 * InitializeData loads the title, instruction and grid from the edit folder, and Finish is
 * registered as the work that the finish button's loader runs. Exceptions during this setup are
 * logged and the form is still constructed.
 */
using System;
using System.Windows.Forms;
using WELRITEC.TableLibManager.Common;
using SkinForm.FormUI;
using Comm.Library;

namespace WELRITEC.TableLibManager
{
    partial class FrmGeneralTable : FrmSkin
    {
        private int currentRow;//当前操作的行数
        /// <summary>
        /// Start column of the selection, as last read by gridMulPrice_Click.
        /// </summary>
        private int currentCol;//当前操作的列数
        #region 界面元素
        private Comm.Controls.VCL.PanelEx pnlExContext;
        private System.Windows.Forms.Button btnFinish;
        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.RichTextBox rtxtMemo;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private Comm.Controls.VCL.PanelEx pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlDesign;
        private System.Windows.Forms.Label lblStepName;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private Comm.Controls.VCL.PanelEx pnlSelItemBottom;
        private Comm.Controls.VCL.PanelEx pnlDesignTop;
        private Comm.Controls.VCL.PanelEx pnlGridEdit;
        private SourceGrid.Grid gridMulPrice;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private System.Windows.Forms.Label lblDelCol;
        private System.Windows.Forms.Label lblAddCol;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.RadioButton rbIsNeedFillN;
        private System.Windows.Forms.RadioButton rbIsNeedFill;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblColName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbLeftC;
        private System.Windows.Forms.RadioButton rbCenterC;
        private System.Windows.Forms.RadioButton rbRightC;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateMulPriceDoc;
        private Comm.Controls.VCL.PanelEx panelEx1;
        #endregion
        /// <summary>
        /// Stays null unless components are added, in which case Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmGeneralTable()
        {
            try
            {
                // The controls must exist before InitializeData fills them.
                InitializeComponent();
                this.Text = Consts.tableName;
                InitializeData();
                asynchUpdateMulPriceDoc.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(Finish);
                // For the business and technical deviation tables the title is fixed. The click
                // handler that opens the editing box is removed and the hand cursor is reset.
                if (Consts.tableType == "BusinessDeviationTable" || Consts.tableType == "TechnicalDeviationTable")
                {
                    lblName.Click -= this.lblName_Click;
                    lblName.Cursor = Cursors.Default;
                }
                // The flag is a static member of Consts, so a value left over from an earlier form
                // is cleared here. Grid edits set it again through SaveGridData.
                Consts.IsChangedMulPriceGrid = false;
                rtxtMemo.LostFocus += new EventHandler(rtxtMemo_LostFocus);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化异常", ex);
            }

        }
    }
}
