/*
 * A WinForms user control that hosts a PDF viewer obtained from PdfHelper by id and passes page,
 * signature, watermark and bookmark calls through to it. The parameterless constructor reads the
 * preview id from the services config and builds the viewer at once. The string constructor only
 * lays out the designer controls, so PDFShow stays null until something assigns it. When there is
 * no viewer, or the file is missing or not a .pdf, a tip panel takes the viewer's place. That
 * panel offers links to rebuild the viewer or to launch an environment tool.
 */
using PDF.Helper;
using PDF.Interface;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.PDFSignatureLibrary
{
    public class CtrlPDFPreview : UserControl
    {
        /// <summary>
        /// Null means no viewer exists. Each pass-through method checks this first and returns a
        /// fallback instead: -1 for page numbers, 0 for counts and false for flags.
        /// </summary>
        protected IPdf PDFShow = null;

        /// <summary>
        /// LoadPDFFile sets this even when loading fails, so the refresh link can retry the same
        /// path later.
        /// </summary>
        public string PdfFile;

        /// <summary>
        /// Passed to PdfHelper.GetPDF. It is kept so a refresh rebuilds the viewer with the same
        /// id.
        /// </summary>
        protected string _currentPDFType;

        private Label lblRefreshPDF;

        private Label lblStartEnviTool;

        private Label lblPdfTip;

        protected Panel lblPdfTip_pnl;

        private IContainer components = null;

        public CtrlPDFPreview()
        {
            InitializeComponent();
            this._currentPDFType = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetPreviewPdfId();
            this.InitializePDFContrl(this._currentPDFType);
        }

        public CtrlPDFPreview(string empty)
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Times viewer creation and writes the elapsed time to the console. On success it hides
        /// the tip panel, switches the viewer to preview mode and adds the viewer control, sized to
        /// this control and docked to fill it. The Contains check stops a repeat call from refresh
        /// adding the same control twice. On failure the tip panel is shown filling the control.
        /// </summary>
        private void InitializePDFContrl(string pdfId)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            this.PDFShow = PdfHelper.GetPDF(pdfId);
            stopwatch.Stop();
            Console.WriteLine("PDF初始化时间：" + stopwatch.Elapsed.ToString());
            if (this.PDFShow != null)
            {
                this.lblPdfTip_pnl.Visible = false;
                this.PDFShow.SetPreview();
                if (!base.Controls.Contains(this.PDFShow.Control))
                {
                    base.Controls.Add(this.PDFShow.Control);
                    this.PDFShow.Control.Dock = DockStyle.None;
                    Size size = new Size(base.Size.Width, base.Size.Height);
                    this.PDFShow.Control.Location = new Point(0, 0);
                    this.PDFShow.Control.Size = size;
                    this.PDFShow.Control.Dock = DockStyle.Fill;
                }
            }
            else
            {
                this.lblPdfTip_pnl.Visible = true;
                this.lblPdfTip_pnl.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// Reapplies the viewer's origin, size and fill docking on every resize. It does nothing
        /// while no viewer exists.
        /// </summary>
        private void CtrlSignature_SizeChanged(object sender, EventArgs e)
        {
            if (this.PDFShow != null)
            {
                Size size = new Size(base.Size.Width, base.Size.Height);
                this.PDFShow.Control.Location = new Point(0, 0);
                this.PDFShow.Control.Size = size;
                this.PDFShow.Control.Dock = DockStyle.Fill;
            }
        }
        private void CtrlSignature_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs viewer creation again before reloading, so a viewer that became available after a
        /// failed start can be picked up without recreating the control.
        /// </summary>
        private void lblRefreshPDF_Click(object sender, EventArgs e)
        {
            this.InitializePDFContrl(this._currentPDFType);
            this.LoadPDFFile(this.PdfFile);
        }

        private void lblStartEnviTool_Click(object sender, EventArgs e)
        {
            // Looks for the tool three levels above the startup path first, then in the startup
            // folder itself. A message box is shown only if neither file exists.
            DirectoryInfo directoryInfo = new DirectoryInfo($"{System.Windows.Forms.Application.StartupPath}..\\..\\..\\");
            string text = directoryInfo.FullName + "EnvironmentalMonitoringTool.exe";
            string path = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "EnvironmentalMonitoringTool.exe";
            if (File.Exists(text))
            {
                Process.Start(text);
            }
            else if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show("未找到环境检测工具，请联系客服人员或重新安装投标管家！");
            }
        }

        public void SetPreview()
        {
            if (this.PDFShow != null)
            {
                this.PDFShow.SetPreview();
            }
        }
        /// <summary>
        /// The checks run in order: no viewer, file not found, extension not .pdf. Each of these
        /// shows the tip panel and returns false. The extension test ignores case, so "a.PDF"
        /// passes. Only a file that passes all three reaches LoadFile, whose result is returned.
        /// The refresh and tool links appear only in the no-viewer case.
        /// </summary>
        public bool LoadPDFFile(string pdfFile)
        {
            this.PdfFile = pdfFile;
            if (this.PDFShow == null)
            {
                this.lblPdfTip_pnl.Visible = true;
                this.lblPdfTip_pnl.Dock = DockStyle.Fill;
                this.lblPdfTip.Text = "PDF预览控件未安装，请启动环境检测工具修复";
                this.lblStartEnviTool.Visible = true;
                this.lblRefreshPDF.Visible = true;
            }
            else if (!File.Exists(this.PdfFile))
            {
                this.lblPdfTip_pnl.Visible = true;
                this.lblPdfTip_pnl.Dock = DockStyle.Fill;
                this.lblPdfTip_pnl.BringToFront();
                this.lblPdfTip.Text = "PDF文件不存在";
                this.lblStartEnviTool.Visible = false;
                this.lblRefreshPDF.Visible = false;
            }
            else if (Path.GetExtension(this.PdfFile).ToLower() != ".pdf")
            {
                this.lblPdfTip_pnl.Visible = true;
                this.lblPdfTip_pnl.Dock = DockStyle.Fill;
                this.lblPdfTip.Text = "非PDF文件";
                this.lblStartEnviTool.Visible = false;
                this.lblRefreshPDF.Visible = false;
            }
            else
            {
                this.lblPdfTip_pnl.Visible = false;
                return this.PDFShow.LoadFile(this.PdfFile);
            }
            return false;
        }
        public void ClosePDFFile()
        {
            // Does nothing when no viewer exists.
            this.PDFShow?.CloseDoc(0);
        }
        public int GetPageCount()
        {
            if (this.PDFShow != null)
            {
                return this.PDFShow.PageCount;
            }
            return -1;
        }
        public int GetCurrPage()
        {
            if (this.PDFShow != null)
            {
                return this.PDFShow.CurrPage;
            }
            return -1;
        }
        public int GetSignatureCount()
        {
            if (this.PDFShow != null)
            {
                return this.PDFShow.SignatureCount();
            }
            return 0;
        }

        /// <summary>
        /// Only viewers that implement IPdfQYSPeculiar report common seals. The type test also
        /// fails for null, which gives 0.
        /// </summary>
        public int GetCommonSealCount()
        {
            if (this.PDFShow is IPdfQYSPeculiar)
            {
                IPdfQYSPeculiar iPdfQYSPeculiar = this.PDFShow as IPdfQYSPeculiar;
                return iPdfQYSPeculiar.GetCommonSealCount();
            }
            return 0;
        }

        public bool GetPDFIsOpenning()
        {
            if (this.PDFShow != null)
            {
                return this.PDFShow.IsOpening;
            }
            return false;
        }
        public bool AddWaterMark(string waterMarkContent)
        {
            if (this.PDFShow != null)
            {
                bool result = false;
                // Returns true only when both steps succeed. Because of short-circuit evaluation,
                // SaveAs is not called when adding the watermark fails.
                if (this.PDFShow.AddWaterMark(waterMarkContent, 10, 0, 45, false, -1, -1) && this.PDFShow.SaveAs(""))
                {
                    result = true;
                }
                return result;
            }
            return false;
        }

        public void SetCurrentPage(int page)
        {
            if (this.PDFShow != null)
            {
                this.PDFShow.CurrPage = page;
            }
        }
        /// <summary>
        /// Only 1 shows the view. Any other value, such as 2 or -1, sets ShowView to 0.
        /// </summary>
        public void SetBookMark(int isShow)
        {
            if (this.PDFShow != null)
            {
                if (isShow == 1)
                {
                    this.PDFShow.ShowView = isShow;
                    return;
                }
                this.PDFShow.ShowView = 0;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the tip panel hidden. Its labels are anchored to None, so they keep their
        /// relative position as the panel is docked and resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPdfTip_pnl = new System.Windows.Forms.Panel();
            this.lblRefreshPDF = new System.Windows.Forms.Label();
            this.lblStartEnviTool = new System.Windows.Forms.Label();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.lblPdfTip_pnl.SuspendLayout();
            this.SuspendLayout();
            this.lblPdfTip_pnl.Controls.Add(this.lblRefreshPDF);
            this.lblPdfTip_pnl.Controls.Add(this.lblStartEnviTool);
            this.lblPdfTip_pnl.Controls.Add(this.lblPdfTip);
            this.lblPdfTip_pnl.Location = new System.Drawing.Point(4, 63);
            this.lblPdfTip_pnl.Margin = new System.Windows.Forms.Padding(4);
            this.lblPdfTip_pnl.Name = "lblPdfTip_pnl";
            this.lblPdfTip_pnl.Size = new System.Drawing.Size(449, 111);
            this.lblPdfTip_pnl.TabIndex = 86;
            this.lblPdfTip_pnl.Visible = false;
            this.lblRefreshPDF.AutoSize = true;
            this.lblRefreshPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefreshPDF.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefreshPDF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRefreshPDF.Location = new System.Drawing.Point(291, 62);
            this.lblRefreshPDF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRefreshPDF.Name = "lblRefreshPDF";
            this.lblRefreshPDF.Size = new System.Drawing.Size(44, 23);
            this.lblRefreshPDF.TabIndex = 84;
            this.lblRefreshPDF.Text = "刷新";
            this.lblRefreshPDF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRefreshPDF.Click += new System.EventHandler(this.lblRefreshPDF_Click);

            this.lblStartEnviTool.AutoSize = true;
            this.lblStartEnviTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStartEnviTool.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStartEnviTool.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStartEnviTool.Location = new System.Drawing.Point(79, 62);
            this.lblStartEnviTool.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartEnviTool.Name = "lblStartEnviTool";
            this.lblStartEnviTool.Size = new System.Drawing.Size(146, 23);
            this.lblStartEnviTool.TabIndex = 84;
            this.lblStartEnviTool.Text = "启动环境检测工具";
            this.lblStartEnviTool.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStartEnviTool.Click += new System.EventHandler(this.lblStartEnviTool_Click);

            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(-58, 22);
            this.lblPdfTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(564, 26);
            this.lblPdfTip.TabIndex = 84;
            this.lblPdfTip.Text = "PDF预览控件未安装，请启动环境检测工具修复\r\n";
            this.lblPdfTip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPdfTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.lblPdfTip_pnl);
            base.Margin = new System.Windows.Forms.Padding(4);
            base.Name = "CtrlPDFPreview";
            base.Size = new System.Drawing.Size(457, 236);
            base.Load += new System.EventHandler(this.CtrlSignature_Load);
            base.SizeChanged += new System.EventHandler(this.CtrlSignature_SizeChanged);
            this.lblPdfTip_pnl.ResumeLayout(false);
            this.lblPdfTip_pnl.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
