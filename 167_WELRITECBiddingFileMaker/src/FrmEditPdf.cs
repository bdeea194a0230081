/*
 * Shows a bid-document chapter inside a shared PDF viewer and keeps its Word source in step with
 * the data items held by FrmMainControl.Manager. RefreshData first settles the .doc/.docx path and
 * waits until the file is free. It then rewrites bookmarks and tables from the data item list,
 * decides which locate buttons show, and calls LoadTemplateFile, which embeds or reuses one
 * FrmShowDoc backed by the global Consts.PDFEditorForFinish. The import buttons replace, merge or
 * swap in a material file and then call RefreshData again. IsCanLeave is false while a load runs,
 * and isSuccessOpened gates the manager's edit status and saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.MaterialsManager;
using WELRITEC.ShowDoc;

namespace WELRITEC.BiddingFileMaker
{
    public partial class FrmEditPdf : IPreview
    {
        public string tempFileFullPath;
        public override string currentFileFullName { get; set; }
        public string _chapterName { get; set; }
        public List<string> _emptyBookmarkList { get; set; }
        public List<string> _unEditBookmarkList { get; set; }
       
        public bool _isAddEditor { get; set; }
        /// <summary>
        /// Embedded viewer form, created on the first load and reused for every later file, so the
        /// event subscription set up at creation is made once.
        /// </summary>
        FrmShowDoc _frmShowDoc;

        /// <summary>
        /// 具体业务全等确认书中是否允许离开,true允许
        /// </summary>
        public bool IsCanLeave = true;
        /// <summary>
        /// Whether an imported local file may be appended instead of only overwriting;
        /// SetEditFrmTopMenu replaces this default of true with its own argument, which defaults to
        /// false.
        /// </summary>
        public bool IsCanAppend = true;
        //根据章节信息得到的可以编辑的书签列表，如果是企业自定义内容则为到处数据项列表
        List<string> editableDataItemList = null;
        //书签数量
        int preBookmarkCount = 0;
        int index = 0;
        
        public bool IsNotShowAgainFlag;

        /// <summary>
        /// Set true only when LoadTemplateFile finishes embedding the document; while false, the
        /// manager's edit status and file name are not updated, and SaveFile tries to reopen first.
        /// </summary>
        public bool isSuccessOpened = false;
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmEditPdf()
        {
            InitializeComponent();
            // LoadTemplateFile is also the loader's thread method, so it can run off the UI
            // thread; that is why all of its control work goes through Invoke.
            this.asynchUpdateDataItemToDoc.OnThreadMethod += LoadTemplateFile;
        }

        //打开前先设置左上角
        public override void SetEditFrmTopMenu(Color pnlTopBackColor, TemplateFileSourceEnum fileSourceEnum = TemplateFileSourceEnum.MaterialsLib, bool isCanAppend = false)
        {
            //如果是政采云项目-导入本地文件一直可用
            if (Consts.PlatformFormType == PlatformType.ZHZH)
            {
                // On this platform the button always imports a local file; its visibility is not
                // set here, and RefreshData makes it visible.
                btnTemplate.Text = "导入本地文件";
                // Both handlers are removed before one is added, so repeated calls never stack
                // handlers; removing a handler that is not attached does nothing.
                btnTemplate.Click -= btnImportLocalFile_Click;
                btnTemplate.Click -= btnTemplate_Click;
                btnTemplate.Click += btnImportLocalFile_Click;
            }
                //如果不是政采云项目
            else
            {
                //素材导入可用
                if (fileSourceEnum == TemplateFileSourceEnum.MaterialsLib && Consts.IsSingleFileImportVisisble)
                {
                    // Only this branch makes the button visible here; material import needs both
                    // the materials-library source and the single-file import switch.
                    btnTemplate.Visible = true;
                    btnTemplate.Text = "导入素材文件";
                    btnTemplate.Click -= btnImportLocalFile_Click;
                    btnTemplate.Click -= btnTemplate_Click;
                    btnTemplate.Click += btnTemplate_Click;
                }
                else if (fileSourceEnum == TemplateFileSourceEnum.LocalFile)
                {
                    btnTemplate.Text = "导入本地文件";
                    btnTemplate.Click -= btnImportLocalFile_Click;
                    btnTemplate.Click -= btnTemplate_Click;
                    btnTemplate.Click += btnImportLocalFile_Click;
                }
                else
                {
                    // Any other source, including MaterialsLib with single-file import switched
                    // off, gets the same local-file import as the LocalFile branch.
                    btnTemplate.Text = "导入本地文件";
                    btnTemplate.Click -= btnImportLocalFile_Click;
                    btnTemplate.Click -= btnTemplate_Click;
                    btnTemplate.Click += btnImportLocalFile_Click;
                }
            }

            pnlTop.BackColor = pnlTopBackColor;
            // Overwrites the field's default of true, so callers that omit the argument turn
            // appending off.
            this.IsCanAppend = isCanAppend;
        }

        /// <summary>
        /// 刷新数据项数据
        /// </summary>
        public override void RefreshData(string chapterName = "")
        {
            System.GC.Collect();

            // Kept for btnTemplate_Click, which does nothing when it is empty, and for the refresh
            // that follows each import.
            _chapterName = chapterName;

            // The delegate runs on the form's UI thread. A return inside it only ends the
            // delegate, so LoadTemplateFile below still runs and repeats the path check.
            this.Invoke(new MethodInvoker(() =>
            {
                ReleaseOrReopenDocFromEditor(false, null);
                this.btnTemplate.Visible = true;
                //参数空值校验
                if (!File.Exists(this.currentFileFullName))
                {
                    // The missing file may exist under the other Word extension: ch1.doc is
                    // retried as ch1.docx and ch1.docx as ch1.doc. The comparison is
                    // case-sensitive, so .DOC is not swapped.
                    string extenstion = System.IO.Path.GetExtension(this.currentFileFullName);
                    if (string.Equals(extenstion, ".doc"))
                    {
                        int nn = this.currentFileFullName.LastIndexOf(".");
                        this.currentFileFullName = this.currentFileFullName.Substring(0, nn) + ".docx";
                    }
                    else if (string.Equals(extenstion, ".docx"))
                    {
                        int nn = this.currentFileFullName.LastIndexOf(".");
                        this.currentFileFullName = this.currentFileFullName.Substring(0, nn) + ".doc";
                    }

                    if (!File.Exists(this.currentFileFullName))
                    {
                        // The file is absent under both extensions, so the empty-file panel is
                        // raised above the other panels and nothing is updated.
                        this.panelExEmpty.Visible = true;
                        this.panelExEmpty.BringToFront();
                        LogHelper.WriteLog(string.Format("范本不存在：{0}", this.currentFileFullName));
                        return;
                    }
                }

                //业务操作之前检查文档是否处于打开或者打开后还依然存在锁定
                while (!FrmMainControl.Manager.IsFileExistOrNotUsed(currentFileFullName))
                {
                    // The modal message repeats until the manager reports the file free, so the
                    // bookmark and table updates below never run against a file that is still open
                    // or locked.
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal(string.Format("当前{0}文件未关闭，无法更新，请关闭后再试！",
                        Path.GetFileName(this.currentFileFullName)));
                }

                // The three content panels are docked Fill over the same area; this brings the
                // editor panel and its progress overlay to the front.
                this.pnlMain.BringToFront();
                this.asynchUpdateDataItemToDoc.Visible = true;

                // Clears any entry for this path in the manager's noUpdateDateItem list before
                // updating.
                if (FrmMainControl.Manager.noUpdateDateItem.Contains(currentFileFullName))
                {
                    FrmMainControl.Manager.noUpdateDateItem.Remove(currentFileFullName);
                }
                // The update is skipped only when both of these hold: the chapter is
                // BidAnnouncement_Bid with Consts.IsUpdateBidAnnouncementDataItem off, and the
                // template name contains the blank-template text. For example, BidAnnouncement_Bid
                // with a blank template skips, but the same chapter with any other template still
                // updates.
                if (!(!Consts.IsUpdateBidAnnouncementDataItem && _chapterName == "BidAnnouncement_Bid")
                    || !FrmMainControl.Manager.templateProperty.name.Contains("空白模板"))
                {
                    FrmMainControl.Manager.UpdateAllBookmarksByDataItemList(currentFileFullName);
                    // Table insertion reports progress through UpdateMessageHandler, which copies
                    // each message into the loader's caption.
                    FrmMainControl.Manager.InsertTableToTemplate(currentFileFullName, UpdateMessageHandler);
                }

                // Runs after the updates, so button visibility matches the bookmarks now in the
                // file.
                ControlShowOrNot(currentFileFullName);
            }));
            // Runs after the UI delegate has returned, even after its early return. It shows the
            // document or the empty panel, and it always hides the progress overlay.
            LoadTemplateFile();
        }
        /// <summary>
        /// 加载模板文件
        /// </summary>
        private void LoadTemplateFile()
        {
            try
            {
                // Held false for the whole load; the finally block sets it back to true whether
                // loading succeeds, fails or returns early.
                IsCanLeave = false;

                // Reset first so that an earlier successful load cannot mask a failure in this
                // one.
                isSuccessOpened = false;
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panelExEmpty.Visible = false;
                    // Disables the locate buttons while the document loads; the finally block
                    // enables them again.
                    SetDoingOrDidUI(false);
                    this.pnlItem.Visible = true;
                    //datafile变化之后重新初始化文件路径

                    string extenstion = System.IO.Path.GetExtension(this.currentFileFullName);
                    // Any other extension gets .doc appended: chapter1 becomes chapter1.doc, and
                    // chapter1.pdf becomes chapter1.pdf.doc. This check ignores case, unlike the
                    // swap below.
                    if (extenstion.ToLower() != ".doc" && extenstion.ToLower() != ".docx")
                    {
                        this.currentFileFullName += ".doc";
                    }

                    

                    if (!File.Exists(this.currentFileFullName))
                    {
                        // Same fallback as in RefreshData: try the other Word extension when the
                        // chosen one is missing.
                        string extenstion1 = System.IO.Path.GetExtension(this.currentFileFullName);
                        if (string.Equals(extenstion1, ".doc"))
                        {
                            int nn = this.currentFileFullName.LastIndexOf(".");
                            this.currentFileFullName = this.currentFileFullName.Substring(0, nn) + ".docx";
                        }
                        else if (string.Equals(extenstion1, ".docx"))
                        {
                            int nn = this.currentFileFullName.LastIndexOf(".");
                            this.currentFileFullName = this.currentFileFullName.Substring(0, nn) + ".doc";
                        }
                    }

                    //参数空值校验
                    if (!File.Exists(this.currentFileFullName))
                    {
                        // This return only leaves the delegate. isSuccessOpened stays false, so
                        // the method returns before touching the manager, and the finally block
                        // still restores the UI.
                        this.panelExEmpty.Visible = true;
                        LogHelper.WriteLog(string.Format("范本不存在：{0}", this.currentFileFullName));
                        return;
                    }

                    try
                    {
                        #region 编辑文档

                        #region 签章需要处理
                       //部分业务存在部分章节同时包含 ca 以及 扫描二维码，因此默认对不一致的地方处理
                       
                        if (Consts.PDFEditorForFinish == null)
                        {
                            try
                            {
                                // signNull maps to the QR-code PDF type in
                                // GetPDFDefaultTypeBySignMethod.
                                string defaultType = GetPDFDefaultTypeBySignMethod(SignBtnVisibleEnum.signNull);
                                // Created only while the global is null, so every later load
                                // shares one viewer instance. A load failure is logged and leaves
                                // it null, so the next load tries again.
                                Consts.PDFEditorForFinish = PDF.Helper.PdfHelper.GetPDF(defaultType);//统一全局加载一次
                                LogHelper.WriteLog("Common.Consts.PDFEditorForFinish：" + Consts.PDFEditorForFinish.ToString());
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("Common.Consts.PDFEditorForFinish 加载异常：" + ex.Message, ex);
                            }
                            
                        }
                        if (Consts.PDFEditorForFinish != null)
                        {
                            // The menu, toolbar and visibility are set again on each load because
                            // the instance is a single global reused by every load.
                            Consts.PDFEditorForFinish.Control.Visible = true;
                            Consts.PDFEditorForFinish.ShowDefMenu = true;
                            Consts.PDFEditorForFinish.ShowToolBar = true;
                            //隐藏左侧标题栏
                            Consts.PDFEditorForFinish.ShowScrollBarButton = 0;
                        }

                        #endregion

                        if (_frmShowDoc == null)
                        {
                            // First load: builds the viewer around this file and the manager's
                            // data items, then embeds it as a borderless child that fills pnlMain.
                            _frmShowDoc = new FrmShowDoc(this.currentFileFullName, FrmMainControl.Manager.DataItemList, false, Consts.PDFEditorForFinish);
                            Consts.PDFEditorForFinish.Control.Visible = true;
                            Consts.PDFEditorForFinish.ShowDefMenu = true;
                            Consts.PDFEditorForFinish.ShowToolBar = true;
                            //打开WORD原始视图
                            _frmShowDoc.EventWordOpenDoc += new EventHandler((sender, e) =>
                            {
                                // The viewer's request to open the Word view goes to
                                // WordOpenDocFile, which flags Word as open until the viewer's
                                // close event clears the flag.
                                WordOpenDocFile();
                            });
                            _frmShowDoc.FormBorderStyle = FormBorderStyle.None;
                            // TopLevel must be false before a Form can be added to another
                            // control's Controls collection; WinForms throws otherwise.
                            _frmShowDoc.TopLevel = false;
                            _frmShowDoc.Dock = DockStyle.Fill;
                            this.pnlMain.Controls.Add(_frmShowDoc);
                            _frmShowDoc.BringToFront();
                            _frmShowDoc.Show();
                        }
                        else
                        {
                            // Later loads reuse the same viewer and point it at the current path
                            // and data items.
                            _frmShowDoc.OpenDocFile(this.currentFileFullName, FrmMainControl.Manager.DataItemList, false, true);

                            _frmShowDoc.FormBorderStyle = FormBorderStyle.None;
                            _frmShowDoc.TopLevel = false;
                            _frmShowDoc.Dock = DockStyle.Fill;
                            this.pnlMain.Controls.Add(_frmShowDoc);
                            _frmShowDoc.BringToFront();
                            _frmShowDoc.Show();
                        }

                        isSuccessOpened = true;
                        #endregion
                    }

                    catch (COMException ex)
                    {
                        // Only COM failures are handled here, by making the form leavable and
                        // enabling the buttons again. Other exceptions pass out of Invoke to the
                        // outer catch and are logged.
                        LogHelper.WriteLog(ex.Message);
                        IsCanLeave = true;
                        SetDoingOrDidUI(true);
                    }

                }));

                // The manager's status is not changed when the document did not open; the finally
                // block still runs.
                if (isSuccessOpened == false)
                {
                    return;
                }
                // The manager's CurrentFileFullName is the path SaveFile checks before it saves.
                FrmMainControl.Manager.CurrentEditStatus = EditStatus.Edit;
                FrmMainControl.Manager.CurrentFileFullName = currentFileFullName;
            }
            catch (Exception ev)
            {
                LogHelper.WriteLog(ev.ToString());
            }
            finally
            {
                // Marshalled through the loader control because this method may be running on the
                // loader's worker thread.
                this.asynchUpdateDataItemToDoc.Invoke(new MethodInvoker(() =>
                {
                    SetDoingOrDidUI(true);

                    this.asynchUpdateDataItemToDoc.Visible = false;
                }));

                IsCanLeave = true;
            }
        }

        /// <summary>
        /// 综合3.0项目以及2.0项目根据Step默认获得PDF该用什么类型
        /// </summary>
        public string GetPDFDefaultTypeBySignMethod(SignBtnVisibleEnum currentSignBtnType)
        {
            // The result is an empty string for any unlisted enum value and for any exception
            // while reading configuration.
            string defaultType = "";
            try
            {
                switch (currentSignBtnType)
                {
                    // signNull and onlyScanSign read the QR-code PDF type, onlyCASign reads the
                    // selected PDF id from the services config, and CaScanALL reads the platform
                    // type.
                    case SignBtnVisibleEnum.signNull://默认
                        
                            defaultType = SettingConfig.SystemConfigManager().GetQRCodePDFType();//二维码方式加载
                        break;
                    case SignBtnVisibleEnum.onlyCASign:
                     
                            defaultType = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                        break;
                    case SignBtnVisibleEnum.onlyScanSign:
                        defaultType = SettingConfig.SystemConfigManager().GetQRCodePDFType();
                        break;
                    case SignBtnVisibleEnum.CaScanALL:
                        defaultType = SettingConfig.SystemConfigManager().GetPlatformPDFType();
                        // For CaScanALL, an empty platform type falls back to the selected PDF id,
                        // the same value onlyCASign uses.
                        if (string.IsNullOrEmpty(defaultType))
                        {
                            defaultType = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                defaultType = "";
                LogHelper.WriteLog(ex.Message, ex);
            }
            return defaultType;
        }

        public void UpdateMessageHandler(object sender, EventArgs e)
        {
            // The progress text arrives as the sender, not in the event args; a sender that is not
            // a string, or is empty, leaves the caption unchanged.
            var msg = sender as string;
            if (!string.IsNullOrEmpty(msg))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = msg;
                }));
            }
        }

        private void ReleaseOrReopenDocFromEditor( bool open, string openFileFullName)
        {
        }

        /// <summary>
        /// 操作中（业务操作过程中，如更改数据项值，更新必填数据项）无法编辑章节内容，防止手动编辑改动怎与最新数据项，
        /// 操作未操作员工确认书中数据项内容，后续还会‘误操作’导致无法通过服务端的数据项内容修改检测。
        /// </summary>
        /// <param name="b"></param>
        private void SetDoingOrDidUI(bool b)
        {
            // Pass false while loading or updating and true afterwards; only the two locate
            // buttons are affected.
            btnFactor.Enabled = b;
            btnBidOpening.Enabled = b;
        }

        //决定哪个按钮可见和不可见
        private void ControlShowOrNot(string filePath)
        {
            // Each button shows only when its anchor bookmark exists in the file:
            // gxebdItem_evaluationLocation for btnFactor and gxebdItem_bidPriceLocation for
            // btnBidOpening. These are the same names the locate methods search for.
            if (!AsposeWordEx.IsExistBookMark(filePath, "gxebdItem_evaluationLocation"))
            {
                // Invoke keeps the visibility change on the form's thread when this method is
                // reached from another thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.btnFactor.Visible = false;
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    btnFactor.Visible = true;
                }));
            }

            if (!AsposeWordEx.IsExistBookMark(filePath, "gxebdItem_bidPriceLocation"))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.btnBidOpening.Visible = false;
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.btnBidOpening.Visible = true;
                }));
            }
        }

        /// <summary>
        /// 刷新编辑区
        /// </summary>
        public override void BeforeLeave()
        {
            try
            {
                // Asks whether to save unsaved viewer edits before the chapter is left.
                SaveFile("BeforeLeave");
                // Stops watching the temp file that btnEditFile_Click starts watching after Word
                // opens. If SaveFile or this line throws, the error is only logged, and leaving
                // continues.
                _frmShowDoc.IsStopWatchTempFile = true;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("editor刷新书签区域", e);
            }
            finally
            {
                ReleaseOrReopenDocFromEditor(false, currentFileFullName);
            }
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        private void SaveFile(string msg)
        {
            //文档不存在则不进行任何处理
            try
            {
                // When the chapter file is gone, the save ends with only a log entry.
                if (!File.Exists(this.currentFileFullName))
                {
                    LogHelper.WriteLog(string.Format("{0},无须保存", msg));
                    return;
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog("msg:没有活动文档,不需要保存");
                return;
            }
            if (isSuccessOpened == false)
            {
                ReleaseOrReopenDocFromEditor(true, FrmMainControl.Manager.CurrentFileFullName);
            }

            // Checks the manager's current file, which LoadTemplateFile sets only after a
            // successful open, rather than this form's own path.
            if (File.Exists(FrmMainControl.Manager.CurrentFileFullName))
            {
                try
                {
                    // The user is asked only when the viewer reports unsaved changes; answering No
                    // skips UpdateBookmarksAndPdf.
                    if (!_frmShowDoc.IsSaved())
                    {
                        DialogResult ret = WELRITEC.FrmMessageBox.FrmMessage.Show("是否保存修改？", WELRITEC.BaseLibrary.FrmMessageType.YesAndNo);
                        if (ret == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Writes the edits back to the bookmarks and the PDF. A failure here
                            // is logged and shown in a plain message box.
                            _frmShowDoc.UpdateBookmarksAndPdf();
                            LogHelper.WriteLog(string.Format("{0},调用dsoframer.save方法成功", msg));
                            WELRITEC.FrmMessageBox.FrmMessage.Show("保存成功");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(string.Format("{0},调用dsoframer.save方法失败,原因：{1}", msg, ex.Message));
                    MessageBox.Show(string.Format("保存失败：{0}", ex.Message));
                }
                //投标文档已经被修改
                FrmMainControl.Manager.IsDocFileChanged = true;
            }
            else WELRITEC.FrmMessageBox.FrmMessage.ShowModal("保存失败");//doc文件不存在，保存失败
        }

        /// <summary>
        /// 导入本地文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportLocalFile_Click(object sender, EventArgs e)
        {
            // Lets the user pick a .doc or .docx, starting in the desktop folder; cancelling the
            // dialog changes nothing.
            OpenFileDialog fileDialog = new OpenFileDialog();
            // 设置文件类型  
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fileDialog.Filter = "Word文件|*.doc;*.docx";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ReleaseOrReopenDocFromEditor(false, currentFileFullName);
                string fileFullName = fileDialog.FileName;
                // Appending is offered only when IsCanAppend is set and a current file exists;
                // otherwise the picked file simply replaces the chapter file.
                if (IsCanAppend && File.Exists(currentFileFullName))
                {
                    System.Windows.Forms.DialogResult dr = FrmMessageHint.Show("请选择将导入的文件是覆盖当前文件还是追加到当前文件结尾！", FrmMessageType.YesOrNoOrCancel);
                    // Yes overwrites the file, No merges into it, and Cancel (closing the box) imports nothing.
                    if (DialogResult.Cancel == dr) return;
                    if (DialogResult.Yes == dr)
                    {
                        // Overwriting keeps the chapter's path, so the viewer and the manager
                        // still point at the same file.
                        File.Copy(fileFullName, currentFileFullName, true);
                    }
                    else
                    {
                        string error = string.Empty;
                        // Merge errors come back through error rather than as an exception.
                        // Unprotecting and refreshing below still run after a failed merge.
                        AsposeWordEx.MergeWordFile(fileFullName, currentFileFullName, ref error);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(string.Format("追加文件失败：{0}", error));
                        }
                    }
                }
                else
                {
                    File.Copy(fileFullName, currentFileFullName, true);
                }

                //不检测书签
                string error1 = "";
                // Imported files are unprotected; btnTemplate_Click instead protects its result.
                // The unprotect error is not checked.
                AsposeWordEx.UnProtectDocument(currentFileFullName, ref error1);
                // Re-runs the full refresh so that bookmarks, tables, button visibility and the
                // viewer reflect the new content.
                RefreshData(this._chapterName);
            }
        }
        /// <summary>
        /// 评审区块定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFactor_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            // Moves the viewer to the page that holds gxebdItem_evaluationLocation.
            LocateEvaluationFactor();

        }

        /// <summary>
        /// 开标一览表定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBidOpening_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Focus();
            LocateBidOpening();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
           
            // Material templates are chosen per chapter, so this handler does nothing without a
            // chapter name.
            if (string.IsNullOrEmpty(this._chapterName)) return;
            ReleaseOrReopenDocFromEditor(false, currentFileFullName);
            // The chooser is filtered by chapter, the template's professional code and the access
            // token.
            WELRITEC.MaterialsManager.TemplateChoiceForm TemplateChoiceForm = new TemplateChoiceForm(_chapterName, "", FrmMainControl.Manager.TemplateProperty.professionalCode, Consts.AccessToken, "");//选择模板类型
            DialogResult dialogResult = TemplateChoiceForm.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                string error = string.Empty;
                // Only OK copies the chosen material over the chapter file. On cancel the existing
                // file is kept, but it is still protected and refreshed below.
                AsposeWordEx.SaveAs(TemplateChoiceForm.MeterialFilePath, this.currentFileFullName, ref error);
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            TemplateChoiceForm.Dispose();

            AsposeWordEx.ProtectDocument(this.currentFileFullName);
            
            RefreshData(_chapterName);
        }

        private void LocateBidOpening()
        {
            //文件存在
            if (!File.Exists(this.currentFileFullName))
            {
                return;
            }
            string bookMarkName = string.Empty;
            try
            {
                bookMarkName = "gxebdItem_bidPriceLocation";
                string errors = "";
                // Returns the page number of the bookmark. Zero or less means it was not found,
                // and errors holds the reason.
                int pageIndex = AsposeWordEx.GetBookmarkPageIndex(this.currentFileFullName, bookMarkName, ref errors);
                if (pageIndex <= 0)
                {
                    LogHelper.WriteLog("定位开标一览表失败，查找开标一览表书签失败：" + errors);
                    WELRITEC.FrmMessageBox.FrmMessage.Show("没有找到开标一览表的位置：" + errors);
                }
                else
                {
                    // Setting CurrentPage moves the embedded viewer to that page.
                    this._frmShowDoc.CurrentPage = pageIndex;
                }
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void LocateEvaluationFactor()
        {
            //文件存在
            if (!File.Exists(this.currentFileFullName))
            {
                return;
            }
            try
            {
                string errors = "";
                // Same lookup as LocateBidOpening, but for the evaluation bookmark that also
                // decides btnFactor's visibility.
                int pageIndex = AsposeWordEx.GetBookmarkPageIndex(this.currentFileFullName, "gxebdItem_evaluationLocation", ref errors);
                if (pageIndex <= 0)
                {
                    LogHelper.WriteLog("定位开标一览表失败，查找开标一览表书签失败："+errors);
                    WELRITEC.FrmMessageBox.FrmMessage.Show("没有找到评审办法的位置："+errors);
                }
                else
                {
                    this._frmShowDoc.CurrentPage = pageIndex;
                }
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void lblEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        #region 编辑文件
        public override void SaveAndDispose()
        {
            // Unlike SaveFile, writes unsaved edits back without asking the user and without
            // setting IsDocFileChanged.
            if (!_frmShowDoc.IsSaved())
            {
                _frmShowDoc.UpdateBookmarksAndPdf();
            }
        }
        #endregion

        //打开WORD原始视图
        public override void WordOpenDocFile()
        {
            #region 编辑文档
            // The flag stays true until the viewer raises CloseWordEvent.
            Consts.IsWordOpen = true;

            // Removing the handler before adding it keeps exactly one subscription, however often
            // Word is opened.
            _frmShowDoc.CloseWordEvent -= _frmShowDoc_CloseWordEvent;
            _frmShowDoc.CloseWordEvent += _frmShowDoc_CloseWordEvent;
            #endregion
        }

        private void _frmShowDoc_CloseWordEvent(object sender, EventArgs e)
        {
            Consts.IsWordOpen = false;
        }

        private void btnWordView_Click(object sender, EventArgs e)
        {
            // Asks the host to switch to the Word view, passing the string word as the sender and
            // null args.
            if (ChangeViewModeEvent != null)
            {
                ChangeViewModeEvent.Invoke("word", null);
            }
        }

        public override event EventHandler ChangeViewModeEvent;

        private void btnEditFile_Click(object sender, EventArgs e)
        {
            try
            {
                //业务操作之前检查文档是否处于打开或者打开后还依然存在锁定
                if (FrmMainControl.Manager.IsFileExistOrNotUsed(currentFileFullName))
                {
                    #region ####打开word编辑文件
                    // Opens the file in a separate process; the callback receives whether the open
                    // succeeded.
                    WELRITEC.ShowDoc.FrmControl.AsyncProcessStart((openSucc, info) =>
                    {

                        if (openSucc == false)
                        {
                            LogHelper.WriteLog("打开文件超时：" + currentFileFullName);
                        }
                        else
                        {
                            // Only a successful open starts watching the temp file; BeforeLeave
                            // stops the watching.
                            _frmShowDoc.WatchTempFile();
                            LogHelper.WriteLog("word文件打开成功：" + currentFileFullName);
                        }
                    }, currentFileFullName, 20, 100);
                    #endregion

                }
                else
                {
                    // When the manager reports the file as busy, it is still opened if it exists,
                    // but the callback does nothing, so no temp-file watching starts.
                    if (File.Exists(this.currentFileFullName))
                    {
                        WELRITEC.ShowDoc.FrmControl.AsyncProcessStart((openSucc, info) =>
                        {
                        }, currentFileFullName, 20, 100);

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the user sees no message.
                LogHelper.WriteLog("打开word失败：" + ex.Message + "\r\n路径：" + currentFileFullName + "\r\n打开整个文件进行编辑");
            }
        }
    }
}
