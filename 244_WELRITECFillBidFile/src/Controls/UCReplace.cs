using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.FillBidFile.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 替换文件的章节：下载正文，编辑后导入（PDF，或 Word 转为 PDF）作为本章节的文件
    /// </summary>
    public class UCReplace : UserControl
    {
        public delegate void RefreshEvent(string pdfFileId);

        /// <summary>
        /// 导入成功
        /// </summary>
        public event RefreshEvent EventRefresh;

        /// <summary>
        /// 导入失败
        /// </summary>
        public event RefreshEvent FailedEventRefresh;

        /// <summary>
        /// 章节的文件Id（导入的文件保存为 文件Id.pdf）
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// 下载的正文文件
        /// </summary>
        public string DownLoadPath { get; set; }

        /// <summary>
        /// 导入文件保存的目录（编辑目录）
        /// </summary>
        public string UpLoadPath { get; set; }

        /// <summary>
        /// 下载文件的名称
        /// </summary>
        public string DownLoadFileName { get; set; }

        public UCReplace()
        {
            Button btnDownLoad = new Button { Name = "btnDownLoad", Text = "下载正文", Size = new Size(90, 30), Location = new Point(4, 10) };
            Button btnUpLoad = new Button { Name = "btnUpLoad", Text = "导入文件", Size = new Size(90, 30), Location = new Point(104, 10) };
            btnDownLoad.Click += btnDownLoad_Click;
            btnUpLoad.Click += btnUpLoad_Click;
            Controls.Add(btnDownLoad);
            Controls.Add(btnUpLoad);
            Controls.Add(new Label { Text = "下载正文编辑后导入（PDF或Word文件）", AutoSize = false, Size = new Size(200, 40), Location = new Point(4, 50) });
        }

        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(DownLoadPath) || !File.Exists(DownLoadPath))
            {
                FrmMessage.ShowModal("正文文件不存在");
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                string ext = Path.GetExtension(DownLoadPath);
                dialog.Filter = string.Format("{0}文件|*{0}", ext);
                dialog.FileName = (DownLoadFileName ?? Path.GetFileNameWithoutExtension(DownLoadPath)) + ext;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(DownLoadPath, dialog.FileName, true);
                }
            }
        }

        private void btnUpLoad_Click(object sender, EventArgs e)
        {
            string fileName;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PDF或Word文件(*.pdf;*.doc;*.docx)|*.pdf;*.doc;*.docx";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fileName = dialog.FileName;
            }
            string pdfFile = Path.Combine(UpLoadPath, FileId + ".pdf");
            try
            {
                if (Consts.PDFEditorForFinish != null)
                {
                    Consts.PDFEditorForFinish.ClosePDFFile();
                }
                bool isSuccess;
                if (Path.GetExtension(fileName).ToLower() == ".pdf")
                {
                    File.Copy(fileName, pdfFile, true);
                    isSuccess = true;
                }
                else
                {
                    isSuccess = AsposeHelper.WordToPdf(fileName, pdfFile);
                }
                if (isSuccess)
                {
                    EventRefresh?.Invoke(FileId);
                    return;
                }
                FrmMessage.ShowModal("导入文件失败");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入文件失败", ex);
                FrmMessage.ShowModal("导入文件失败：" + ex.Message);
            }
            FailedEventRefresh?.Invoke(FileId);
        }
    }
}
