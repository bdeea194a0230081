/*
 * A WinForms user control edits the price-scoring factor that is currently selected in a shared
 * TreeListView. Each input box writes its value straight into that Factor when the box is
 * validated, and sets Consts.HasChanged. ControlText and the two PriceFormula methods switch the
 * editing area on or off. InitBidPrice fills the bid-price dropdown, whose selection is stored on
 * the factor. The save button hands persistence to the host FrmMain.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// Every handler reads _tvPriceFactors.SelectedObject at the moment it runs, so the edited
    /// factor is always whatever node is selected then, not one captured earlier.
    /// </summary>
    public class CtrlPriceFactor : UserControl
    {
        /// <summary>
        /// Tree passed in by the caller and shared with it; its SelectedObject is cast to Factor
        /// and is the only target of every edit.
        /// </summary>
        private TreeListView _tvPriceFactors;
        /// <summary>
        /// Host form, used for text cleaning, price-formula totals and saving to XML.
        /// </summary>
        private FrmMain _frmMain;
        public Comm.Controls.VCL.PanelEx pnlExPriceMain;
        public Comm.Controls.VCL.PanelEx panelEx9;
        public System.Windows.Forms.Label lblPDescription;
        public Comm.Controls.VCL.PanelEx pnlExPDescription;
        /// <summary>
        /// Description editor; its designer MaxLength is 2000, matching the length check in
        /// RtbPDescription_Validated.
        /// </summary>
        public System.Windows.Forms.RichTextBox rtbPDescription;
        public System.Windows.Forms.Button btnPPriceFormula;
        public System.Windows.Forms.Label lblPPriceFormula;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public System.Windows.Forms.Label lb_priceFormula;
        public System.Windows.Forms.Label delete_Remarks;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label26;
        public Comm.Controls.VCL.PanelEx panelEx4;
        public System.Windows.Forms.RichTextBox rtb_priceFormula;
        public Comm.Controls.VCL.PanelEx pnlExPriceWeight;
        public Comm.Controls.VCL.PanelEx pnlExPWeights;
        public System.Windows.Forms.TextBox tbPWeights;
        public System.Windows.Forms.Label lblPWeights;
        public System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx panelEx21;
        public Comm.Controls.VCL.PanelEx pnlExPScore;
        public System.Windows.Forms.TextBox tbPScore;
        public System.Windows.Forms.Label lblPScore;
        public Comm.Controls.VCL.PanelEx panelEx22;
        public Comm.Controls.VCL.PanelEx pnlExPName;
        public System.Windows.Forms.TextBox tbPName;
        public System.Windows.Forms.Label lblPName;
        public Comm.Controls.VCL.PanelEx pnlExPrice;
        public Comm.Controls.VCL.PanelEx pnlExPriceBottom;
        public System.Windows.Forms.Button btnPriceFOK;
        /// <summary>
        /// Bid-price row; hidden at design time and hidden again by ControlText on empty input, and
        /// no code here shows it.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlExBidPirce;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbxBidPriceFactor;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CtrlPriceFactor(FrmMain frmMain, TreeListView tvPriceFactors)
        {
            // Must run first: the two lines after it override the designer colours of the save
            // button with the skin colours.
            InitializeComponent();
            _frmMain = frmMain;
            this._tvPriceFactors = tvPriceFactors;
            this.btnPriceFOK.ForeColor = BaseLibrary.Colors.SKIN_FOREGROUND;
            btnPriceFOK.BackColor = BaseLibrary.Colors.SKIN_BG;
        }
        /// <summary>
        /// 控件赋值
        /// </summary>
        public void ControlText(List<Factor> factors)
        {
            // Empty or null input clears and greys out the four edit fields, hides the bid-price
            // row and disables the formula area.
            if (factors == null || factors.Count == 0)
            {
                this.tbPName.Text = "";
                this.tbPScore.Text = "";
                this.tbPWeights.Text = "";
                this.rtbPDescription.Text = "";
                this.tbPName.Enabled = false;
                this.tbPName.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.pnlExPName.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.tbPScore.Enabled = false;
                this.tbPScore.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.pnlExPScore.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.tbPWeights.Enabled = false;
                this.tbPWeights.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.pnlExPWeights.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.rtbPDescription.Enabled = false;
                this.rtbPDescription.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
                this.pnlExPDescription.BackColor = Consts.EDIT_AREA_DISABLED_BACKCOLOR;
              
                this.pnlExBidPirce.Visible = false;
                this.btnPPriceFormula.Enabled = false;
                // Also wipes the formula text, so no formula from a previous selection stays on
                // screen.
                this.DisablePriceFormula();
            }
            else
            {
                
                // The non-empty branch only enables and recolours the fields; it writes no text
                // into them and leaves the formula area and bid-price row as they were.
                this.tbPName.Enabled = true;
                this.tbPName.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.pnlExPName.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.tbPScore.Enabled = true;
                this.tbPScore.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.pnlExPScore.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.tbPWeights.Enabled = true;
                this.tbPWeights.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.pnlExPWeights.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.rtbPDescription.Enabled = true;
                this.rtbPDescription.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.pnlExPDescription.BackColor = Consts.EDIT_AREA_ENABLED_BACKCOLOR;
                this.btnPPriceFormula.Enabled = true;
            }
        }

        /// <summary>
        /// 不显示得分价格公式
        /// </summary>
        public void DisablePriceFormula()
        {
            this.lb_priceFormula.Enabled = false;
            this.delete_Remarks.Enabled = false;
            this.rtb_priceFormula.Enabled =false;
            // Clearing here means a disabled formula box is always empty.
            this.rtb_priceFormula.Text = "";
        }

        /// <summary>
        /// 显示得分价格公式
        /// </summary>
        public void EnablePriceFormula()
        {
            this.lb_priceFormula.Enabled = true;
            this.delete_Remarks.Enabled = true;
            this.rtb_priceFormula.Enabled = true;
            // Enabling also clears the text, so any formula text must be written after this call,
            // not before, or it is lost.
            this.rtb_priceFormula.Text = "";
            this.rtb_priceFormula.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 【得分价格公式】点击
        /// </summary>
        private void BtnPPriceFormula_Click(object sender, EventArgs e)
        {
            // Opens the formula dialog modally above all windows; nothing is read back from it.
            // Its button is hidden at design time.
            FrmFormula frm = new FrmFormula();
            frm.TopMost = true;
            frm.ShowDialog(this);
        }

        //指标名称失去焦点
        private void TbPName_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvPriceFactors.SelectedObject == null) return;
                // Duplicate check runs against the tree before the empty check; its result is used
                // only when the text is non-empty.
                var isexists = TreeViewOperating.TreeNodeHasExists(_tvPriceFactors, _tvPriceFactors.SelectedObject as Factor, this.tbPName.Text);
                string oldValue = (_tvPriceFactors.SelectedObject as Factor).Name;
                // An empty name is not accepted: the box silently reverts to the factor's current
                // name and the factor is untouched.
                if (string.IsNullOrEmpty(this.tbPName.Text))
                {
                    this.tbPName.Text = oldValue;
                    return;
                }
                if (isexists)
                {
                    System.Windows.Forms.MessageBox.Show("当前树中已经存在名为【" + this.tbPName.Text + "】的节点，请重新输入");
                    // The box is cleared and refocused, so leaving it again with nothing typed
                    // reverts to the old name.
                    this.tbPName.Text = "";
                    this.tbPName.Focus();
                    return;
                }
                (_tvPriceFactors.SelectedObject as Factor).Name = this.tbPName.Text;

                // Refresh so the tree node shows the new name at once.
                _tvPriceFactors.RefreshSelectedObjects();
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("指标名称设置失败，原因：" + ex.Message);
            }
        }

        //分值失去焦点
        private void TbPScore_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvPriceFactors.SelectedObject == null) return;
                // The rule is TextOperating.IsScores; on failure the box is emptied and refocused
                // and the factor keeps its old score.
                var tag = TextOperating.IsScores(this.tbPScore.Text);
                if (!tag)
                {
                    System.Windows.Forms.MessageBox.Show("价格详评-分值输入有误，分值必须为大于零的数字，请重新输入。");
                    this.tbPScore.Text = "";
                    this.tbPScore.Focus();
                    return;
                }
                (_tvPriceFactors.SelectedObject as Factor).Score = this.tbPScore.Text;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("分值设置失败，原因：" + ex.Message);
            }
        }

        //权重失去焦点
        private void TbPWeights_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvPriceFactors.SelectedObject == null) return;
                // Same pattern as the score box, checked with TextOperating.IsRate; the adjacent
                // label shows the value is a percentage.
                var tag = TextOperating.IsRate(this.tbPWeights.Text);
                if (!tag)
                {
                    System.Windows.Forms.MessageBox.Show("价格详评-权重输入有误，请重新输入。");
                    this.tbPWeights.Text = "";
                    this.tbPWeights.Focus();
                    return;
                }
                (_tvPriceFactors.SelectedObject as Factor).Weight = this.tbPWeights.Text;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("权重设置失败，原因：" + ex.Message);
            }
        }

        //评审说明MEMO
        private void RtbPDescription_Validated(object sender, EventArgs e)
        {
            try
            {
                if (_tvPriceFactors.SelectedObject == null) return;
                // Non-empty text is first passed through the host's illegal-character filter; the
                // length limit is checked on the filtered result.
                string memo = string.IsNullOrEmpty(rtbPDescription.Text.ToString())? "": _frmMain.DeleteIllegalCharacter(this.rtbPDescription.Text.ToString());
                if (!string.IsNullOrEmpty(memo))
                {
                    if (memo.Length > 2000)
                    {
                        FrmMessage.Show("评审说明输入内容超出允许的最大长度（2000字）");
                        // Chained assignment empties both the box and memo, so an over-long
                        // description is stored as an empty string, not truncated.
                        memo = this.rtbPDescription.Text = "";
                        this.rtbPDescription.Focus();
                    }
                }
                (_tvPriceFactors.SelectedObject as Factor).Memo = memo;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("评审说明设置失败，原因：" + ex.Message);
            }
        }

        private void Lb_priceFormula_Click(object sender, EventArgs e)
        {
            // No null check here; the link is usable only after EnablePriceFormula, and any
            // exception would not be caught.
            Factor factor = _tvPriceFactors.SelectedObject as Factor;
            // The dialog edits the factor passed in and is disposed when it closes; the total is
            // recomputed only afterwards.
            using (FrmPriceFormulaRALVOBEX frmPrice = new FrmPriceFormulaRALVOBEX(factor))
            {
                frmPrice.ShowDialog();
            }
            _frmMain.current_CpriceFormulaTotal(_tvPriceFactors.SelectedObject as Factor);
        }

        /// <summary>
        /// Removes the formula from both the screen and the factor: Remarks becomes empty and
        /// PriceFormula null.
        /// </summary>
        private void Delete_Remarks_Click(object sender, EventArgs e)
        {
            this.rtb_priceFormula.Text = "";
            Factor factor = _tvPriceFactors.SelectedObject as Factor;
            factor.Remarks = "";
            factor.PriceFormula = null;
            Consts.HasChanged = true;
        }
        /// <summary>
        /// 关联计算得分的投标报价
        /// </summary>
        public void InitBidPrice(List<PriceItem> bidPriceList)
        {
            try
            {
                // Detached so that setting DataSource and SelectedValue below does not fire the
                // handler and overwrite the factor's BidPriceCode while the list is built.
                cbxBidPriceFactor.SelectedIndexChanged -= new System.EventHandler(this.cbxBidPriceFactor_SelectedIndexChanged);
                List<KeyValuePairItem> dataSource = new List<KeyValuePairItem>();
                // Leading blank entry gives a "none" choice; selecting it stores an empty code.
                KeyValuePairItem item1 = new KeyValuePairItem();
                item1.Key = "";
                item1.Value = "";
                dataSource.Add(item1);
                foreach (var item in bidPriceList)
                {
                    KeyValuePairItem itemA = new KeyValuePairItem();
                    // Name is shown and Code is stored. For example, items A (code 01) and B (code
                    // 02) give the list blank, A, B, and a factor holding 02 selects B.
                    itemA.Key = item.Name;
                    itemA.Value = item.Code;
                    dataSource.Add(itemA);
                }
                this.cbxBidPriceFactor.DataSource = dataSource;
                this.cbxBidPriceFactor.DisplayMember = "Key";
                this.cbxBidPriceFactor.ValueMember = "Value";
                var factor = _tvPriceFactors.SelectedObject as Factor;
                // With no stored code the selection is left on the first item after binding, the
                // blank entry.
                if(!string.IsNullOrEmpty(factor.BidPriceCode))
                {
                    this.cbxBidPriceFactor.SelectedValue = (_tvPriceFactors.SelectedObject as Factor).BidPriceCode;
                }
                // Reattached only after the stored code is shown, so later changes come from the
                // user.
                cbxBidPriceFactor.SelectedIndexChanged += new System.EventHandler(this.cbxBidPriceFactor_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no message to the user.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        private void cbxBidPriceFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_tvPriceFactors.SelectedObject == null) return;
                (_tvPriceFactors.SelectedObject as Factor).BidPriceCode = (cbxBidPriceFactor.SelectedItem as KeyValuePairItem).Value;
                Consts.HasChanged = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("权重设置失败，原因：" + ex.Message);
            }
        }
        private void btnPriceFOK_Click(object sender, EventArgs e)
        {
            // Clicking the button takes focus from the edited box first, so its Validated handler
            // has already written the value into the factor before this save runs.
            _frmMain.SaveDataToXmlFile();
            FrmMessage.Show("保存成功");
        }

        /// <summary>
        /// Standard designer dispose; the child controls are released by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Rows dock to the top in reverse order of adding, so they show top to
        /// bottom as name, score, weight, bid price, price formula and description, with the save
        /// bar docked at the bottom. The price-formula button and label in the description row are
        /// hidden. The name box is limited to 200 characters, and the formula box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExPriceMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.lblPDescription = new System.Windows.Forms.Label();
            this.pnlExPDescription = new Comm.Controls.VCL.PanelEx();
            this.rtbPDescription = new System.Windows.Forms.RichTextBox();
            this.btnPPriceFormula = new System.Windows.Forms.Button();
            this.lblPPriceFormula = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lb_priceFormula = new System.Windows.Forms.Label();
            this.delete_Remarks = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.rtb_priceFormula = new System.Windows.Forms.RichTextBox();
            this.pnlExBidPirce = new Comm.Controls.VCL.PanelEx();
            this.cbxBidPriceFactor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlExPriceWeight = new Comm.Controls.VCL.PanelEx();
            this.pnlExPWeights = new Comm.Controls.VCL.PanelEx();
            this.tbPWeights = new System.Windows.Forms.TextBox();
            this.lblPWeights = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.pnlExPScore = new Comm.Controls.VCL.PanelEx();
            this.tbPScore = new System.Windows.Forms.TextBox();
            this.lblPScore = new System.Windows.Forms.Label();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.pnlExPName = new Comm.Controls.VCL.PanelEx();
            this.tbPName = new System.Windows.Forms.TextBox();
            this.lblPName = new System.Windows.Forms.Label();
            this.pnlExPrice = new Comm.Controls.VCL.PanelEx();
            this.pnlExPriceBottom = new Comm.Controls.VCL.PanelEx();
            this.btnPriceFOK = new System.Windows.Forms.Button();
            this.pnlExPriceMain.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.pnlExPDescription.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlExBidPirce.SuspendLayout();
            this.pnlExPriceWeight.SuspendLayout();
            this.pnlExPWeights.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.pnlExPScore.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.pnlExPName.SuspendLayout();
            this.pnlExPrice.SuspendLayout();
            this.pnlExPriceBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExPriceMain
            // 
            this.pnlExPriceMain.AutoScroll = true;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExPriceMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExPriceMain.Controls.Add(this.panelEx9);
            this.pnlExPriceMain.Controls.Add(this.panelEx2);
            this.pnlExPriceMain.Controls.Add(this.pnlExBidPirce);
            this.pnlExPriceMain.Controls.Add(this.pnlExPriceWeight);
            this.pnlExPriceMain.Controls.Add(this.panelEx21);
            this.pnlExPriceMain.Controls.Add(this.panelEx22);
            this.pnlExPriceMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExPriceMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlExPriceMain.Location = new System.Drawing.Point(0, 0);
            this.pnlExPriceMain.Name = "pnlExPriceMain";
            this.pnlExPriceMain.Size = new System.Drawing.Size(815, 447);
            this.pnlExPriceMain.TabIndex = 36;
            // 
            // panelEx9
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx9.Controls.Add(this.lblPDescription);
            this.panelEx9.Controls.Add(this.pnlExPDescription);
            this.panelEx9.Controls.Add(this.btnPPriceFormula);
            this.panelEx9.Controls.Add(this.lblPPriceFormula);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(0, 300);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(815, 145);
            this.panelEx9.TabIndex = 39;
            // 
            // lblPDescription
            // 
            this.lblPDescription.AutoSize = true;
            this.lblPDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPDescription.Location = new System.Drawing.Point(33, 9);
            this.lblPDescription.Name = "lblPDescription";
            this.lblPDescription.Size = new System.Drawing.Size(68, 17);
            this.lblPDescription.TabIndex = 3;
            this.lblPDescription.Text = "评审说明：";
            // 
            // pnlExPDescription
            // 
            this.pnlExPDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlExPDescription.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExPDescription.Controls.Add(this.rtbPDescription);
            this.pnlExPDescription.Location = new System.Drawing.Point(121, 8);
            this.pnlExPDescription.Name = "pnlExPDescription";
            this.pnlExPDescription.Padding = new System.Windows.Forms.Padding(1);
            this.pnlExPDescription.Size = new System.Drawing.Size(660, 130);
            this.pnlExPDescription.TabIndex = 14;
            // 
            // rtbPDescription
            // 
            this.rtbPDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbPDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbPDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rtbPDescription.Location = new System.Drawing.Point(1, 1);
            this.rtbPDescription.MaxLength = 2000;
            this.rtbPDescription.Name = "rtbPDescription";
            this.rtbPDescription.Size = new System.Drawing.Size(658, 128);
            this.rtbPDescription.TabIndex = 0;
            this.rtbPDescription.Text = "";
            this.rtbPDescription.Validated += new System.EventHandler(this.RtbPDescription_Validated);
            // 
            // btnPPriceFormula
            // 
            this.btnPPriceFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnPPriceFormula.Location = new System.Drawing.Point(121, 192);
            this.btnPPriceFormula.Name = "btnPPriceFormula";
            this.btnPPriceFormula.Size = new System.Drawing.Size(150, 35);
            this.btnPPriceFormula.TabIndex = 27;
            this.btnPPriceFormula.Text = "∑ 价格公式";
            this.btnPPriceFormula.UseVisualStyleBackColor = true;
            this.btnPPriceFormula.Visible = false;
            this.btnPPriceFormula.Click += new System.EventHandler(this.BtnPPriceFormula_Click);
            // 
            // lblPPriceFormula
            // 
            this.lblPPriceFormula.AutoSize = true;
            this.lblPPriceFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPPriceFormula.Location = new System.Drawing.Point(33, 197);
            this.lblPPriceFormula.Name = "lblPPriceFormula";
            this.lblPPriceFormula.Size = new System.Drawing.Size(68, 17);
            this.lblPPriceFormula.TabIndex = 26;
            this.lblPPriceFormula.Text = "价格公式：";
            this.lblPPriceFormula.Visible = false;
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.lb_priceFormula);
            this.panelEx2.Controls.Add(this.delete_Remarks);
            this.panelEx2.Controls.Add(this.label3);
            this.panelEx2.Controls.Add(this.label26);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 140);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(815, 160);
            this.panelEx2.TabIndex = 37;
            // 
            // lb_priceFormula
            // 
            this.lb_priceFormula.AutoSize = true;
            this.lb_priceFormula.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_priceFormula.Enabled = false;
            this.lb_priceFormula.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lb_priceFormula.Location = new System.Drawing.Point(133, 7);
            this.lb_priceFormula.Name = "lb_priceFormula";
            this.lb_priceFormula.Size = new System.Drawing.Size(104, 17);
            this.lb_priceFormula.TabIndex = 31;
            this.lb_priceFormula.Text = "设置得分价格公式";
            this.lb_priceFormula.Click += new System.EventHandler(this.Lb_priceFormula_Click);
            // 
            // delete_Remarks
            // 
            this.delete_Remarks.AutoSize = true;
            this.delete_Remarks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.delete_Remarks.Enabled = false;
            this.delete_Remarks.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.delete_Remarks.ForeColor = System.Drawing.Color.DodgerBlue;
            this.delete_Remarks.Location = new System.Drawing.Point(233, 7);
            this.delete_Remarks.Name = "delete_Remarks";
            this.delete_Remarks.Size = new System.Drawing.Size(24, 17);
            this.delete_Remarks.TabIndex = 32;
            this.delete_Remarks.Text = "    ";
            this.delete_Remarks.Click += new System.EventHandler(this.Delete_Remarks_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(118, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 17);
            this.label3.TabIndex = 30;
            this.label3.Text = "∑";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label26.Location = new System.Drawing.Point(29, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 17);
            this.label26.TabIndex = 26;
            this.label26.Text = "价格公式：";
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.rtb_priceFormula);
            this.panelEx4.Location = new System.Drawing.Point(121, 26);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(661, 130);
            this.panelEx4.TabIndex = 14;
            // 
            // rtb_priceFormula
            // 
            this.rtb_priceFormula.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_priceFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_priceFormula.Enabled = false;
            this.rtb_priceFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rtb_priceFormula.Location = new System.Drawing.Point(1, 1);
            this.rtb_priceFormula.Name = "rtb_priceFormula";
            this.rtb_priceFormula.ReadOnly = true;
            this.rtb_priceFormula.Size = new System.Drawing.Size(659, 128);
            this.rtb_priceFormula.TabIndex = 0;
            this.rtb_priceFormula.Text = "";
            // 
            // pnlExBidPirce
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlExBidPirce.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlExBidPirce.Controls.Add(this.cbxBidPriceFactor);
            this.pnlExBidPirce.Controls.Add(this.label1);
            this.pnlExBidPirce.Controls.Add(this.label4);
            this.pnlExBidPirce.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExBidPirce.Location = new System.Drawing.Point(0, 105);
            this.pnlExBidPirce.Name = "pnlExBidPirce";
            this.pnlExBidPirce.Size = new System.Drawing.Size(815, 35);
            this.pnlExBidPirce.TabIndex = 42;
            this.pnlExBidPirce.Visible = false;
            // 
            // cbxBidPriceFactor
            // 
            this.cbxBidPriceFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBidPriceFactor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxBidPriceFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxBidPriceFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxBidPriceFactor.FormattingEnabled = true;
            this.cbxBidPriceFactor.ItemHeight = 17;
            this.cbxBidPriceFactor.Location = new System.Drawing.Point(121, 5);
            this.cbxBidPriceFactor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxBidPriceFactor.Name = "cbxBidPriceFactor";
            this.cbxBidPriceFactor.Size = new System.Drawing.Size(150, 25);
            this.cbxBidPriceFactor.TabIndex = 36;
            this.cbxBidPriceFactor.SelectedIndexChanged += new System.EventHandler(this.cbxBidPriceFactor_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(29, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 22;
            this.label1.Text = "投标报价：";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(275, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 17);
            this.label4.TabIndex = 33;
            this.label4.Text = "请选择要关联计算得分的投标报价";
            // 
            // pnlExPriceWeight
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExPriceWeight.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExPriceWeight.Controls.Add(this.pnlExPWeights);
            this.pnlExPriceWeight.Controls.Add(this.lblPWeights);
            this.pnlExPriceWeight.Controls.Add(this.label2);
            this.pnlExPriceWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExPriceWeight.Location = new System.Drawing.Point(0, 70);
            this.pnlExPriceWeight.Name = "pnlExPriceWeight";
            this.pnlExPriceWeight.Size = new System.Drawing.Size(815, 35);
            this.pnlExPriceWeight.TabIndex = 40;
            // 
            // pnlExPWeights
            // 
            this.pnlExPWeights.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlExPWeights.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExPWeights.Controls.Add(this.tbPWeights);
            this.pnlExPWeights.Location = new System.Drawing.Point(121, 3);
            this.pnlExPWeights.Name = "pnlExPWeights";
            this.pnlExPWeights.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExPWeights.Size = new System.Drawing.Size(150, 28);
            this.pnlExPWeights.TabIndex = 23;
            // 
            // tbPWeights
            // 
            this.tbPWeights.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPWeights.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPWeights.Location = new System.Drawing.Point(1, 6);
            this.tbPWeights.Name = "tbPWeights";
            this.tbPWeights.Size = new System.Drawing.Size(148, 16);
            this.tbPWeights.TabIndex = 0;
            this.tbPWeights.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPWeights.Validated += new System.EventHandler(this.TbPWeights_Validated);
            // 
            // lblPWeights
            // 
            this.lblPWeights.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPWeights.AutoSize = true;
            this.lblPWeights.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPWeights.Location = new System.Drawing.Point(29, 9);
            this.lblPWeights.Name = "lblPWeights";
            this.lblPWeights.Size = new System.Drawing.Size(68, 17);
            this.lblPWeights.TabIndex = 22;
            this.lblPWeights.Text = "权      重：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(274, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 17);
            this.label2.TabIndex = 33;
            this.label2.Text = "%";
            // 
            // panelEx21
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx21.Controls.Add(this.pnlExPScore);
            this.panelEx21.Controls.Add(this.lblPScore);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx21.Location = new System.Drawing.Point(0, 35);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(815, 35);
            this.panelEx21.TabIndex = 41;
            // 
            // pnlExPScore
            // 
            this.pnlExPScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle10.LineWidth = 1F;
            this.pnlExPScore.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExPScore.Controls.Add(this.tbPScore);
            this.pnlExPScore.Location = new System.Drawing.Point(121, 3);
            this.pnlExPScore.Name = "pnlExPScore";
            this.pnlExPScore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExPScore.Size = new System.Drawing.Size(150, 28);
            this.pnlExPScore.TabIndex = 16;
            // 
            // tbPScore
            // 
            this.tbPScore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPScore.Location = new System.Drawing.Point(1, 6);
            this.tbPScore.Name = "tbPScore";
            this.tbPScore.Size = new System.Drawing.Size(148, 16);
            this.tbPScore.TabIndex = 0;
            this.tbPScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPScore.Validated += new System.EventHandler(this.TbPScore_Validated);
            // 
            // lblPScore
            // 
            this.lblPScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPScore.AutoSize = true;
            this.lblPScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPScore.Location = new System.Drawing.Point(29, 9);
            this.lblPScore.Name = "lblPScore";
            this.lblPScore.Size = new System.Drawing.Size(68, 17);
            this.lblPScore.TabIndex = 15;
            this.lblPScore.Text = "分      值：";
            // 
            // panelEx22
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx22.Controls.Add(this.pnlExPName);
            this.panelEx22.Controls.Add(this.lblPName);
            this.panelEx22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx22.Location = new System.Drawing.Point(0, 0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(815, 35);
            this.panelEx22.TabIndex = 40;
            // 
            // pnlExPName
            // 
            this.pnlExPName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle12.LineWidth = 1F;
            this.pnlExPName.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExPName.Controls.Add(this.tbPName);
            this.pnlExPName.Location = new System.Drawing.Point(121, 3);
            this.pnlExPName.Name = "pnlExPName";
            this.pnlExPName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExPName.Size = new System.Drawing.Size(660, 28);
            this.pnlExPName.TabIndex = 8;
            // 
            // tbPName
            // 
            this.tbPName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPName.Location = new System.Drawing.Point(1, 6);
            this.tbPName.MaxLength = 200;
            this.tbPName.Name = "tbPName";
            this.tbPName.Size = new System.Drawing.Size(658, 16);
            this.tbPName.TabIndex = 0;
            this.tbPName.Validated += new System.EventHandler(this.TbPName_Validated);
            // 
            // lblPName
            // 
            this.lblPName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPName.AutoSize = true;
            this.lblPName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPName.Location = new System.Drawing.Point(29, 9);
            this.lblPName.Name = "lblPName";
            this.lblPName.Size = new System.Drawing.Size(68, 17);
            this.lblPName.TabIndex = 0;
            this.lblPName.Text = "指标名称：";
            // 
            // pnlExPrice
            // 
            this.pnlExPrice.AutoScroll = true;
            this.pnlExPrice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExPrice.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExPrice.Controls.Add(this.pnlExPriceMain);
            this.pnlExPrice.Controls.Add(this.pnlExPriceBottom);
            this.pnlExPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExPrice.Location = new System.Drawing.Point(0, 0);
            this.pnlExPrice.Name = "pnlExPrice";
            this.pnlExPrice.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pnlExPrice.Size = new System.Drawing.Size(835, 487);
            this.pnlExPrice.TabIndex = 37;
            // 
            // pnlExPriceBottom
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlExPriceBottom.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlExPriceBottom.Controls.Add(this.btnPriceFOK);
            this.pnlExPriceBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExPriceBottom.Location = new System.Drawing.Point(0, 447);
            this.pnlExPriceBottom.Name = "pnlExPriceBottom";
            this.pnlExPriceBottom.Size = new System.Drawing.Size(815, 40);
            this.pnlExPriceBottom.TabIndex = 34;
            // 
            // btnPriceFOK
            // 
            this.btnPriceFOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPriceFOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(92)))), ((int)(((byte)(219)))));
            this.btnPriceFOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriceFOK.FlatAppearance.BorderSize = 0;
            this.btnPriceFOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceFOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPriceFOK.ForeColor = System.Drawing.Color.White;
            this.btnPriceFOK.Location = new System.Drawing.Point(370, 2);
            this.btnPriceFOK.Margin = new System.Windows.Forms.Padding(1);
            this.btnPriceFOK.Name = "btnPriceFOK";
            this.btnPriceFOK.Size = new System.Drawing.Size(75, 27);
            this.btnPriceFOK.TabIndex = 32;
            this.btnPriceFOK.Text = "保存";
            this.btnPriceFOK.UseVisualStyleBackColor = false;
            this.btnPriceFOK.Click += new System.EventHandler(this.btnPriceFOK_Click);
            // 
            // CtrlPriceFactor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExPrice);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlPriceFactor";
            this.Size = new System.Drawing.Size(835, 487);
            this.pnlExPriceMain.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.pnlExPDescription.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.pnlExBidPirce.ResumeLayout(false);
            this.pnlExBidPirce.PerformLayout();
            this.pnlExPriceWeight.ResumeLayout(false);
            this.pnlExPriceWeight.PerformLayout();
            this.pnlExPWeights.ResumeLayout(false);
            this.pnlExPWeights.PerformLayout();
            this.panelEx21.ResumeLayout(false);
            this.panelEx21.PerformLayout();
            this.pnlExPScore.ResumeLayout(false);
            this.pnlExPScore.PerformLayout();
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.pnlExPName.ResumeLayout(false);
            this.pnlExPName.PerformLayout();
            this.pnlExPrice.ResumeLayout(false);
            this.pnlExPriceBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
