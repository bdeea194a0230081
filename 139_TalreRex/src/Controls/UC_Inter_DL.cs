/*
 * Shows one downloadable tool as a row with a logo, two caption labels and an action label, and
 * uses that action label's text as the state of a download, install and launch workflow for the
 * tool named by dlName. On load it reads the download URLs from the update configuration, builds a
 * hidden progress bar, and picks the action text from install checks and package checks. A left
 * click on the action label or the logo branches on that text: start an async download through the
 * shared WebClient, cancel it, run the downloaded package, or start the installed program. The
 * progress and completion handlers update the bar and rename the finished .tmp file, and every
 * hover runs the state checks again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalreRex;
using PriveDor;
using PriveDor.Utils;
using TalreRex.Utils;
using System.IO;
using System.Net;
using System.Drawing;
using System.Diagnostics;

namespace TalreRex.Controls
{
    public partial class UC_Inter_DL : UserControl
    {
        #region 变量
        private Image logo1;
        /// <summary>
        /// Filled by GetUrl; while a URL is still empty, DownLoadEvent returns without starting a
        /// download.
        /// </summary>
        private string dlUrloffice = "";
        private string dlUrlpdf = "";
        /// <summary>
        /// Created in Load_ProgressBar during Load, which must run before DownLoadEvent or the
        /// progress handler use it.
        /// </summary>
        internal DLCenter_progressBar dl_progressBar;
        /// <summary>
        /// Compared with the device names to choose which install check and URL apply, and also
        /// used as the package file name under the tools folder.
        /// </summary>
        private string dlName = string.Empty;
        private string label1Tip = string.Empty;
        private string label2Tip = string.Empty;
        //PDF服务和office服务存放签章服务相对路径
        private string pdfth = "\\\\UTCPDF.exe";
        private string batchth = @"\\" + PriveDor.PriveDor.Default.Device_Batch;

        private string office_name = PriveDor.PriveDor.Default.Device_Office;
        private string pdf_name = PriveDor.PriveDor.Default.Device_PDF;
        private string batch_name = "UTC_PDFs_Sign.exe";
        string driverFileName = string.Empty;

        /// <summary>
        /// These strings are the control's state: DownLoadEvent and UpdateText compare
        /// DLPdf_label.Text against them, so editing one changes which branch a click takes.
        /// </summary>
        private string addTxt = "添加>";
        private string cancelTxt = "取消";
        private string launchTxt = "打开";
        private string installTxt = "安装";
        private string installedTxt = "已经安装";

        /// <summary>
        /// One client serves every download of this control; the cancel branch calls Dispose on it.
        /// </summary>
        WebClient wc = new WebClient();
        /// <summary>
        /// Starts signaled, so the first WaitOne in the progress handler passes at once; the Set at
        /// its end lets the next progress event in, so updates run one at a time.
        /// </summary>
        System.Threading.AutoResetEvent autoResetEvent = new System.Threading.AutoResetEvent(true);
        #endregion

        public UC_Inter_DL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks up both entries by key in the update XML and replaces every '*' with '&amp;' to
        /// rebuild the URLs; on any exception it logs, and both URLs stay empty.
        /// </summary>
        private void GetUrl()
        {
            try
            {
                UTChkUpdate utCheckUpdate = new UTChkUpdate();
                string xmlpath = utCheckUpdate.GetXmlContents();
                string url = utCheckUpdate.GetDLCernterUrl(xmlpath, "TalreRex_OFFICE");
                url = url.Replace("*", "&");
                string url1 = utCheckUpdate.GetDLCernterUrl(xmlpath, "TalreRex_PDF");
                url1 = url1.Replace("*", "&");

                dlUrloffice = url;
                dlUrlpdf = url1;
            }
            catch (System.Exception e)
            {
                Globals.logger.Error(e);
            }
        }


        /// <summary>
        /// Only stores the values; they are applied to the controls in the Load handler, after
        /// InitializeComponent has created them.
        /// </summary>
        public UC_Inter_DL(string DLname,string label1text, string label2text, Image logo)
        {
            InitializeComponent();
            dlName = DLname;
            label1Tip = label1text;
            label2Tip = label2text;
            logo1 = logo;
        }

        private void UC_Inter_DL_Load(object sender, EventArgs e)
        {
            GetUrl();
            this.pictureBox1.Image = logo1;
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.label1.Text = label1Tip;
            this.label2.Text = label2Tip;

            // The bar must exist before any click, because the download branch and the progress
            // handler use it without a null check.
            Load_ProgressBar();

            // The three checks are separate ifs; when dlName matches none of the names, isinstall
            // stays false.
            bool isinstall = false;
            if (office_name == dlName)
            {
                isinstall = UC_CHKey_Utils.Office_IsInstalledPack();
            }
            if (pdf_name == dlName)
            { 
                isinstall = UC_CHKey_Utils.PDF_IsInstalledPack();
                Globals.logger.Error(isinstall + "");
            }
            if (batch_name == dlName)
            {
                isinstall = UC_CHKey_Utils.PDFSignBactch_IsInstalledPack();
            }
            // An installed office package shows installedTxt; other installed tools show
            // launchTxt, which the launch branch of DownLoadEvent handles.
            if (isinstall)
            {
                if (office_name == dlName)
                {
                    DLPdf_label.Text = installedTxt;
                }
                else
                {
                    DLPdf_label.Text = launchTxt;
                }
            }
            else if (!isinstall && UC_CHKey_Utils.IsAdaptPackageExit(dlName))
            {
                // Not installed, but IsAdaptPackageExit reports a package for dlName, so a click
                // runs it.
                DLPdf_label.Text = installTxt;
            }
            else if (!isinstall && !UC_CHKey_Utils.IsAdaptPackageExit(dlName))
            {
                DLPdf_label.Text = addTxt;
            }
        }

        private void Load_ProgressBar()
        {
            this.dl_progressBar = new DLCenter_progressBar();
            dl_progressBar.TabIndex = 12;
            dl_progressBar.Location = new Point(0, 0);
            dl_progressBar.Margin = new Padding(0, 0, 0, 0);
            dl_progressBar.Size = new Size(60, 60);
            dl_progressBar.Dock = DockStyle.Fill;
            dl_progressBar.ForeColor = Color.LightBlue;
            // Setting Parent adds the bar to text_tableLayoutPanel's children; it stays hidden
            // until a download starts.
            dl_progressBar.Parent = this.text_tableLayoutPanel;
            dl_progressBar.Visible = false;
        }

        /// <summary>
        /// Branches on the action label's text; Contains is used for add, cancel and launch, and
        /// equality is used for install.
        /// </summary>
        private void DownLoadEvent()
        {
            string rootPath = Application.StartupPath + "\\tools\\";
            if (DLPdf_label.Text.Contains(addTxt))
            {
                try
                {
                    // Removes an old package at tools\dlName before a new download.
                    if (File.Exists(rootPath + dlName))
                    {
                        File.Delete(rootPath + dlName);
                    }

                    UTCDriver Downloadfile = new UTCDriver();
                    string url = "";
                    // When dlName matches neither device name, url stays empty and the method
                    // returns with the label unchanged.
                    if (pdf_name.Contains(dlName))
                    {
                        url = dlUrlpdf;
                    }
                    else if (office_name.Contains(dlName))
                    {
                        url = dlUrloffice;
                    }
                    
                    if (String.IsNullOrEmpty(url))
                        return;

                    if (!Directory.Exists(rootPath))
                    {
                        Directory.CreateDirectory(rootPath);
                    }

                    // The target takes the last segment of the URL; for example, a URL ending in
                    // /pkg/Setup.exe gives rootPath + "Setup.exe".
                    driverFileName = rootPath + Path.GetFileName(url);
                    // An already finished file stops the download, and the label stays on addTxt.
                    if (File.Exists(driverFileName))
                        return;

                    DLPdf_label.Text = cancelTxt;

                    dl_progressBar.Visible = true;

                    dl_progressBar.Size = new System.Drawing.Size(this.pictureBox1.Width, this.pictureBox1.Height);  // 设置进度条大小
                    dl_progressBar.BackColor = System.Drawing.Color.Red;
                    dl_progressBar.Dock = DockStyle.Bottom;
                    // Tag passes the final path to wc_DownloadFileCompleted, which renames the
                    // .tmp file to it.
                    dl_progressBar.Tag = driverFileName;

                    // 绑定进度条更新事件
                    wc.DownloadFileCompleted -= wc_DownloadFileCompleted;
                    // Removing the handlers before adding them keeps a single subscription for
                    // each handler across repeated clicks.
                    wc.DownloadProgressChanged -= wc_DownloadProgressChanged;
                    wc.DownloadFileCompleted += wc_DownloadFileCompleted;
                    wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                    // Writes to a .tmp file so that a partial download never sits under the final
                    // name.
                    wc.DownloadFileAsync(new Uri(url), driverFileName + ".tmp");
                    
                }
                catch (System.Exception e)
                {
                    Globals.logger.Error(e);
                }
            }
            else if (DLPdf_label.Text.Contains(cancelTxt))
            {
                    try
                    {
                        // The cancel branch deletes tools\dlName and its .tmp file, paths built
                        // from dlName rather than from driverFileName.
                        string filename = rootPath + dlName;

                        // CancelAsync makes the completion handler see Cancelled, so it skips the
                        // rename.
                        this.wc.CancelAsync();
                        this.wc.Dispose();
                        dl_progressBar.Visible = false;

                        if (File.Exists(filename + ".tmp"))
                        {
                            File.Delete(filename + ".tmp");
                        }
                        if (File.Exists(filename))
                        {
                            File.Delete(filename);
                        }
                    }
                    catch (System.Exception e)
                    {
                        Globals.logger.Error(e);
                    }
                    finally
                    {
                        // Runs even when a delete throws, so the label always returns to addTxt.
                        DLPdf_label.Text = addTxt;
                    }
                
            }
            else if (DLPdf_label.Text == installTxt)
            {
                try
                {
                    // Runs the package file through the shell; a failure is only logged.
                    Process.Start(rootPath + dlName);
                }
                catch (System.Exception e)
                {
                    Globals.logger.Error(e);
                }
            }
            else if (DLPdf_label.Text.Contains(launchTxt))
            {
                // Stays empty for any other dlName; Process.Start then throws, and the exception
                // is logged.
                string Reggystr = string.Empty;
                if (pdf_name == dlName)
                {
                    Reggystr = UC_CHKey_Utils.GetPDFPath() + pdfth;
                }
                else if (batch_name == dlName)
                {
                    Reggystr = UC_CHKey_Utils.GetPDFPath() + batchth;
                }
                try
                {
                    Process.Start(Reggystr);
                }
                catch (System.Exception e)
                {
                    Globals.logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Uses the Content-Length response header as the total; when the header is missing or
        /// cannot be parsed, nothing is updated. Example: 512000 of 2048000 bytes gives
        /// (int)(100.0*512000/2048000) = 25, so the bar shows "25%".
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            autoResetEvent.WaitOne();

            WebHeaderCollection header = wc.ResponseHeaders;
            int totalBytes;
            if (header != null &&
                Int32.TryParse(header["Content-Length"], out totalBytes))
            {
                int receiveBytes = (int)e.BytesReceived;
                this.dl_progressBar.Minimum = 0;
                this.dl_progressBar.Maximum = totalBytes;
                this.dl_progressBar.Value = receiveBytes;
                this.dl_progressBar.Text = totalBytes == 0 ? "%"
                    : ((int)(100.0 * receiveBytes / totalBytes)).ToString() + "%";
                // At 100% the bar hides and the label switches to installTxt, which can happen
                // before the completion handler has renamed the file.
                if (this.dl_progressBar.Text.Contains("100"))
                {
                    dl_progressBar.Visible = false;
                    DLPdf_label.Text = installTxt;
                }
            }

            autoResetEvent.Set();
        }

        /// <summary>
        /// On cancel or error the .tmp file is left as it is; otherwise it is moved to the path
        /// stored in the bar's Tag.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
                return;

            string filePath = dl_progressBar.Tag as string;
            if (File.Exists(filePath + ".tmp"))
            {
                File.Move(filePath + ".tmp", filePath);
            }
        }


        /// <summary>
		/// 自定义进度条，在上面显示文字
		/// </summary>
        internal class DLCenter_progressBar : ProgressBar
        {

            /// <summary>
            /// This property, not the base Control.Text, holds the percentage string drawn over the
            /// bar.
            /// </summary>
            public string Text
            {
                get;
                set;
            }
            /// <summary>
            /// After the default handling of every message, it paints Text near the centre, 10
            /// pixels left and 5 up; for a 60x60 bar that is (20, 25).
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                using (System.Drawing.Font f = new System.Drawing.Font("黑体", 8f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))))
                using (Graphics g = this.CreateGraphics())
                {
                    g.DrawString(Text, f, System.Drawing.Brushes.Black,
                    new PointF(this.Width / 2 - 10, this.Height / 2 - 5));
                }
            }
        }

        /// <summary>
        /// 更新文字
        /// </summary>
        private void UpdateText()
        {
            
            // Hover highlight; MouseLeave sets BackColor back to Transparent.
            BackColor = Color.FromArgb(240, 240, 240, 240);
            string rootPath = Application.StartupPath + "\\tools\\";
            string filename = rootPath + dlName;
            bool isinstall = false;
            //旧版需要先判断是否已经安装再判断是否存在
            if (office_name == dlName)
            {
                isinstall = UC_CHKey_Utils.Office_IsInstalledPack();
            }
            if (pdf_name == dlName)
            {
                isinstall = UC_CHKey_Utils.PDF_IsInstalledPack();
            }
            if (batch_name == dlName)
            {
                isinstall = UC_CHKey_Utils.PDFSignBactch_IsInstalledPack();
            }
            if (isinstall)
            {
                if (office_name == dlName)
                {
                    DLPdf_label.Text = installedTxt;
                }
                else
                {
                    DLPdf_label.Text = launchTxt;
                }
            }
            else
            {
                // When the tool is not installed, this checks tools\dlName on disk: a .tmp file
                // gives cancelTxt and a missing file gives addTxt; when the final file exists, the
                // label is left unchanged.
                if (File.Exists(filename + ".tmp"))
                {
                    DLPdf_label.Text = cancelTxt;
                }
                else if (!File.Exists(filename))
                {
                    DLPdf_label.Text = addTxt;
                }
            }
        }

        /// <summary>
        /// Each hover over the logo or any label runs the state checks again, so the action text
        /// follows changes on disk.
        /// </summary>
        private void DLPdf_label_MouseEnter(object sender, EventArgs e)
        {
            UpdateText();
        }

        private void DLPdf_label_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Transparent;
        }

        private void DLPdf_label_Click(object sender, MouseEventArgs e)
        {
            // Only the left button starts an action.
            if (e.Button == MouseButtons.Left)
            {
                DownLoadEvent();
            }
        }

    }
}
