/*
 * Hosts one chapter attachment in the bid-file editor. It shows an imported PDF in the PDF preview
 * control, shows a tip box for any other file type, or shows an import panel while the item has no
 * file. An import copies the chosen file into editPath under the item's FileId and produces a PDF
 * from it, or for other formats a placeholder PDF. It then updates bidFileIndexItem, redraws
 * through RefreshOrLoadForm and reports "success" or "failed" through the transfer delegate.
 * InitData must run before the form loads, because loading, refreshing and importing all read
 * bidFileIndexItem and editPath.
 */
using Comm.Library.AsposeHelper;
using Comm.Library.AsposeHelper.View;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorHelper.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.PluginEvalFactorHelper.View;
using WELRITEC.UnStructuredEditor.Common;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.UnStructuredEditor.Properties;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.UnStructuredEditor;

public class FrmShow : Form,IPluginInterfaceBase,IChildOperation
{
    /// <summary>
    /// Callback handed in through SetReceiveMessageAction.
    /// </summary>
    private Action<BroadcastMsg> reveivePluginMsg;
    /// <summary>
    /// Delegate stored by InitData; the import flow calls it with the string "success" or "failed",
    /// and skips it when it is null.
    /// </summary>
    private TransferMessageHandle tMessage;
    public BidFileIndexItem bidFileIndexItem;
    public string editPath;
    public event EventHandler DataChangeEvent;
    /// <summary>
    /// Review note for the item's chapter type, filled by LoadEvalMemo; an empty value keeps the
    /// summary panel hidden, and labMore_Click passes it to the details dialog.
    /// </summary>
    private string evalMemo = "";
    private System.ComponentModel.IContainer components = null;
    private Label lblShowNoPdf;
    private CtrlTipsBox ctrlTipsBox1;
    private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
    private Label labMemo;
    private Label labMore;
    private CtrlImportFile ctrlImportFile1;
    public string PluginName => "OtherFile";
    public event ReceiveMessageHandle ReceiveMessage;

    public List<IPluginInterfaceBase> editorList { get; set; } = new List<IPluginInterfaceBase>();

    public FrmShow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Always reports success; this form keeps no pending edits of its own, since an import writes
    /// its results straight into bidFileIndexItem and the files under editPath.
    /// </summary>
    public bool CancelSaveData()
    {
        return true;
    }

    /// <summary>
    /// The viewer is held in Consts rather than in this form, so it is only closed if it has been
    /// created; the close runs through the main maker form's invoke helper.
    /// </summary>
    public void CloseDoc()
    {
        if (Consts.PDFViewer != null)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => Consts.PDFViewer.ClosePDFFile(), false);
        }
    }

    public object ExtraEditForm()
    {
        return null;
    }

    /// <summary>
    /// Returns -1 while the viewer has not been created yet.
    /// </summary>
    public int GetCurrentPage()
    {
        if (Consts.PDFViewer != null)
        {
            return Consts.PDFViewer.GetCurrPage();
        }
        return -1;
    }

    /// <summary>
    /// Stores the item, buffer folder and transfer delegate that every other method reads, and
    /// stamps the item's OperType; always returns true.
    /// </summary>
    public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic,
        TransferMessageHandle transferMessage, object bidFileItemListObj = null)
    {
        this.bidFileIndexItem = docStru;
        editPath = editBufferPath;
        tMessage = transferMessage;
        bidFileIndexItem.OperType = "05";
        return true;
    }

    public bool IsChangeData()
    {
        return false;
    }

    public bool IsFillData()
    {
        return true;
    }

    public bool SaveData()
    {
        return true;
    }

    /// <summary>
    /// Only the chapter-attachment refresh action is handled; every other broadcast action is
    /// ignored.
    /// </summary>
    public void SendMessage(BroadcastMsg msg)
    {
        if (msg.Action == ActionTypeEnum.刷新章节核对章节附件)
        {
            RefreshOrLoadForm();
        }
    }

    public bool ShowPageNum(int pageNum)
    {
        return true;
    }

    /// <summary>
    /// Returns "ShowBindBtn" only when the item's extension is ".pdf", compared case-insensitively;
    /// a null or empty extension and any other type give an empty string. LoadControl repeats the
    /// same decision.
    /// </summary>
    public string ShowRightToolBarItem()
    {

        if (!string.IsNullOrEmpty(bidFileIndexItem.FileExtName))
        {
            if (bidFileIndexItem.FileExtName.ToLower() == ".pdf")
            {
                return "ShowBindBtn";
            }
            else
            {
                return "";
            }
        }
        else
        {
            return "";
        }
    }
    #region 联动操作
    /// <summary>
    /// Runs the same import flow as clicking the empty import panel. msg is always empty whatever
    /// the outcome; the result goes out through tMessage instead.
    /// </summary>
    public void AddData(object obj, out string msg)
    {
        msg = "";
        CtrlImportFile_OnEmptyClick(null, null);
    }

    public void DeleteData(object obj, out string msg)
    {
        msg = "";
    }

    public void ReferenceData(object obj, out string msg)
    {
        msg = "";
    }

    public void RefreshData(object obj, out string msg)
    {
        msg = "";
    }

    public void ModifyData(object obj, out string msg)
    {
        msg = "";
    } 
    #endregion

    /// <summary>
    /// Creates the viewer once, on the main form's thread, then attaches it to this form with no
    /// file open.
    /// </summary>
    private void InitPdfCtrl()
    {
        if (Consts.PDFViewer == null)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
            {
                Consts.PDFViewer = new CtrlPDFPreview();
            }, false);
        }
        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => ShowEmptyPdfControl(), false);
    }
    /// <summary>
    /// Makes the viewer visible, docks it to fill this form and closes any open file so it shows
    /// blank. Errors are logged and not rethrown.
    /// </summary>
    private void ShowEmptyPdfControl()
    {
        try
        {
            if (Consts.PDFViewer != null)
            {
                ((System.Windows.Forms.Control)Consts.PDFViewer).Visible = true;
                // Prevents a second add. Adding a control that already has another parent moves it
                // into this form.
                if (!Controls.Contains((System.Windows.Forms.Control)Consts.PDFViewer))
                {
                    Controls.Add((System.Windows.Forms.Control)Consts.PDFViewer);
                }
                ((System.Windows.Forms.Control)Consts.PDFViewer).Dock = DockStyle.Fill;
                Consts.PDFViewer.ClosePDFFile();
            }
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog("设置PDF控件属性出错", ex);
        }
    }

    /// <summary>
    /// When the file exists, hides the import panel, tip box and label and loads the file into the
    /// viewer. When it is missing, it only closes the viewer's document and leaves the panels as
    /// they are. If anything throws, the viewer is reset to blank and the error is logged.
    /// </summary>
    private void ShowPdfFile(string path, int page = 1)
    {
        try
        {
            if (File.Exists(path))
            {
                InitPdfCtrl();
                lblShowNoPdf.Visible = false;
                ctrlTipsBox1.Visible = false;
                ctrlImportFile1.Visible = false;
                ((System.Windows.Forms.Control)Consts.PDFViewer).Visible = true;
                // The page is set only after a successful load; a false result leaves the viewer
                // without a page change.
                if (Consts.PDFViewer.LoadPDFFile(path))
                {
                    Consts.PDFViewer.SetCurrentPage(page);
                }
            }
            else
            {
                CloseDoc();
            }
        }
        catch (Exception ex)
        {
            ShowEmptyPdfControl();
            LogHelper.WriteLog("显示PDF文件出错", ex);
        }
    }

    /// <summary>
    /// Looks up the note by the item's ChapterType, through the helper instance tied to editPath,
    /// and shows or hides the summary panel on the main form's thread.
    /// </summary>
    private void LoadEvalMemo(BidFileIndexItem docItem)
    {
        evalMemo = PluginAutoRespItemHelper.Instance(editPath).GetEvalMemoByChapterType(docItem.ChapterType);
        if (string.IsNullOrEmpty(evalMemo))
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
            {
                ((System.Windows.Forms.Control)pnlSignUpSummary).Visible = false;
            }, false);
        }
        else
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
            {
                ((System.Windows.Forms.Control)pnlSignUpSummary).Visible = true;
                labMemo.Text = $"章节评审说明：{evalMemo}";
            }, false);
        }
    }

    /// <summary>
    /// Builds a placeholder PDF for attachments that are neither PDF nor image. The PDF holds a
    /// "see attachment list" line and the item's name, at size 12. It expects the source to be
    /// already copied into editPath. Example: FileId "abc" and FileName "plan.DWG" give the source
    /// editPath\abc.dwg and the output editPath\abc.pdf.
    /// </summary>
    private bool GeneratrContentToPdf()
    {
        try
        {
            Aspose.Pdf.Document document = new Aspose.Pdf.Document();
            string extName = Path.GetExtension((string)bidFileIndexItem.FileName).ToLower();
            string sourcePath = Path.Combine(editPath, bidFileIndexItem.FileId + extName);
            string pdfPath = Path.Combine(editPath, bidFileIndexItem.FileId + ".pdf");
            if (File.Exists(sourcePath))
            {
                string content = "见附件列表：" + Environment.NewLine + bidFileIndexItem.Name.Value;
                // The helper gets a "pdfTmp" folder next to the source, which is created when it
                // is absent.
                string tmpDir = Path.Combine(Path.GetDirectoryName(sourcePath), "pdfTmp");
                if (!Directory.Exists(tmpDir))
                {
                    Directory.CreateDirectory(tmpDir);
                }
                // A false result from the helper stops before saving, and the caller treats it as
                // a failed import.
                if (!AsposePdfHelper.AddStringToFile(document, content, 12, false, tmpDir, 0d))
                {
                    return false;
                }
                document.Save(pdfPath, Aspose.Pdf.SaveFormat.Pdf);
                document.Dispose();
                EmptyMemory.ClearMemory();
                return true;
            }
            // A missing source is logged and shown to the user, then reported as failure.
            LogHelper.WriteLog(string.Format("{0}中的文件不存在。路径：{1}", bidFileIndexItem.Name, sourcePath));
            FrmMessage.ShowModal(string.Format("{0}中的文件不存在，请重新导入后再试！", bidFileIndexItem.Name));
            return false;
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog(string.Format("{0}的PDF文件生成失败：", bidFileIndexItem.Name), ex);
            FrmMessage.ShowModal(string.Format("{0}生成PDF失败，请重新导入文件再试！", bidFileIndexItem.Name));
            return false;
        }
    }

    /// <summary>
    /// Runs under the loading message and picks one of four views. With no FileId it shows the
    /// import panel. With a ".pdf" extension it loads the note and opens the file in the viewer.
    /// Any other extension gets the tip box. A FileId with no extension only closes the viewer's
    /// document.
    /// </summary>
    public void RefreshOrLoadForm()
    {
        LoadHelper.ShowMsg(delegate (MsgStatus msg)
        {
            msg.Message = "正在加载文件";
            if (string.IsNullOrEmpty(bidFileIndexItem.FileId))
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
                {
                    lblShowNoPdf.Visible = false;
                    ctrlTipsBox1.Visible = false;
                    ctrlImportFile1.Visible = true;
                    ctrlImportFile1.Dock = DockStyle.Fill;
                    if (WELRITEC.UnStructuredEditor.Common.Consts.PDFViewer != null)
                    {
                        ((System.Windows.Forms.Control)WELRITEC.UnStructuredEditor.Common.Consts.PDFViewer).Visible = false;
                    }
                    // Removing the handler before adding it keeps exactly one subscription however
                    // many times the refresh runs.
                    this.ctrlImportFile1.OnEmptyClick -= new System.EventHandler<System.EventArgs>(this.CtrlImportFile_OnEmptyClick);
                    this.ctrlImportFile1.OnEmptyClick += new System.EventHandler<System.EventArgs>(this.CtrlImportFile_OnEmptyClick);
                }, false);
            }
            else if (!string.IsNullOrEmpty(bidFileIndexItem.FileExtName))
            {
                if (bidFileIndexItem.FileExtName.ToLower() == ".pdf")
                {

                    LoadEvalMemo(bidFileIndexItem);
                    // The file path joins FileId with the extension of FileName, not of
                    // FileExtName; FileId "abc" and FileName "bid.pdf" give editPath\abc.pdf.
                    string path = Path.Combine(editPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName.Value));
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
                    {
                        ShowPdfFile(path, 1);
                    }, false);
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
                    {
                        if (Consts.PDFViewer != null)
                        {
                            ((System.Windows.Forms.Control)Consts.PDFViewer).Visible = false;
                        }
                        // Passes the stored file's path so that double-clicking the tip box can
                        // show the copied attachment.
                        ctrlTipsBox1.InitTip("", bidFileIndexItem.FileName, canDoubleClickShow: true, Path.Combine(editPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName.Value)));
                        ctrlTipsBox1.Visible = true;
                        ctrlImportFile1.Visible = false;
                        lblShowNoPdf.Visible = false;
                    }, false);
                }
            }
            else
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
                {
                    Consts.PDFViewer?.ClosePDFFile();
                }, false);
            }
        });
    }

    /// <summary>
    /// LoadControl calls RefreshOrLoadForm again, so the view is worked out twice during load.
    /// </summary>
    private void FrmShow_Load(object sender, EventArgs e)
    {
        RefreshOrLoadForm();
        LoadControl();
    }

    /// <summary>
    /// Imports a file chosen by the user, stores it under FileId in editPath, makes sure a PDF
    /// named FileId.pdf exists, and records on the item the files that need encryption. Every exit
    /// reports success or failure through tMessage.
    /// </summary>
    private void CtrlImportFile_OnEmptyClick(object sender, EventArgs e)
    {
        try
        {
            // The dialog is filtered to the formats allowed for the item's chapter type; a cancel
            // or a rejected file ends with "failed".
            if (!WELRITEC.BaseHelper.FileOperateHelper.IsOpenFileCanImport(this, "导入附件", BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetImportFileFormat(bidFileIndexItem.ChapterType), out var filePath, out var fileInform))
            {
                tMessage?.Invoke("failed");
                return;
            }
            //检查文件的有效性
            FrmCheckFileCanUse frmChecker = new(fileInform.FullName, false, true, true);
            // Cancelling the check dialog aborts the import, except when the check found blank
            // pages; in that case the import goes on.
            if (frmChecker.ShowBlankPageCheckDialog(ParentForm) == DialogResult.Cancel)
            {
                if (frmChecker.fileCheckErrorType != FileCheckErrorType.BlankPage)
                {
                    tMessage?.Invoke("failed");
                    return;
                }
            }
            // Closes whatever the viewer shows before files under editPath are overwritten.
            CloseDoc();
            string extension = fileInform.Extension.ToLower();
            // The encryption list is rebuilt on each import, so it holds only this import's
            // entries.
            bidFileIndexItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
            // An existing FileId is kept, so a re-import overwrites the earlier files under the
            // same names. A new one is a GUID in "N" format, 32 hex digits without hyphens.
            if (string.IsNullOrEmpty(bidFileIndexItem.FileId))
            {
                bidFileIndexItem.FileId = Guid.NewGuid().ToString("N");
            }
            if (extension.Equals(".pdf"))
            {
                string tmpPath = Path.Combine(editPath, bidFileIndexItem.FileId + ".pdf");
                File.Copy(fileInform.FullName, tmpPath, true);
                bidFileIndexItem.FileName = fileInform.Name;
                string fileAuthor = "";
                string scertifyTime = "";
                // Signer names are joined with commas and the trailing comma is cut; values "A"
                // and "B" build "A,B," and store "A,B". No entries give an empty author.
                Dictionary<string, string> dicAuthor = ReadDocInfoUseAsposev2.GetAuthorInfo(fileInform.FullName, ref scertifyTime);
                foreach (KeyValuePair<string, string> kv in dicAuthor)
                {
                    fileAuthor += $"{kv.Value},";
                }
                bidFileIndexItem.FileAuthor = fileAuthor.Length > 0 ? fileAuthor.Substring(0, fileAuthor.Length - 1) : "";
                // In this branch FileName always ends in ".pdf", so the entry is added only when
                // the PDF has at least one author.
                if (Path.GetExtension(bidFileIndexItem.FileName).ToLower() != ".pdf" || !string.IsNullOrEmpty(bidFileIndexItem.FileAuthor))
                {
                    bidFileIndexItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo
                    {
                        EncryptFileName = bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName),
                        EncryptFileType = WELRITEC.BaseHelper.BidFileMakerConsts.GetBidFileIndexItemSystemType(bidFileIndexItem.Type)
                    });
                }
            }
            else if (extension.Equals(".jpg") || extension.Equals(".png"))
            {
                // The image is converted to FileId.pdf under a progress message. On failure the
                // user sees a message on the main form's thread and the import reports "failed".
                bool result = WELRITEC.FormBase.Common.LoadHelper.ShowMsg(delegate (MsgStatus showMsg)
                {
                    showMsg.Message = "正在转换Pdf";
                    if (!AsposePdfHelper.ImageToPdf(Path.Combine(editPath, bidFileIndexItem.FileId + ".pdf"), fileInform.FullName))
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate
                        {
                            FrmMessage.ShowModal("图片转换文件转换失败");
                        }, false);
                        LogHelper.WriteLog("图片转换文件转换失败");
                        return false;
                    }
                    return true;
                });
                if (!result)
                {
                    tMessage?.Invoke("failed");
                    return;
                }
                // The stored name becomes FileId.pdf, so later refreshes treat the item as a PDF,
                // and the author is cleared.
                bidFileIndexItem.FileName = bidFileIndexItem.FileId + ".pdf";
                bidFileIndexItem.FileAuthor = "";
                if (!string.IsNullOrEmpty(bidFileIndexItem.FileAuthor))
                {
                    bidFileIndexItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
                    bidFileIndexItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo
                    {
                        EncryptFileName = bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName),
                        EncryptFileType = WELRITEC.BaseHelper.BidFileMakerConsts.GetBidFileIndexItemSystemType(bidFileIndexItem.Type)
                    });
                }
            }
            else
            {
                
                // Other formats keep their original name and are copied as FileId plus extension.
                // An existing copy is deleted first only when it is not locked; the copy
                // overwrites in either case.
                bidFileIndexItem.FileName = fileInform.Name;
                string tempPath = Path.Combine(editPath, bidFileIndexItem.FileId + extension);
                if (File.Exists(tempPath) && !WELRITEC.BaseHelper.FileOperateHelper.IsFileLocked(tempPath))
                {
                    File.Delete(tempPath);
                }
                File.Copy(fileInform.FullName, tempPath, true);
                // The placeholder PDF is built under the loading message; a false result ends the
                // import with "failed".
                bool generated = WELRITEC.FormBase.Common.LoadHelper.ShowMsg(delegate (MsgStatus showMsg)
                {
                    if (!GeneratrContentToPdf())
                    {
                        return false;
                    }
                    return true;
                });
                if (!generated)
                {
                    tMessage?.Invoke("failed");
                    return;
                }
                // The original attachment is always listed for encryption in this branch.
                bidFileIndexItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo
                {
                    EncryptFileName = bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName),
                    EncryptFileType = WELRITEC.BaseHelper.BidFileMakerConsts.GetBidFileIndexItemSystemType(bidFileIndexItem.Type)
                });
            }
            // Every branch that gets here has produced FileId.pdf. The item is flagged as filled
            // and combined, the view is refreshed on the main thread, and then success is reported
            // and DataChangeEvent is raised with null arguments.
            bidFileIndexItem.IsCombine = true;
            bidFileIndexItem.IsFillSuccess = true;
            bidFileIndexItem.PdfFileName = bidFileIndexItem.FileId + ".pdf";
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RefreshOrLoadForm(), false);
            tMessage?.Invoke("success");
            this.DataChangeEvent?.Invoke(null, null);
        }
        catch (Exception ex)
        {
            // Any exception during import shows a failure message, is logged and reports "failed".
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => FrmMessage.ShowModal($"{bidFileIndexItem.Name}生成PDF失败，请重新导入文件再试！"), false);
            LogHelper.WriteLog($"导入文件时文件时出错：", ex);
            tMessage?.Invoke("failed");
        }
    }

    /// <summary>
    /// Shows the full review note in a modal dialog, since the banner label cuts long text with an
    /// ellipsis.
    /// </summary>
    private void labMore_Click(object sender, EventArgs e)
    {
        FrmMoreFactorMemo frmMoreFactorMemo = new(evalMemo);
        ((Form)frmMoreFactorMemo).ShowDialog();
    }

    /// <summary>
    /// Centres the tip box; with the designed 1223×773 client area and a 638×133 box it lands at
    /// (292, 320), using integer division.
    /// </summary>
    private void FrmShow_SizeChanged(object sender, EventArgs e)
    {
        ctrlTipsBox1.Location = new Point((Width - ctrlTipsBox1.Width) / 2, (Height - ctrlTipsBox1.Height) / 2);
    }
    /// <summary>
    /// Stores the callback; no other member in this form calls it.
    /// </summary>
    public void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage)
    {
        reveivePluginMsg = receiveMessage;
    }

    /// <summary>
    /// Refreshes the view, then broadcasts the toolbar right-button key along with the item through
    /// ReceiveMessage; it always returns true.
    /// </summary>
    public bool LoadControl()
    {
        RefreshOrLoadForm();
        string rightBtn = "";
        if (!string.IsNullOrEmpty(bidFileIndexItem.FileExtName))
        {
            if (bidFileIndexItem.FileExtName.ToLower() == ".pdf")
            {
                rightBtn = "ShowBindBtn";
            }
            else
            {
                rightBtn = "";
            }
        }
        else
        {
            rightBtn = "";
        }
        ReceiveMessage?.Invoke(new BroadcastMsg
        {
            Action = ActionTypeEnum.编制文件工具栏隐藏右侧按钮,
            Data = rightBtn,
            ObjectData = bidFileIndexItem
        });
        return true;
    }

    /// <summary>
    /// Disposes designer components before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The summary panel is docked at the top and the "no PDF control" label is
    /// hidden at start; both become visible only through code elsewhere in this form.
    /// </summary>
    private void InitializeComponent()
    {
            lblShowNoPdf = new System.Windows.Forms.Label();
            pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            labMemo = new System.Windows.Forms.Label();
            labMore = new System.Windows.Forms.Label();
            ctrlTipsBox1 = new WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox();
            ctrlImportFile1 = new WELRITEC.BidFileBaseData.View.Control.CtrlImportFile();
            pnlSignUpSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShowNoPdf
            // 
            this.lblShowNoPdf.AutoSize = true;
            this.lblShowNoPdf.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowNoPdf.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblShowNoPdf.Location = new System.Drawing.Point(145, 126);
            this.lblShowNoPdf.Name = "lblShowNoPdf";
            this.lblShowNoPdf.Size = new System.Drawing.Size(212, 27);
            this.lblShowNoPdf.TabIndex = 7;
            this.lblShowNoPdf.Text = "请安装PDF签章控件！";
            this.lblShowNoPdf.Visible = false;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.labMemo);
            this.pnlSignUpSummary.Controls.Add(this.labMore);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Rectangle;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(1223, 39);
            this.pnlSignUpSummary.TabIndex = 125;
            this.pnlSignUpSummary.Visible = false;
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labMemo.Location = new System.Drawing.Point(7, 0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(1167, 39);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "章节评审说明：";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(255)))));
            this.labMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMore.Location = new System.Drawing.Point(1174, 0);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(49, 39);
            this.labMore.TabIndex = 1;
            this.labMore.Text = "更多";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // ctrlTipsBox1
            // 
            this.ctrlTipsBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.ctrlTipsBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTipsBox1.Location = new System.Drawing.Point(363, 95);
            this.ctrlTipsBox1.Name = "ctrlTipsBox1";
            this.ctrlTipsBox1.Size = new System.Drawing.Size(638, 133);
            this.ctrlTipsBox1.TabIndex = 8;
            // 
            // ctrlImportFile1
            // 
            this.ctrlImportFile1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlImportFile1.Location = new System.Drawing.Point(261, 253);
            this.ctrlImportFile1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlImportFile1.Name = "ctrlImportFile1";
            this.ctrlImportFile1.Size = new System.Drawing.Size(602, 511);
            this.ctrlImportFile1.TabIndex = 126;
            // 
            // FrmShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1223, 773);
            this.Controls.Add(this.ctrlImportFile1);
            this.Controls.Add(this.pnlSignUpSummary);
            this.Controls.Add(this.ctrlTipsBox1);
            this.Controls.Add(this.lblShowNoPdf);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmShow";
            this.Text = "FrmShow";
            this.Load += new System.EventHandler(this.FrmShow_Load);
            this.SizeChanged += new System.EventHandler(this.FrmShow_SizeChanged);
            this.pnlSignUpSummary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}
