/*
 * Hosts the factor-search control in a skinned dialog and passes a picked factor back to the
 * owner. Init routes the control's selection callback to SelectedFactor, which calls SelectFactor
 * when it is set and then sets DialogResult to OK, which closes the dialog when it is shown
 * modally. Init should run before the form is shown; otherwise selections are not forwarded. On
 * closing, the control's colours are reset through ResetFoceColor.
 */
using System.Windows.Forms;
using Comm.Library.Log;


namespace WELRITEC.BidFileBuilder.View.Controls
{
    /// <summary>
    /// 指标界面
    /// </summary>
    public partial class FrmFactorToSearch : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 选中指标事件（委托）
        /// </summary>
        /// <param name="f">指标</param>
        public delegate void SelectFactorHandle(WELRITEC.BaseModel.EvaluationFactors.Factor f);
        /// <summary>
        /// 当前打开文件页数，回调事件
        /// </summary>
        public FrmBidFileBuilderMain.CurrentFilePageNumHandle CurrentFilePageNum = null;
        /// <summary>
        /// 选中指标事件
        /// </summary>
        public SelectFactorHandle SelectFactor = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmFactorToSearch()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.ctrlFactorToSearch1.SelectedFactor = null;
            // Plain assignment replaces any earlier handler, so calling Init again still leaves
            // exactly one callback.
            this.ctrlFactorToSearch1.SelectedFactor = new CtrlFactorToSearch.SelectedFactorHandle(SelectedFactor);
            this.ctrlFactorToSearch1.InitData();
        }

        private void SelectedFactor(WELRITEC.BaseModel.EvaluationFactors.Factor f)
        {
            if (SelectFactor != null)
            {
                SelectFactor(f);
            }

            // Runs whether or not an owner subscribed, so picking a factor always ends the dialog.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFactorToSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            ctrlFactorToSearch1.ResetFoceColor();
        }
    }
}
