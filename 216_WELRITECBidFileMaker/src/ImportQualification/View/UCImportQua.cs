/*
 * A WinForms step that lists qualification records read from an edit folder, lets the user tick
 * the ones to reuse, and copies the ticked ones into that folder on a worker thread. InitData asks
 * ImportControl.Manager for the records and binds them to olvQua. The OK button gathers the ticked
 * records into listQuaSelected and starts a thread that runs ImportData, which copies them from
 * Consts.BidEditPath into EditPath. Loading and importing share one overlay panel. Each UI change
 * is marshalled through Invoke.
 */
using Comm.Library;
namespace WELRITEC.BidFileMaker.ImportQualification.View
{
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidFileMaker.Common;
    using WELRITEC.BidFileMaker.ImportQualification.Model;
    using WELRITEC.BidFileMaker.Properties;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    public class UCImportQua : UserControl
    {
        /// <summary>
        /// Both the source of the listed records and the destination of the copy; while it is
        /// empty, InitData does nothing.
        /// </summary>
        public string EditPath = "";
        private Comm.Controls.VCL.PanelEx panBottom;
        private Button btnOk;
        private Comm.Controls.VCL.PanelEx panCentre;
        private Panel panTop;
        private Button btnBack;
        private ObjectListView olvQua;
        private OLVColumn clmQuaName;
        private ObjectListViewEx.OLVColumn clmSelect;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Label labMemo;
        private Panel panelLoading;
        private Label lblLoading;
        /// <summary>
        /// Objects bound to olvQua; the check-box column is bound to their IsSelected property, and
        /// btnOk_Click filters on it.
        /// </summary>
        public List<QualificationInfo> listQua = new List<QualificationInfo>();
        /// <summary>
        /// Replaced on every OK click before the worker starts; ImportData reads only this list.
        /// </summary>
        public List<QualificationInfo> listQuaSelected = new List<QualificationInfo>();
        private IContainer components = null;
        /// <summary>
        /// Buffer passed by ref to the language lookup so a translation can replace the default
        /// text.
        /// </summary>
        private string memo = "";

        public event EventHandler BackStep;

        public event EventHandler ImpFinish;

        /// <summary>
        /// Runs after InitializeComponent so that every column, including the zero-width first one,
        /// gets the shared header style and centered header text.
        /// </summary>
        public UCImportQua()
        {
            this.InitializeComponent();
            foreach (OLVColumn column in this.olvQua.Columns)
            {
                column.HeaderFormatStyle = this.headerFormatStyle1;
                column.HeaderTextAlign = HorizontalAlignment.Center;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.BackStep != null)
            {
                // Raised with a null sender and null args, so handlers cannot use them.
                this.BackStep(null, null);
            }
        }

        /// <summary>
        /// Every UI step goes through Invoke, so this can run on a worker thread. A load failure is
        /// only logged, and listQua keeps its earlier contents unbound. The finally block hides the
        /// overlay even on failure.
        /// </summary>
        public void InitData()
        {
            if (this.EditPath != "")
            {
                try
                {
                    this.Invoke(new MethodInvoker(this.ShowLoadingData));
                    this.listQua = WELRITEC.BidFileMaker.ImportQualification.Control.ImportControl.Manager.GetQuaInfoByEditPath(this.EditPath);
                    this.Invoke(new MethodInvoker(this.BindQuaList));
                }
                catch (Exception exception1)
                {
                    LogHelper.WriteLog("载入资质数据时异常", exception1);
                }
                finally
                {
                    this.Invoke(new MethodInvoker(this.HideLoadingData));
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<QualificationInfo> list = this.listQua.FindAll(tl =>
            {
                if (tl.IsSelected)
                {
                    return true;
                }
                return false;
            });
            this.listQuaSelected = list;
            // With nothing ticked, the click does nothing visible, though listQuaSelected has
            // already been set to the empty list.
            if (list.Count > 0)
            {
                // Blocks a second concurrent import; HideImportingData turns the button back on in
                // ImportData's finally block.
                this.btnOk.Enabled = false;
                Thread thread = new Thread(new ThreadStart(this.ImportData));
                thread.Start();
            }
        }

        /// <summary>
        /// Runs on the thread started by btnOk_Click, so UI work must go through Invoke.
        /// </summary>
        public void ImportData()
        {
            try
            {
                this.Invoke(new MethodInvoker(this.ShowImportingData));

                string strInfo = "";
                //拷贝数据
                if (WELRITEC.BidFileMaker.ImportQualification.Control.ImportControl.Manager.CopyHisDataToCurrentyEditPath(this.listQuaSelected, Consts.BidEditPath, this.EditPath, out strInfo))
                {
                    this.Invoke(new MethodInvoker(ShowImportSuccess));
                    // Invoke is synchronous, so ImpFinish fires after the success message call
                    // returns, still on the worker thread; handlers must marshal their own UI
                    // work.
                    if (this.ImpFinish != null)
                    {
                        this.ImpFinish(null, null);
                    }
                }
                else
                {
                      // Shows the text that the copy call returned through its out parameter.
                      this.Invoke(new MethodInvoker(() =>
                      {
                          FrmMessage.ShowModal(strInfo);
                      }));
                }
            }
            catch (Exception exception1)
            {
                // The message and the log write both run on the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("导入数据时出错：" + exception1.Message);
                    LogHelper.WriteLog("加载项目数据时出错", exception1);
                }));
            }
            finally
            {
                // Runs on success, failure or exception, so the overlay hides and the OK button
                // comes back in every case.
                this.Invoke(new MethodInvoker(this.HideImportingData));
            }
        }

        /// <summary>
        /// Each lookup passes the current text as the fallback value.
        /// </summary>
        public void LoadMultiLanguage()
        {
            this.labMemo.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_labMemo", this.labMemo.Text);
            this.clmSelect.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_clmSelect", this.clmSelect.Text);
            this.clmQuaName.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_clmQuaName", this.clmQuaName.Text);
            this.btnBack.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_btnBack", this.btnBack.Text);
            this.btnOk.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_btnOk", this.btnOk.Text);
            this.lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_lblLoading", this.lblLoading.Text);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle style1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style3 = new Comm.Controls.VCL.TBorderRenderStyle();
            HeaderStateStyle style4 = new HeaderStateStyle();
            HeaderStateStyle style5 = new HeaderStateStyle();
            HeaderStateStyle style6 = new HeaderStateStyle();
            this.panBottom = new Comm.Controls.VCL.PanelEx();
            this.btnBack = new Button();
            this.btnOk = new Button();
            this.panCentre = new Comm.Controls.VCL.PanelEx();
            this.panelLoading = new Panel();
            this.lblLoading = new Label();
            this.olvQua = new ObjectListView();
            this.columnHeader1 = new OLVColumn();
            this.clmSelect = new OLVColumn();
            this.clmQuaName = new OLVColumn();
            this.panTop = new Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labMemo = new Label();
            this.headerFormatStyle1 = new HeaderFormatStyle();
            this.panBottom.SuspendLayout();
            this.panCentre.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.olvQua.BeginInit();
            this.panTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            style1.LineWidth = 0f;
            style1.ShowBottomLine = false;
            style1.ShowLeftLine = false;
            style1.ShowRightLine = false;
            style1.ShowTopLine = false;
            this.panBottom.BorderRenderStyle = style1;
            this.panBottom.Controls.Add(this.btnBack);
            this.panBottom.Controls.Add(this.btnOk);
            this.panBottom.Dock = DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 0x186);
            this.panBottom.Margin = new Padding(3, 4, 3, 4);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(0x2ea, 50);
            this.panBottom.TabIndex = 5;
            this.btnBack.BackColor = Color.White;
            this.btnBack.BackgroundImage = Resources.Qwhiteback;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBack.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.btnBack.Location = new System.Drawing.Point(250, 10);
            this.btnBack.Margin = new Padding(3, 4, 3, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(0x5e, 30);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "上一步";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnOk.BackColor = Color.White;
            this.btnOk.BackgroundImage = Resources.Qblueback;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new System.Drawing.Point(0x182, 10);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(0x5f, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "完成";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            style2.LineWidth = 0f;
            style2.ShowBottomLine = false;
            style2.ShowLeftLine = false;
            style2.ShowRightLine = false;
            style2.ShowTopLine = false;
            this.panCentre.BorderRenderStyle = style2;
            this.panCentre.Controls.Add(this.panelLoading);
            this.panCentre.Controls.Add(this.olvQua);
            this.panCentre.Dock = DockStyle.Fill;
            this.panCentre.Location = new System.Drawing.Point(0, 0x2e);
            this.panCentre.Margin = new Padding(0);
            this.panCentre.Name = "panCentre";
            this.panCentre.Padding = new Padding(2, 3, 2, 3);
            this.panCentre.Size = new System.Drawing.Size(0x2ea, 394);
            this.panCentre.TabIndex = 4;
            this.panelLoading.Anchor = AnchorStyles.None;
            this.panelLoading.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(0x9b, 0x79);
            this.panelLoading.Margin = new Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(0x19e, 0x6d);
            this.panelLoading.TabIndex = 0x5f;
            this.panelLoading.Visible = false;
            this.lblLoading.Anchor = AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = Color.Transparent;
            this.lblLoading.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = Color.White;
            this.lblLoading.Location = new System.Drawing.Point(0x7a, 40);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(0x9e, 20);
            this.lblLoading.TabIndex = 0x17;
            this.lblLoading.Text = "正在导入数据，请稍等...";
            this.olvQua.AllowSelectNullItem = false;
            this.olvQua.AlternateRowBackColor = SystemColors.Control;
            this.olvQua.BorderStyle = BorderStyle.None;
            this.olvQua.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.clmSelect, this.clmQuaName });
            this.olvQua.Dock = DockStyle.Fill;
            this.olvQua.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvQua.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.olvQua.FullRowSelect = true;
            this.olvQua.GridLineStyle.HasBottomLine = false;
            this.olvQua.GridLineStyle.HasLeftLine = false;
            this.olvQua.GridLineStyle.HasRightLine = false;
            this.olvQua.GridLineStyle.LineColor = Color.FromArgb(0xee, 0xee, 0xee);
            this.olvQua.GridLineStyle.LineDashStyle = DashStyle.Dash;
            this.olvQua.HeaderFont = new Font("微软雅黑", 11f);
            this.olvQua.HeaderMaximumHeight = 0x23;
            this.olvQua.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvQua.HeaderUsesThemes = false;
            this.olvQua.HideSelection = false;
            this.olvQua.HighlightBackgroundColor = Color.FromArgb(0xe9, 0xf3, 0xfb);
            this.olvQua.HighlightForegroundColor = Color.FromArgb(0x5d, 0x9a, 0xf8);
            this.olvQua.Location = new System.Drawing.Point(2, 3);
            this.olvQua.Margin = new Padding(3, 4, 3, 4);
            this.olvQua.Name = "olvQua";
            this.olvQua.OwnerDraw = true;
            this.olvQua.RowHeight = 30;
            this.olvQua.ShowGroups = false;
            this.olvQua.Size = new System.Drawing.Size(742, 0x184);
            this.olvQua.TabIndex = 4;
            this.olvQua.UnfocusedHighlightBackgroundColor = Color.FromArgb(0xe9, 0xf3, 0xfb);
            this.olvQua.UnfocusedHighlightForegroundColor = Color.FromArgb(0x5d, 0x9a, 0xf8);
            this.olvQua.UseAlternatingBackColors = true;
            this.olvQua.UseCompatibleStateImageBehavior = false;
            this.olvQua.UseCustomSelectionColors = true;
            this.olvQua.View = System.Windows.Forms.View.Details;
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.Width = 0;
            this.clmSelect.AspectName = "IsSelected";
            this.clmSelect.CellPadding = null;
            this.clmSelect.CheckBoxes = true;
            this.clmSelect.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmSelect.Text = "选择";
            this.clmSelect.TextAlign = HorizontalAlignment.Center;
            this.clmQuaName.AspectName = "QuaName";
            this.clmQuaName.CellPadding = null;
            this.clmQuaName.FillsFreeSpace = true;
            this.clmQuaName.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmQuaName.Text = "资质名称";
            this.clmQuaName.TextAlign = HorizontalAlignment.Center;
            this.clmQuaName.Width = 640;
            this.panTop.Controls.Add(this.panelEx1);
            this.panTop.Dock = DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Margin = new Padding(3, 4, 3, 4);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(0x2ea, 0x2e);
            this.panTop.TabIndex = 3;
            style3.LineColor = Color.Silver;
            style3.LineWidth = 1f;
            style3.ShowLeftLine = false;
            style3.ShowRightLine = false;
            style3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = style3;
            this.panelEx1.Controls.Add(this.labMemo);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(0x2ea, 0x2e);
            this.panelEx1.TabIndex = 0;
            this.labMemo.AutoSize = true;
            this.labMemo.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labMemo.ForeColor = Color.FromArgb(0xff, 0x80, 0);
            this.labMemo.Location = new System.Drawing.Point(3, 13);
            this.labMemo.Name = "labMemo";
            this.labMemo.Size = new System.Drawing.Size(0x87, 20);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "请选中要引用的资质";
            this.headerFormatStyle1.Hot = style4;
            style5.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            style5.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.headerFormatStyle1.Normal = style5;
            this.headerFormatStyle1.Pressed = style6;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panBottom);
            base.Controls.Add(this.panCentre);
            base.Controls.Add(this.panTop);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "UCImportQua";
            base.Size = new System.Drawing.Size(0x2ea, 440);
            this.panBottom.ResumeLayout(false);
            this.panCentre.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.olvQua.EndInit();
            this.panTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Re-applies the language texts before it shows the overlay.
        /// </summary>
        private void ShowLoadingData()
        {

            this.LoadMultiLanguage();
            this.memo = "正在载入数据，请稍等...";

            Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_lblLoading", ref memo);

            this.lblLoading.Text = memo;

            this.panelLoading.Visible = true;
            // Centers the overlay inside the control; for example, a 440-pixel-high control and
            // the 109-pixel-high panel give a top of 165.
            this.panelLoading.Top = (base.Height - this.panelLoading.Height) / 2;
            this.panelLoading.Left = (base.Width - this.panelLoading.Width) / 2;
        }

        private void BindQuaList()
        {
            this.olvQua.SetObjects(listQua);
        }

        private void HideLoadingData()
        {
            this.panelLoading.Visible = false;
        }

        private void ShowImportingData()
        {
            this.memo = "正在导入数据，请稍等...";
            // Uses a different language key from the loading overlay, so the two phases can show
            // different texts.
            Consts.GetLangHelperInstance().GetValueByKey("UCImportQua_Tips", ref memo);

            this.lblLoading.Text = memo;
            this.panelLoading.Visible = true;
            this.panelLoading.Top = (base.Height - this.panelLoading.Height) / 2;
            this.panelLoading.Left = (base.Width - this.panelLoading.Width) / 2;
        }

        private static void ShowImportSuccess()
        {
            FrmMessage.ShowModal("导入数据成功");
        }

        /// <summary>
        /// Besides hiding the overlay, this re-enables the OK button that btnOk_Click disabled.
        /// </summary>
        private void HideImportingData()
        {
            this.panelLoading.Visible = false;
            this.btnOk.Enabled = true;
        }
    }
}
