/*
 * Shows two lists for the current tender project. The upper one holds packages with no document
 * yet, and the lower one holds packages whose tender or prequalification document has been made.
 * From these lists the user can start, edit, delete, open and inspect those documents. Server
 * calls go through FrmMainControl.Manager on pool threads, and their results are applied to the
 * controls through Invoke while picLoading is shown. Making or editing a document first asks the
 * server for a start-parameter string built from the shared _makeBiddingFileParam. It then
 * launches an external maker program with that string and reloads both lists once the program
 * exits. Packages checked in the upper list collect in _selectedTenderDocPackageList, which the
 * make button reads.
 */
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    using Comm.Controls.VCL;
    using Comm.Library;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
    using WELRITEC.ProjectManage.Common;
    using WELRITEC.ProjectManage.Properties;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Form hosting both package lists. The constructor must run InitializeComponent before
    /// InitOlvList, because the columns are added to list controls that InitializeComponent
    /// creates.
    /// </summary>
    public class FrmMakeBiddingFile : Form
    {
        /// <summary>
        /// Link column of the upper list, which shows the single make-document link.
        /// </summary>
        private OLVColumn _colOption_make;
        /// <summary>
        /// Link column of the lower list, which shows the edit, delete, record and attachment
        /// links.
        /// </summary>
        private OLVColumn _colOption_unMake;
        /// <summary>
        /// Assigned twice in InitOlvList; after it runs, this field refers to the order column of
        /// the lower list.
        /// </summary>
        private OLVColumn _colOrder_make;
        /// <summary>
        /// Packages whose documents exist, as last returned by the server. It is null when that
        /// request failed.
        /// </summary>
        private List<TenderDocPackage> _listMarkedTenderdocPackage;
        /// <summary>
        /// Packages still without a document. It is null when that request failed.
        /// </summary>
        private List<TenderDocPackage> _listUnMarkedTenderdocPackage;
        private OLVColumn _colSelect;
        /// <summary>
        /// Compared with "01" and "02" to choose between the tender-document and the
        /// prequalification-document captions and messages.
        /// </summary>
        private string _bulletinType;
        /// <summary>
        /// Packages checked in the upper list. All entries share the BulletinId of the first one
        /// checked, and the list is replaced with an empty one on every reload.
        /// </summary>
        private List<TenderDocPackage> _selectedTenderDocPackageList;
        /// <summary>
        /// Request shared by the make button, the row make link and the edit link. Each caller
        /// overwrites only the parts it sets, so PackageStage keeps whatever was last assigned.
        /// </summary>
        private MakeBiddingFileParam _makeBiddingFileParam = new MakeBiddingFileParam();
        /// <summary>
        /// Local folder under the temporary path where downloaded document files are cached as
        /// FileId.Extend.
        /// </summary>
        private string _biddingFileSavePath = Path.Combine(Constants.tempPath, "BiddingFile");
        private PanelEx pnlEnd;
        private PanelEx pnlTop;
        private Label label1;
        private Label label2;
        private PanelEx panelEx6;
        private ObjectListView olvUnMakedPackage;
        private PictureBox picLoading;
        private PanelEx panelEx7;
        private ObjectListView olvMakedPackage;
        private PanelEx pnlSelectedPackNum;
        private CtrlRoundPanel btnMakeFile;
        private Label label5;
        private Label lblSelectPackNum;
        private Label label3;
        private HeaderFormatStyle headerFormatStyle;
        private IContainer components = null;

        public FrmMakeBiddingFile(string bulletinType)
        {
            // Creates the list controls and wires their events; everything below depends on them
            // existing.
            this.InitializeComponent();
            this.btnMakeFile.BackColor = Constants.Const_Color_Blue;
            this._bulletinType = bulletinType;
            // Only "02" switches the button to the prequalification caption; every other value
            // keeps the designer's tender-document caption.
            if (this._bulletinType == "02")
            {
                this.btnMakeFile._Title = "制作资审文件";
            }
            // Tender id and qualification method come from the global project info and stay fixed
            // for the form's lifetime; FileType is always "00" here.
            this._makeBiddingFileParam.TenderId = Constants.tenderProjectInfo.Id;
            this._makeBiddingFileParam.FileQualificationType = Constants.tenderProjectInfo.QualificationMethod;
            this._makeBiddingFileParam.FileType = "00";
            this.InitOlvList();
            // Runs while the window handle does not exist yet, which is why AsyncGetData waits for
            // IsHandleCreated before it marshals back.
            this.AsyncGetData();
        }

        /// <summary>
        /// Builds the columns of both lists and decides, per row, which action links appear. The
        /// click and hover handlers later read the clicked link from HitTest.UserData as a single
        /// OperateType value.
        /// </summary>
        private void InitOlvList()
        {
            string title = "";
            this._colSelect = FrmMainControl.Manager.SetOlvColumn("选择", "", false, 50, HorizontalAlignment.Center, this.headerFormatStyle);
            this.olvUnMakedPackage.Columns.Add(this._colSelect);
            this._colOrder_make = FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, this.headerFormatStyle);
            this.olvUnMakedPackage.Columns.Add(this._colOrder_make);
            this.olvUnMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 200, HorizontalAlignment.Left, this.headerFormatStyle));
            this.olvUnMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 110, HorizontalAlignment.Left, this.headerFormatStyle));
            this._colOption_make = FrmMainControl.Manager.SetOlvColumn("操作", "", false, 113, HorizontalAlignment.Center, this.headerFormatStyle);
            this.olvUnMakedPackage.Columns.Add(this._colOption_make);
            // Check boxes feed OlvUnMakedPackage_ItemChecked, which builds the multi-package
            // selection for the make button.
            this.olvUnMakedPackage.CheckBoxes = true;
            FlagRendererEx makeRenderer = new FlagRendererEx();
            title = (this._bulletinType == "01") ? "[制作招标文件]" : "[制作资审文件]";
            makeRenderer.Add(OperateType.MakeFile, Resources.Transparent, title, Constants.Const_BackColor_StepSelected);
            this._colOption_make.Renderer = makeRenderer;
            // A row gets the make link unless its MakeStatus is "00"; those rows are also disabled
            // after loading, and checking them is refused.
            this._colOption_make.AspectGetter = delegate (object x)
            {
                TenderDocPackage package = x as TenderDocPackage;
                if ((package != null) && (package.MakeStatus != "00"))
                {
                    return OperateType.MakeFile;
                }
                return null;
            };
            this._colOrder_make = FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, this.headerFormatStyle);
            this.olvMakedPackage.Columns.Add(this._colOrder_make);
            // The lower list's captions follow the same "01" test as the make link title.
            title = (this._bulletinType == "01") ? "招标文件名称" : "资审文件名称";
            this.olvMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn(title, "BiddingFileName", true, 110, HorizontalAlignment.Left, this.headerFormatStyle));
            this.olvMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNos", false, 160, HorizontalAlignment.Left, this.headerFormatStyle));
            title = (this._bulletinType == "01") ? "招标文件状态" : "资审文件状态";
            this.olvMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn(title, "UseStatusValue", false, 110, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvMakedPackage.Columns.Add(FrmMainControl.Manager.SetOlvColumn("创建时间", "CreateTime", false, 160, HorizontalAlignment.Center, this.headerFormatStyle));
            this._colOption_unMake = FrmMainControl.Manager.SetOlvColumn("操作", "", false, 250, HorizontalAlignment.Center, this.headerFormatStyle);
            this.olvMakedPackage.Columns.Add(this._colOption_unMake);
            this.olvMakedPackage.CheckBoxes = false;
            FlagRendererEx optionRenderer = new FlagRendererEx();
            optionRenderer.Add(OperateType.Alter, Resources.Transparent, "[修改]", Constants.Const_BackColor_StepSelected);
            optionRenderer.Add(OperateType.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            optionRenderer.Add(OperateType.DownloadRecord, Resources.Transparent, "[下载记录]", Constants.Const_BackColor_StepSelected);
            optionRenderer.Add(OperateType.GetFileRecord, Resources.Transparent, "[标书获取记录]", Constants.Const_BackColor_StepSelected);
            optionRenderer.Add(OperateType.ViewAttachment, Resources.Transparent, "[查看附件]", Constants.Const_BackColor_StepSelected);
            this._colOption_unMake.Renderer = optionRenderer;
            // Chooses the links from UseStatus and AuditStatus. For example, a null or "00"
            // UseStatus gives Alter|Delete (2|4 = 6). UseStatus "01" with AuditStatus "00" gives
            // only ViewAttachment (32). UseStatus "01" with AuditStatus "01" gives 8|16|32 = 56,
            // and any other audit value gives Alter|Delete again. Every other UseStatus shows no
            // links.
            this._colOption_unMake.AspectGetter = delegate (object x)
            {
                TenderDocPackage package = x as TenderDocPackage;
                if ((package != null) && ((package.UseStatus == null) || (package.UseStatus == "00")))
                {
                    return OperateType.Alter | OperateType.Delete;
                }
                if ((package != null) && (package.UseStatus == "01"))
                {
                    if (package.AuditStatus == "00")
                    {
                        return OperateType.ViewAttachment;
                    }
                    if (package.AuditStatus == "01")
                    {
                        return ((OperateType.DownloadRecord | OperateType.GetFileRecord) | OperateType.ViewAttachment);
                    }
                    return OperateType.Alter | OperateType.Delete;
                }
                return null;
            };
            FrmMainControl.Manager.SetOlvStyle(this.olvUnMakedPackage);
            FrmMainControl.Manager.SetOlvStyle(this.olvMakedPackage);
        }

        /// <summary>
        /// Shared by both lists, since InitializeComponent wires it to each. It shows a hand cursor
        /// over any action link. When no link is hit, it shows a hand over column 1, which in the
        /// lower list is the file-name cell that the click handler opens.
        /// </summary>
        private void olvMakedPackage_CellOver(object sender, CellOverEventArgs e)
        {
            OperateType userData;
            if (e.HitTest.UserData != null)
            {
                userData = (OperateType) e.HitTest.UserData;
                switch (userData)
                {
                    case OperateType.MakeFile:
                    case OperateType.Alter:
                    case OperateType.Delete:
                    case OperateType.DownloadRecord:
                    case OperateType.GetFileRecord:
                    case OperateType.ViewAttachment:
                        ((ObjectListView) sender).Cursor = Cursors.Hand;
                        break;

                    default:
                        ((ObjectListView) sender).Cursor = Cursors.Arrow;
                        break;
                }
            }
            else if (e.ColumnIndex == 1)
            {
                ((ObjectListView) sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView) sender).Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Reloads both lists. The server calls run on a pool thread, and all control updates run
        /// in one delegate on the UI thread. It is called at construction, after a successful
        /// delete, and after the maker program exits.
        /// </summary>
        private void AsyncGetData()
        {
            this.picLoading.Visible = true;
            ThreadPool.QueueUserWorkItem(delegate (object obj)
            {
                string markedInfo = "";
                string unmarkedInfo = "";
                // A null result marks the request as failed; markedInfo then carries the server's
                // reason for the message shown later.
                this._listMarkedTenderdocPackage = FrmMainControl.Manager.ListMarkedTenderdocPackage(Constants.StageType, Constants.tenderProjectInfo.Id, ref markedInfo);
                string methodType = string.Empty;
                // Maps tender method and qualification method to the filter code for unmade
                // packages. For example, "00"/"00" gives "00", "00"/"01" gives "01", "01"/"00"
                // gives "03" and "01"/"01" gives "04". Any other pair sends an empty string.
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    if (Constants.tenderProjectInfo.QualificationMethod == "00")
                    {
                        methodType = "00";
                    }
                    else if (Constants.tenderProjectInfo.QualificationMethod == "01")
                    {
                        methodType = "01";
                    }
                }
                else if (Constants.tenderProjectInfo.TenderMethod == "01")
                {
                    if (Constants.tenderProjectInfo.QualificationMethod == "00")
                    {
                        methodType = "03";
                    }
                    else if (Constants.tenderProjectInfo.QualificationMethod == "01")
                    {
                        methodType = "04";
                    }
                }
                this._listUnMarkedTenderdocPackage = FrmMainControl.Manager.ListUnmarkedTenderdocPackage(Constants.StageType, methodType, Constants.tenderProjectInfo.Id, ref unmarkedInfo);
                // Loads each made package's attachment list and document file list up front, still
                // on the pool thread, so ViewAttachment can show them without a server call. The
                // same info variable is reused, so only the last call's text remains.
                if (this._listMarkedTenderdocPackage != null)
                {
                    string info = "";
                    foreach (TenderDocPackage package in this._listMarkedTenderdocPackage)
                    {
                        package.AttachmentList = FrmMainControl.Manager.GetFileDetail(package.ProcfileId, "attrationid", ref info);
                        package.BiddingFileList = FrmMainControl.Manager.GetFileDetail(package.ProcfileId, "purfileid", ref info);
                    }
                }
                MethodInvoker method = delegate {
                    this.picLoading.Visible = false;
                    if (this._listMarkedTenderdocPackage == null)
                    {
                        FrmMessage.Show("获取已制作标段（包）列表失败，" + markedInfo);
                        LogHelper.WriteLog("获取已制作标段（包）列表失败，" + markedInfo);
                    }
                    else
                    {
                        // Order numbers restart at 1 on every reload, so the order column always
                        // shows 1..n in server order.
                        int order = 1;
                        foreach (TenderDocPackage package in this._listMarkedTenderdocPackage)
                        {
                            package.Order = order++;
                        }
                        this.olvMakedPackage.SetObjects(this._listMarkedTenderdocPackage);
                        if (this._listMarkedTenderdocPackage.Count > 0)
                        {
                            for (int i = 0; i < this._listMarkedTenderdocPackage.Count; i++)
                            {
                                // A ListView item only honours a sub-item's own ForeColor when
                                // UseItemStyleForSubItems is false. Sub-item 1 is the
                                // document-name column, coloured to match the clickable cell in
                                // OlvMakedPackage_CellClick.
                                this.olvMakedPackage.Items[i].UseItemStyleForSubItems = false;
                                this.olvMakedPackage.Items[i].SubItems[1].ForeColor = Constants.Const_BackColor_StepSelected;
                            }
                        }
                    }
                    // On failure the make controls are hidden, since there is nothing to select.
                    if (this._listUnMarkedTenderdocPackage == null)
                    {
                        FrmMessage.Show("获取未制作标段（包）列表失败，" + unmarkedInfo);
                        LogHelper.WriteLog("获取未制作标段（包）列表失败，" + unmarkedInfo);
                        this.pnlSelectedPackNum.Visible = false;
                        this.btnMakeFile.Visible = false;
                    }
                    else
                    {
                        // Rows with MakeStatus "00" are collected here and disabled once the new
                        // rows are loaded.
                        List<TenderDocPackage> objects = this._listUnMarkedTenderdocPackage.FindAll(x => x.MakeStatus == "00");
                        // The make controls appear whenever any unmade package exists, even if
                        // every one of them is disabled.
                        if (this._listUnMarkedTenderdocPackage.Count > 0)
                        {
                            int order = 1;
                            foreach (TenderDocPackage package2 in this._listUnMarkedTenderdocPackage)
                            {
                                package2.Order = order++;
                            }
                            this.pnlSelectedPackNum.Visible = true;
                            this.btnMakeFile.Visible = true;
                        }
                        else
                        {
                            this.pnlSelectedPackNum.Visible = false;
                            this.btnMakeFile.Visible = false;
                        }
                        this.olvUnMakedPackage.SetObjects(this._listUnMarkedTenderdocPackage);
                        this.olvUnMakedPackage.DisableObjects(objects);
                        // The previous selection is dropped because the list now holds new row
                        // objects.
                        this._selectedTenderDocPackageList = new List<TenderDocPackage>();
                    }
                };
                // Polls until the window handle exists, since Invoke needs one; the first load
                // starts from the constructor before the form is shown.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Uses the checked packages. The ProcfileId is empty because a new document is being made,
        /// not an existing one edited.
        /// </summary>
        private void BtnMakeFile_Click_Event(object sender, MouseEventArgs e)
        {
            if ((this._selectedTenderDocPackageList == null) || (this._selectedTenderDocPackageList.Count == 0))
            {
                FrmMessage.Show("请选择要制作的标段（包）");
            }
            else
            {
                this._makeBiddingFileParam.PackageStage = new List<PackageInfoMakeFileParam>();
                foreach (TenderDocPackage package in this._selectedTenderDocPackageList)
                {
                    this._makeBiddingFileParam.PackageStage.Add(new PackageInfoMakeFileParam { PackId = package.PackId, StageId = package.StageId });
                }
                this.AsyncGetStartParam("");
            }
        }

        /// <summary>
        /// Asks the server for the maker program's start parameters and launches that program. An
        /// empty procfileId means a new document for the packages in PackageStage. A non-empty one,
        /// passed by the edit link, refers to an existing document.
        /// </summary>
        private void AsyncGetStartParam(string procfileId = "")
        {
            this.picLoading.Visible = true;
            this._makeBiddingFileParam.ProcfileId = procfileId;
            ThreadPool.QueueUserWorkItem(delegate (object obj)
            {
                string info = "";
                // A null or empty result counts as failure, and info then holds the server's
                // message.
                string startParam = FrmMainControl.Manager.SaveTenderDocPackage(this._makeBiddingFileParam, ref info);
                MethodInvoker method = delegate {
                    this.picLoading.Visible = false;
                    if (string.IsNullOrEmpty(startParam))
                    {
                        LogHelper.WriteLog("获取启动参数异常，" + info);
                        FrmMessage.Show("获取启动参数异常，" + info);
                    }
                    else
                    {
                        LogHelper.WriteLog("【启动参数】" + startParam);
                        // The maker program is expected at a fixed location under the
                        // application's startup root; the start string is passed to it as its
                        // command line.
                        string fileName = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath() + @"\utils\welritec_zbwjzz\WELRITEC.BiddingFileMaker.exe";
                        if (File.Exists(fileName))
                        {
                            Process process = Process.Start(fileName, startParam);
                            LogHelper.WriteLog("启动招标文件制作工具成功！");
                            // The wait runs on a pool thread so the form stays responsive. The
                            // list is reloaded only after the tool exits, so a newly made document
                            // shows up.
                            ThreadPool.QueueUserWorkItem(delegate (object state)
                            {
                                process.WaitForExit();
                                // The form may have been closed while the maker program ran, so
                                // the reload is only posted to a form that still has a live
                                // handle.
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new MethodInvoker(this.AsyncGetData));
                                }
                            });
                        }
                        else
                        {
                            LogHelper.WriteLog("启动招标文件制作工具失败！找不到路径：" + fileName);
                            FrmMessage.Show("启动招标文件制作工具失败！找不到路径：" + fileName);
                        }
                    }
                };
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Handles the lower list's links and the document-name cell. Any exception from these
        /// actions is written to the log and not shown to the user.
        /// </summary>
        private void OlvMakedPackage_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if ((e.Item != null) && (e.Item.RowObject != null))
                {
                    TenderDocPackage rowObject = e.Item.RowObject as TenderDocPackage;
                    if (e.HitTest.UserData != null)
                    {
                        OperateType userData = (OperateType) e.HitTest.UserData;
                        switch (userData)
                        {
                            case OperateType.Alter:
                                // Editing reuses the launch path, but with this row's ProcfileId,
                                // so the server builds parameters for the existing document.
                                this.AsyncGetStartParam(rowObject.ProcfileId);
                                break;

                            case OperateType.Delete:
                                // FrmMessage returns Yes for the Yes choice (是). Any other result
                                // leaves the document in place.
                                if (FrmMessage.Show("确定删除该标段（包）吗?", "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                                {
                                    this.AsyncRemoveProcfile(rowObject.ProcfileId);
                                }
                                break;

                            case OperateType.DownloadRecord:
                            {
                                // The record view is embedded as a child control that fills this
                                // form's parent, stacked on top of this form instead of opening a
                                // separate window; this needs the form to have a parent.
                                FrmDownloadRecord record = new FrmDownloadRecord(rowObject.ProcfileId, this._bulletinType);
                                record.TopLevel = false;
                                record.FormBorderStyle = FormBorderStyle.None;
                                record.Dock = DockStyle.Fill;
                                base.Parent.Controls.Add(record);
                                record.BringToFront();
                                record.Show();
                                break;
                            }
                            case OperateType.GetFileRecord:
                            {
                                // Unlike the download record, this view also takes the stage id of
                                // the globally current package.
                                FrmGetFileRecord record2 = new FrmGetFileRecord(rowObject.ProcfileId, this._bulletinType, Constants.packInfo.StageId);
                                record2.TopLevel = false;
                                record2.FormBorderStyle = FormBorderStyle.None;
                                record2.Dock = DockStyle.Fill;
                                base.Parent.Controls.Add(record2);
                                record2.BringToFront();
                                record2.Show();
                                break;
                            }
                            case OperateType.ViewAttachment:
                            {
                                // Uses the attachment list fetched during AsyncGetData, so it
                                // shows the state as of the last reload.
                                using (frmViewAttachmentList list = new frmViewAttachmentList(rowObject.AttachmentList))
                                {
                                    list.ShowDialog();
                                }
                                break;
                            }
                        }
                    }
                    else if ((e.ColumnIndex == 1) && !string.IsNullOrEmpty(this.olvMakedPackage.Items[this.olvMakedPackage.SelectedItem.Index].SubItems[e.ColumnIndex].Text))
                    {
                        // Only a non-empty name cell opens the file. The text is read through the
                        // selected item, which relies on the click having selected this row
                        // (full-row, single selection).
                        this.SaveFileToLocal(rowObject);
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("已制作标段（包）列表操作异常，", exception);
            }
        }

        /// <summary>
        /// The per-row make link builds a request for just this package and replaces any earlier
        /// PackageStage; it ignores the checked selection.
        /// </summary>
        private void OlvUnMakedPackage_CellClick(object sender, CellClickEventArgs e)
        {
            if ((e.Item != null) && (e.Item.RowObject != null))
            {
                TenderDocPackage rowObject = e.Item.RowObject as TenderDocPackage;
                if (e.HitTest.UserData != null)
                {
                    OperateType userData = (OperateType) e.HitTest.UserData;
                    if (userData == OperateType.MakeFile)
                    {
                        this._makeBiddingFileParam.PackageStage = new List<PackageInfoMakeFileParam>();
                        this._makeBiddingFileParam.PackageStage.Add(new PackageInfoMakeFileParam { PackId = rowObject.PackId, StageId = rowObject.StageId });
                        this.AsyncGetStartParam("");
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the checked set consistent. Packages with MakeStatus "00" are refused, the first
        /// accepted package starts a new list, and each later one must share its BulletinId.
        /// Unchecking a refused row inside this handler raises the event again with Checked false.
        /// That call reaches the Remove branch, which leaves the list unchanged because the row was
        /// never added.
        /// </summary>
        private void OlvUnMakedPackage_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            TenderDocPackage rowObject = ((OLVListItem) e.Item).RowObject as TenderDocPackage;
            if (e.Item.Checked)
            {
                if (rowObject.MakeStatus == "00")
                {
                    e.Item.Checked = false;
                    string message = (this._bulletinType == "01") ? "该标段（包）未审核通过，不能制作招标文件" : "该标段（包）未审核通过，不能制作资审文件";
                    FrmMessage.Show(message);
                }
                else if ((this._selectedTenderDocPackageList == null) || (this._selectedTenderDocPackageList.Count == 0))
                {
                    this._selectedTenderDocPackageList = new List<TenderDocPackage>();
                    this._selectedTenderDocPackageList.Add(rowObject);
                }
                else if (this._selectedTenderDocPackageList[0].BulletinId == rowObject.BulletinId)
                {
                    this._selectedTenderDocPackageList.Add(rowObject);
                }
                else
                {
                    e.Item.Checked = false;
                    FrmMessage.Show("和已选标段（包）不属于同一公告");
                }
            }
            else
            {
                this._selectedTenderDocPackageList.Remove(rowObject);
            }
            // Runs on every path, including refusals, so the count always matches the list.
            this.lblSelectPackNum.Text = this._selectedTenderDocPackageList.Count.ToString();
        }

        /// <summary>
        /// Fetches the document files on the UI thread, then opens each one with its associated
        /// program. A file already cached in _biddingFileSavePath is opened directly; otherwise it
        /// is downloaded on a background thread first.
        /// </summary>
        private void SaveFileToLocal(TenderDocPackage tenderDocPackage)
        {
            string info = string.Empty;
            List<Attachments> fileDetail = FrmMainControl.Manager.GetFileDetail(tenderDocPackage.ProcfileId, "purfileid", ref info);
            if (fileDetail != null)
            {
                foreach (Attachments attachment in fileDetail)
                {
                    // For example, FileId "abc" with Extend "pdf" is cached as BiddingFile\abc.pdf
                    // under the temporary path.
                    string savePath = Path.Combine(this._biddingFileSavePath, string.Format("{0}.{1}", attachment.FileId, attachment.Extend));
                    if (File.Exists(savePath))
                    {
                        Process.Start(savePath);
                        // Opening a cached file ends the loop, so later files in the list are not
                        // opened or downloaded.
                        break;
                    }
                    this.picLoading.Visible = true;
                    new Thread(() => {
                        if (WebHelper.DownLoadFile(attachment.FileId, "purfileid", savePath))
                        {
                            Process.Start(savePath);
                        }
                        // The spinner is hidden whether or not the download succeeded.
                        this.Invoke(new MethodInvoker(delegate {
                            this.picLoading.Visible = false;
                        }));
                    }) { IsBackground = true }.Start();
                }
            }
        }

        /// <summary>
        /// Deletes the document on the server by its ProcfileId. It reloads both lists only on
        /// success; on failure it logs and shows the server's message.
        /// </summary>
        private void AsyncRemoveProcfile(string procfileId)
        {
            this.picLoading.Visible = true;
            ThreadPool.QueueUserWorkItem(delegate (object obj)
            {
                string info = "";
                bool res = FrmMainControl.Manager.RemoveTenderdocByProcfileId(procfileId, ref info);
                MethodInvoker method = delegate {
                    this.picLoading.Visible = false;
                    if (!res)
                    {
                        LogHelper.WriteLog("删除【" + procfileId + "】失败，" + info);
                        FrmMessage.Show("删除【" + procfileId + "】失败，" + info);
                    }
                    else
                    {
                        LogHelper.WriteLog("删除【" + procfileId + "】成功");
                        this.AsyncGetData();
                    }
                };
                // Same handle wait as in AsyncGetData before the result is marshalled to the UI
                // thread.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
                }
            });
        }

        private void FrmMakeBiddingFile_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the upper panel at half the form height; for example, a 600-pixel form gives a
            // 300-pixel upper panel, and the lower panel fills the rest.
            this.pnlTop.Height = base.Height / 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both lists and the make button start configured here, the button and
        /// selection count start hidden, and the loading image stays hidden until a background
        /// request begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TBorderRenderStyle style = new TBorderRenderStyle();
            TBorderRenderStyle style2 = new TBorderRenderStyle();
            HeaderStateStyle style3 = new HeaderStateStyle();
            HeaderStateStyle style4 = new HeaderStateStyle();
            HeaderStateStyle style5 = new HeaderStateStyle();
            TBorderRenderStyle style6 = new TBorderRenderStyle();
            TBorderRenderStyle style7 = new TBorderRenderStyle();
            TBorderRenderStyle style8 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMakeBiddingFile));
            this.pnlEnd = new PanelEx();
            this.panelEx7 = new PanelEx();
            this.olvMakedPackage = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.label2 = new Label();
            this.pnlTop = new PanelEx();
            this.btnMakeFile = new CtrlRoundPanel(this.components);
            this.pnlSelectedPackNum = new PanelEx();
            this.label5 = new Label();
            this.lblSelectPackNum = new Label();
            this.label3 = new Label();
            this.panelEx6 = new PanelEx();
            this.olvUnMakedPackage = new ObjectListView();
            this.label1 = new Label();
            this.picLoading = new PictureBox();
            this.pnlEnd.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.olvMakedPackage.BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlSelectedPackNum.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.olvUnMakedPackage.BeginInit();
            ((ISupportInitialize)this.picLoading).BeginInit();
            base.SuspendLayout();
            style.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style.LineWidth = 1f;
            this.pnlEnd.BorderRenderStyle = style;
            this.pnlEnd.Controls.Add(this.panelEx7);
            this.pnlEnd.Controls.Add(this.label2);
            this.pnlEnd.Dock = DockStyle.Fill;
            this.pnlEnd.Location = new Point(0, 0x10b);
            this.pnlEnd.Name = "pnlEnd";
            this.pnlEnd.Size = new Size(0x418, 0xce);
            this.pnlEnd.TabIndex = 2;
            this.panelEx7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            style2.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style2.LineWidth = 1f;
            this.panelEx7.BorderRenderStyle = style2;
            this.panelEx7.Controls.Add(this.olvMakedPackage);
            this.panelEx7.Location = new Point(0, 40);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new Padding(1, 1, 1, 0);
            this.panelEx7.Size = new Size(0x418, 0xa5);
            this.panelEx7.TabIndex = 5;
            this.olvMakedPackage.AllowSelectNullItem = false;
            this.olvMakedPackage.AlternateRowBackColor = Color.FromArgb(240, 0xf3, 0xf8);
            this.olvMakedPackage.BorderStyle = BorderStyle.None;
            this.olvMakedPackage.CellEditUseWholeCell = false;
            this.olvMakedPackage.Cursor = Cursors.Default;
            this.olvMakedPackage.Dock = DockStyle.Fill;
            this.olvMakedPackage.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvMakedPackage.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.olvMakedPackage.FullRowSelect = true;
            this.olvMakedPackage.GridLineStyle.HasLeftLine = false;
            this.olvMakedPackage.GridLineStyle.HasRightLine = false;
            this.olvMakedPackage.GridLineStyle.HasTopLine = false;
            this.olvMakedPackage.GridLineStyle.LineColor = Color.Gainsboro;
            this.olvMakedPackage.HeaderFormatStyle = this.headerFormatStyle;
            this.olvMakedPackage.HeaderMaximumHeight = 40;
            this.olvMakedPackage.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvMakedPackage.HeaderWordWrap = true;
            this.olvMakedPackage.HideSelection = false;
            this.olvMakedPackage.Location = new Point(1, 1);
            this.olvMakedPackage.Margin = new Padding(0, 3, 3, 3);
            this.olvMakedPackage.MultiSelect = false;
            this.olvMakedPackage.Name = "olvMakedPackage";
            this.olvMakedPackage.RowHeight = 28;
            this.olvMakedPackage.SelectColumnsOnRightClick = false;
            this.olvMakedPackage.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvMakedPackage.SelectedBackColor = Color.PeachPuff;
            this.olvMakedPackage.SelectedForeColor = Color.FromArgb(0x5d, 0x80, 0xc9);
            this.olvMakedPackage.ShowGroups = false;
            this.olvMakedPackage.ShowSortIndicators = false;
            this.olvMakedPackage.Size = new Size(0x416, 0xa4);
            this.olvMakedPackage.TabIndex = 0x84;
            this.olvMakedPackage.TabStop = false;
            this.olvMakedPackage.UseAlternatingBackColors = true;
            this.olvMakedPackage.UseCompatibleStateImageBehavior = false;
            this.olvMakedPackage.UseHotControls = false;
            this.olvMakedPackage.View = View.Details;
            this.olvMakedPackage.CellClick += new EventHandler<CellClickEventArgs>(this.OlvMakedPackage_CellClick);
            this.olvMakedPackage.CellOver += new EventHandler<CellOverEventArgs>(this.olvMakedPackage_CellOver);
            style3.BackColor = Color.FromArgb(0x5d, 0x80, 0xc9);
            style3.ForeColor = Color.White;
            this.headerFormatStyle.Hot = style3;
            style4.BackColor = Color.FromArgb(0x5d, 0x80, 0xc9);
            style4.ForeColor = Color.White;
            style4.FrameColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.headerFormatStyle.Normal = style4;
            this.headerFormatStyle.Pressed = style5;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label2.Location = new Point(6, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x68, 0x11);
            this.label2.TabIndex = 1;
            this.label2.Text = "已制作标段（包）";
            style6.LineColor = Color.LightGray;
            style6.LineWidth = 1f;
            this.pnlTop.BorderRenderStyle = style6;
            this.pnlTop.Controls.Add(this.btnMakeFile);
            this.pnlTop.Controls.Add(this.pnlSelectedPackNum);
            this.pnlTop.Controls.Add(this.panelEx6);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(0x418, 0x10b);
            this.pnlTop.TabIndex = 1;
            this.btnMakeFile._ForeColor = Color.White;
            this.btnMakeFile._Radius = 9;
            this.btnMakeFile._Title = "制作招标文件";
            this.btnMakeFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMakeFile.BackColor = Color.FromArgb(0x42, 0x75, 0xab);
            this.btnMakeFile.Cursor = Cursors.Hand;
            this.btnMakeFile.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnMakeFile.Location = new Point(0x39f, 6);
            this.btnMakeFile.Margin = new Padding(4, 5, 4, 5);
            this.btnMakeFile.Name = "btnMakeFile";
            this.btnMakeFile.Size = new Size(0x68, 30);
            this.btnMakeFile.TabIndex = 9;
            this.btnMakeFile.Visible = false;
            this.btnMakeFile.Click_Event += new MouseEventHandler(this.BtnMakeFile_Click_Event);
            this.pnlSelectedPackNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            style7.LineWidth = 1f;
            style7.ShowBottomLine = false;
            style7.ShowLeftLine = false;
            style7.ShowRightLine = false;
            style7.ShowTopLine = false;
            this.pnlSelectedPackNum.BorderRenderStyle = style7;
            this.pnlSelectedPackNum.Controls.Add(this.label5);
            this.pnlSelectedPackNum.Controls.Add(this.lblSelectPackNum);
            this.pnlSelectedPackNum.Controls.Add(this.label3);
            this.pnlSelectedPackNum.Location = new Point(0x2c4, 12);
            this.pnlSelectedPackNum.Name = "pnlSelectedPackNum";
            this.pnlSelectedPackNum.Size = new Size(0xd4, 0x13);
            this.pnlSelectedPackNum.TabIndex = 5;
            this.pnlSelectedPackNum.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Right;
            this.label5.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.Location = new Point(0x79, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2c, 0x11);
            this.label5.TabIndex = 2;
            this.label5.Text = "已选择";
            this.lblSelectPackNum.AutoSize = true;
            this.lblSelectPackNum.Dock = DockStyle.Right;
            this.lblSelectPackNum.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSelectPackNum.ForeColor = Color.FromArgb(0xff, 0x66, 0);
            this.lblSelectPackNum.Location = new Point(0xa5, 0);
            this.lblSelectPackNum.Name = "lblSelectPackNum";
            this.lblSelectPackNum.Size = new Size(15, 0x11);
            this.lblSelectPackNum.TabIndex = 1;
            this.lblSelectPackNum.Text = "0";
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Right;
            this.label3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.Location = new Point(180, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x20, 0x11);
            this.label3.TabIndex = 0;
            this.label3.Text = "标段";
            this.panelEx6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            style8.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style8.LineWidth = 1f;
            this.panelEx6.BorderRenderStyle = style8;
            this.panelEx6.Controls.Add(this.olvUnMakedPackage);
            this.panelEx6.Location = new Point(0, 40);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new Padding(1, 1, 1, 0);
            this.panelEx6.Size = new Size(0x418, 0xe3);
            this.panelEx6.TabIndex = 4;
            this.olvUnMakedPackage.AllowSelectNullItem = false;
            this.olvUnMakedPackage.AlternateRowBackColor = Color.FromArgb(240, 0xf3, 0xf8);
            this.olvUnMakedPackage.BorderStyle = BorderStyle.None;
            this.olvUnMakedPackage.CellEditUseWholeCell = false;
            this.olvUnMakedPackage.Cursor = Cursors.Default;
            this.olvUnMakedPackage.Dock = DockStyle.Fill;
            this.olvUnMakedPackage.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvUnMakedPackage.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.olvUnMakedPackage.FullRowSelect = true;
            this.olvUnMakedPackage.GridLineStyle.HasLeftLine = false;
            this.olvUnMakedPackage.GridLineStyle.HasRightLine = false;
            this.olvUnMakedPackage.GridLineStyle.HasTopLine = false;
            this.olvUnMakedPackage.GridLineStyle.LineColor = Color.Gainsboro;
            this.olvUnMakedPackage.HeaderFormatStyle = this.headerFormatStyle;
            this.olvUnMakedPackage.HeaderMaximumHeight = 40;
            this.olvUnMakedPackage.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvUnMakedPackage.HeaderWordWrap = true;
            this.olvUnMakedPackage.HideSelection = false;
            this.olvUnMakedPackage.Location = new Point(1, 1);
            this.olvUnMakedPackage.Margin = new Padding(0, 3, 3, 3);
            this.olvUnMakedPackage.MultiSelect = false;
            this.olvUnMakedPackage.Name = "olvUnMakedPackage";
            this.olvUnMakedPackage.RowHeight = 28;
            this.olvUnMakedPackage.SelectColumnsOnRightClick = false;
            this.olvUnMakedPackage.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvUnMakedPackage.SelectedBackColor = Color.PeachPuff;
            this.olvUnMakedPackage.SelectedForeColor = Color.FromArgb(0x5d, 0x80, 0xc9);
            this.olvUnMakedPackage.ShowGroups = false;
            this.olvUnMakedPackage.ShowSortIndicators = false;
            this.olvUnMakedPackage.Size = new Size(0x416, 0xe2);
            this.olvUnMakedPackage.TabIndex = 0x84;
            this.olvUnMakedPackage.TabStop = false;
            this.olvUnMakedPackage.UseAlternatingBackColors = true;
            this.olvUnMakedPackage.UseCompatibleStateImageBehavior = false;
            this.olvUnMakedPackage.UseHotItem = true;
            this.olvUnMakedPackage.View = View.Details;
            this.olvUnMakedPackage.CellClick += new EventHandler<CellClickEventArgs>(this.OlvUnMakedPackage_CellClick);
            this.olvUnMakedPackage.CellOver += new EventHandler<CellOverEventArgs>(this.olvMakedPackage_CellOver);
            this.olvUnMakedPackage.ItemChecked += new ItemCheckedEventHandler(this.OlvUnMakedPackage_ItemChecked);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label1.Location = new Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x68, 0x11);
            this.label1.TabIndex = 0;
            this.label1.Text = "未制作标段（包）";
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = (Image) resources.GetObject("picLoading.Image");
            this.picLoading.Location = new Point(0x204, 0xef);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(0x20, 0x20);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 0x85;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            base.AutoScaleDimensions = new SizeF(8f, 19f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x418, 0x1d9);
            base.Controls.Add(this.picLoading);
            base.Controls.Add(this.pnlEnd);
            base.Controls.Add(this.pnlTop);
            this.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "FrmMakeBiddingFile";
            base.SizeChanged += new EventHandler(this.FrmMakeBiddingFile_SizeChanged);
            this.pnlEnd.ResumeLayout(false);
            this.pnlEnd.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.olvMakedPackage.EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlSelectedPackNum.ResumeLayout(false);
            this.pnlSelectedPackNum.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.olvUnMakedPackage.EndInit();
            ((ISupportInitialize)this.picLoading).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each value is a distinct bit, so AspectGetter can combine several links into one value,
        /// while a click reports the single value that was hit.
        /// </summary>
        [Flags]
        public enum OperateType
        {
            MakeFile = 1,
            Alter = 2,
            Delete = 4,
            DownloadRecord = 8,
            GetFileRecord = 0x10,
            ViewAttachment = 0x20
        }
    }
}
