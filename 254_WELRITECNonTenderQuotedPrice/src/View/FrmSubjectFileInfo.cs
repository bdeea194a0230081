/*
 * Shows a list of attachment files and previews the selected one, downloading it first if it is
 * not already in the local cache. The constructor stores the list and the cache root and docks a
 * PDF viewer into the main panel. Load styles the list, binds the data and selects the first row,
 * which triggers the selection handler. That handler builds a path of the form cache root, then
 * file id, then file name, and checks that it stays inside the cache root. It then shows the file
 * or starts a download whose completion callback shows it. The save-as and open-externally actions
 * both work on the selected row's FilePath.
 */
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using WELRITEC.NonTenderQuotedPrice.View.Controls;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using ObjectListViewEx;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.NonTenderQuotedPrice.View
{
    public partial class FrmSubjectFileInfo : FrmSkin
    {
        /// <summary>
        /// Bound as-is to the tree list in InitFileData; each row object is cast back to FilesInfo
        /// in the handlers.
        /// </summary>
        private List<FilesInfo> _fileInfolist;/*文件列表*/
        /// <summary>
        /// Set on every non-empty selection; the save, external-open and download-complete handlers
        /// all read it.
        /// </summary>
        private FilesInfo _currentFilesInfo;/*文件列表选中项*/
        /// <summary>
        /// Root of the local cache; each file is stored under a subfolder named after its FileId.
        /// </summary>
        private string _FilesPath;
        private CtrlPDFSignature PDFShow = null;/*PDF预览控件*/

        public FrmSubjectFileInfo(List<FilesInfo> FileInfolist, string PurchaseNo, string filePath)
        {
            InitializeComponent();
            _fileInfolist = FileInfolist;
            _FilesPath = filePath;
            LogHelper.WriteLog("文件路径：" + _FilesPath);

            // Added to pnlMain after the designer controls and docked to fill, so the PDF view
            // takes the whole right-hand area.
            PDFShow = new CtrlPDFSignature();
            if (PDFShow != null)
            {
                if (!pnlMain.Controls.Contains(PDFShow))
                {
                    pnlMain.Controls.Add(PDFShow);
                    PDFShow.Dock = DockStyle.Fill;
                }
            }
            // Adds the purchase number passed in to the window heading label.
            this.label1.Text = "行项目附件(行项目编号：" + PurchaseNo + ")";
        }

        #region 事件

        /// <summary>
        /// 窗体加载完成后执行函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSubjectFileInfo_Load(object sender, EventArgs e)
        {
            InitControlState();
            // Must run after InitControlState so the image getter is in place when rows first
            // render.
            InitFileData();
        }

        /// <summary>
        /// 文件列表的选中项发生变化，可没选中行时也会触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileObjListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also fire when the selection is cleared; those events are ignored.
            if (((ObjectListView)sender).SelectedItem == null)
            {
                return;
            }
            FilesInfo modelInfo = (FilesInfo)((ObjectListView)sender).SelectedItem.RowObject;
            _currentFilesInfo = modelInfo;
            if (modelInfo != null)
            {
                if (!string.IsNullOrEmpty(modelInfo.FileName))
                {
                    string fileUploadFolder = Path.Combine(_FilesPath, modelInfo.FileId);
                    string downloadPath = Path.Combine(fileUploadFolder, modelInfo.FileName);
                    // Rejects a FileId or FileName that would resolve outside its parent, for
                    // example a name containing "..\", before any folder is created or file
                    // written.
                    if (!IsPathInside(_FilesPath, fileUploadFolder) || !IsPathInside(fileUploadFolder, downloadPath))
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        return;
                    }
                    if (!Directory.Exists(fileUploadFolder))
                    {
                        Directory.CreateDirectory(fileUploadFolder);
                    }
                    // Stored before the download starts so the completion callback can match its
                    // path against the selected row.
                    modelInfo.FilePath = downloadPath;

                    if (File.Exists(downloadPath))
                    {
                        ShowFile(downloadPath);
                    }
                    else
                    {
                        #region 正开始下载文件
                        if (!string.IsNullOrEmpty(modelInfo.FileUrl))
                        {
                            // Save-as stays disabled until ShowFile runs for the downloaded file.
                            LRImportFile.Enabled = false;
                            _ctrlFileUpAndDowm.Visible = true;
                            // "01" is the download code that the callbacks below also receive.
                            _ctrlFileUpAndDowm.Init("01");
                            _ctrlFileUpAndDowm.DownLoadFile(downloadPath, modelInfo.FileUrl);

                            // Removing each handler before adding it keeps it attached once,
                            // however many times rows are selected.
                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                        }
                        else
                        {
                            MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        }
                        #endregion
                    }
                }
                else
                {
                    MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                }
            }
            else
            {
                MessageBox.Show(this, "请选择要查看的文件。", "消息");
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Compares full paths with a trailing separator on both. For base "C:\a" and path
        /// "C:\a\b", root is "C:\a\" and full is "C:\a\b\", so the result is true. Path "C:\ab"
        /// gives "C:\ab\", which does not start with "C:\a\", so the result is false. A path equal
        /// to the base also counts as inside. An empty base means the current directory.
        /// </summary>
        private static bool IsPathInside(string baseFolder, string path)
        {
            string separator = Path.DirectorySeparatorChar.ToString();
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!root.EndsWith(separator))
            {
                root += separator;
            }
            string full = Path.GetFullPath(path);
            if (!full.EndsWith(separator))
            {
                full += separator;
            }
            // Case is ignored, so "C:\A\b" also counts as inside "c:\a".
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 初始化列表控件样式
        /// </summary>
        private void InitControlState()
        {
            FileObjListView.HideSelection = false;
            FileObjListView.CheckBoxes = false;
            FileObjListView.TreeColumnRenderer.IsShowLines = false;
            SysImageListHelper imgHelper = new SysImageListHelper(FileObjListView);
            // Icons come from the system image list, keyed by the file name so each file type gets
            // its own icon; rows with no object get no image.
            this.olvDocumentName.ImageGetter = delegate(object ox)
            {
                if (ox != null)
                {
                    FilesInfo modelInfoObj = (FilesInfo)ox;
                    return imgHelper.GetImageIndex(modelInfoObj.FileName);
                }

                return null;
            };
        }

        /// <summary>
        /// 初始化文件列表控件数据
        /// </summary>
        private void InitFileData()
        {
            // SetObjects, ExpandAll and Refresh run before the row is selected, so the first row
            // exists when it is chosen.
            this.FileObjListView.SetObjects(_fileInfolist);
            FileObjListView.ExpandAll();
            this.FileObjListView.Refresh();
            // Selecting index 0 raises SelectedIndexChanged, so the first file opens without a
            // click.
            this.FileObjListView.SelectedIndex = 0;
        }

        /// <summary>
        /// 文件上传、下载成功后的回调事件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="fileTransferType">回调类型：00上传回调，01下载回调</param>
        private void FrmFileUpAndDowm_DeleFileTranOverEvent(string fileName, string fileTransferType)
        {
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传成功。", "消息");
            }
            else
            {
                // Any type other than "00" is treated as a finished download, and fileName is the
                // local path handed to DownLoadFile. It is only shown while its row is still selected.
                if (_currentFilesInfo != null && string.Equals(_currentFilesInfo.FilePath, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    ShowFile(fileName);
                }
            }
        }

        /// <summary>
        /// 文件上传、下载失败后的回调事件
        /// </summary>
        /// <param name="fileTransferType">回调类型：00上传回调，01下载回调</param>
        private void FrmFileUpAndDowm_DeleFileTranExceptionEvent(string fileTransferType)
        {
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传失败，请稍后重试。", "消息");
            }
            else
            {
                MessageBox.Show(this, "文件下载失败，请稍后重试。", "消息");
            }
        }

        /// <summary>
        /// 文件预览
        /// </summary>
        /// <param name="filepath">文件路径</param>
        private void ShowFile(string filepath)
        {
            // Re-enables save-as, which is disabled while a download runs.
            LRImportFile.Enabled = true;

            // Lower-casing lets "Report.PDF" take the PDF branch just like "report.pdf".
            string tempExtName = Path.GetExtension(filepath).ToLower();
            if (tempExtName == ".pdf")
            {
                if (PDFShow != null)
                {
                    PDFShow.Visible = true;
                }
                panelCanNotOpen.Visible = false;

                if (File.Exists(filepath))
                {
                    PDFShow.LoadPDFFile(filepath);
                }
            }
            else
            {
                if (PDFShow != null)
                {
                    PDFShow.Visible = false;
                }
                // Non-PDF files get the notice with the external-open link instead of a preview;
                // BringToFront puts it above the other controls in pnlMain.
                panelCanNotOpen.Visible = true;
                panelCanNotOpen.BringToFront();
            }
        }


        /// <summary>
        /// 导出文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LRImportFile_Click(object sender, EventArgs e)
        {
            if (_currentFilesInfo != null)
            {
                if (File.Exists(_currentFilesInfo.FilePath))
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.FilterIndex = 0;
                    save.RestoreDirectory = true;
                    save.CheckPathExists = true;
                    // Suggests the cached file's name; the user picks the destination folder.
                    save.FileName = Path.GetFileName(_currentFilesInfo.FilePath);
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // The final true lets the copy overwrite an existing file at the chosen
                        // destination.
                        File.Copy(_currentFilesInfo.FilePath, save.FileName, true);
                        MessageBox.Show(Path.GetFileNameWithoutExtension(_currentFilesInfo.FilePath) + "文件另存成功。", "提示");
                    }
                }
                else
                {
                    // Reached when the selected file has not been downloaded yet, so there is
                    // nothing local to copy.
                    MessageBox.Show(this, "文件另存失败，请稍后重试。", "消息");

                }
            }
            else
            {
                MessageBox.Show(this, "请选择要导出的文件。", "消息");
            }
        }

        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            if (_currentFilesInfo != null)
            {
                if (File.Exists(_currentFilesInfo.FilePath))
                {
                    // Passes the cached path to Process.Start so the program registered for that
                    // file type opens it; nothing happens if the file is absent.
                    System.Diagnostics.Process.Start(_currentFilesInfo.FilePath);
                }
            }
        }
        #endregion
    }
}
