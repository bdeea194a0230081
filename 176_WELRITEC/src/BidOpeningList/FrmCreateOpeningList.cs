/*
 * Runs a step-by-step editor that builds a bid opening price table for one package by swapping
 * child forms inside pnlExForm. On load it reopens the saved editor that matches the package's
 * PriceTableType, or shows the style-selection step when there is no type or no saved grid file.
 * From that step, NextEvent opens the single-price, multi-price-sum or master-detail editor. Each
 * editor's ForwardEvent goes back to style selection, and its finish event raises
 * OpeningListEditFinishEvent and sets DialogResult to OK. All steps share _bidPriceTableItemInfo
 * and the temporary edit directory, and closing without OK restores key fields from a clone taken
 * in the constructor and deletes that directory.
 */
using Comm.Library;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidOpeningList.Controls;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmCreateOpeningList : FrmSkin
    {
        /// <summary>
        /// Records which embedded step is showing; each navigation path sets it just before
        /// embedding the matching child form.
        /// </summary>
        public PriceStepType _currentPriceStepType = PriceStepType.SelectStyleForm;
        /// <summary>
        /// Shared working object passed to every child form and changed in place by them; the
        /// single-price path may swap it for the selection form's instance.
        /// </summary>
        public BidPriceTableItemInfo _bidPriceTableItemInfo = null;
        /// <summary>
        /// Snapshot taken by Clone in the constructor; FormClosing copies four fields back from it
        /// when the user cancels.
        /// </summary>
        public BidPriceTableItemInfo old_bidPriceTableItemInfo = null;

        /// <summary>
        /// Single-price editor, built fresh each time that step is entered rather than in the
        /// constructor.
        /// </summary>
        FrmBidOpeningListEditTable _frmBidOpeningList;
        /// <summary>
        /// Master-detail editor, built once in the constructor and re-embedded whenever that step
        /// is chosen.
        /// </summary>
        FrmMasterDetailsEditTable _frmMasterDetails;
        FrmOpeningListSelectStyles _frmBidOpeningListSelectStyles;
        /// <summary>
        /// Multi-price editor built in the constructor; FrmMain_Load replaces it with a new
        /// instance when reopening a saved multi-price table.
        /// </summary>
        FrmMulBidOpeningListEditTable _frmBidOpeningListEditTable;

        public FrmCreateOpeningList(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            try
            {
                InitializeComponent();

                // Centres the form in the primary screen's working area, e.g. a 1920-wide area and
                // the 1114-wide form give X = (1920 - 1114) / 2 = 403.
                int width = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                int height = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                // The designer sets Location to (0, 0), so this normally applies; a zero in either
                // coordinate alone is enough to trigger it.
                if (this.Location.X == 0 || this.Location.Y == 0)
                {
                    this.Location = new Point(width, height);
                }
                _bidPriceTableItemInfo = bidPriceTableItemInfo;
                // The clone must be taken before any child form edits the shared object, or the
                // restore on cancel would bring back edited values.
                old_bidPriceTableItemInfo = _bidPriceTableItemInfo.Clone() as BidPriceTableItemInfo;

                _frmBidOpeningListSelectStyles = new FrmOpeningListSelectStyles(bidPriceTableItemInfo);
                // Removing before adding keeps exactly one subscription of this handler on the
                // instance.
                _frmBidOpeningListSelectStyles.NextEvent -= new EventHandler(frmBidOpeningListSelectStylesNextEvent);
                _frmBidOpeningListSelectStyles.NextEvent += new EventHandler(frmBidOpeningListSelectStylesNextEvent);

                _frmBidOpeningListEditTable = new FrmMulBidOpeningListEditTable(bidPriceTableItemInfo);
                _frmBidOpeningListEditTable.ForwardEvent -= new EventHandler(_frmBidOpeningList_ForwardEvent);
                _frmBidOpeningListEditTable.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                _frmBidOpeningListEditTable.MultiplyPriceFinishEvent += new FinishBidOpeningList(_frmBidOpeningListEditTable_MultiplyPriceFinishEvent);


                _frmMasterDetails = new FrmMasterDetailsEditTable(bidPriceTableItemInfo);
                _frmMasterDetails.ForwardEvent -= new EventHandler(_frmBidOpeningList_ForwardEvent);
                _frmMasterDetails.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                // The master-detail finish event goes to the single-list handler; both handlers
                // raise the same event and set OK.
                _frmMasterDetails.MultiplyPriceFinishEvent += new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                this.Text = "报价表 [ " + _bidPriceTableItemInfo.PackName + " ]";
            }
            catch (System.Exception ex)
            {
                // Only the message is logged, so a failure here leaves the form open with any
                // child forms not yet built still null.
                LogHelper.WriteLog(ex.Message);
            }
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                string priceTableType = _bidPriceTableItemInfo.PriceTableType;
                // The saved grid file is looked up in the permanent edit path, not the temporary
                // one.
                string mulPriceGridXmlFile = Path.Combine(Consts.BidOpeningEditPath, _bidPriceTableItemInfo.PriceTableXMLFileName);
                // A missing type or a missing saved grid file both count as a new table, so the
                // type is cleared and the user starts from style selection.
                if (string.IsNullOrEmpty(priceTableType) || !File.Exists(mulPriceGridXmlFile))
                {
                    _bidPriceTableItemInfo.PriceTableType = string.Empty;
                    _currentPriceStepType = PriceStepType.SelectStyleForm;
                    FrmMainControl.Manager.EmbedControl(_frmBidOpeningListSelectStyles, this.pnlExForm);
                    _frmBidOpeningListSelectStyles.RefreshData(_bidPriceTableItemInfo);
                    _frmBidOpeningListSelectStyles.Show();
                    _frmBidOpeningListSelectStyles.BringToFront();
                    _frmBidOpeningListSelectStyles.Refresh();
                }
                else
                {
                    // Copies the saved files into the temporary edit area, so the editors work on
                    // copies that FormClosing can discard.
                    FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo, Consts.BidOpeningEditPath, Consts.TempBidOpeningEditPath);
                    // Types are stored as the enum's integer padded to two digits, so a value of 3
                    // compares as "03".
                    if (priceTableType == ((int)PriceTableTypeEnum.SinglePrice).ToString("00"))
                    {
                        _frmBidOpeningList = new FrmBidOpeningListEditTable();
                        _frmBidOpeningList.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                        _frmBidOpeningList.SingleOpeningListFinishEvent += new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                        _currentPriceStepType = PriceStepType.BidOpeningListForm;
                        FrmMainControl.Manager.EmbedControl(_frmBidOpeningList, this.pnlExForm);
                        _frmBidOpeningList.InitData(_bidPriceTableItemInfo);
                        _frmBidOpeningList.Show();
                        _frmBidOpeningList.BringToFront();
                        _frmBidOpeningList.Refresh();
                    }
                    else if (priceTableType == ((int)PriceTableTypeEnum.MulPriceSum).ToString("00"))
                    {
                        _currentPriceStepType = PriceStepType.MulBidOpeningListEditForm;
                        // The new instance replaces the constructor's, so its finish and forward
                        // handlers are attached again here.
                        _frmBidOpeningListEditTable = new FrmMulBidOpeningListEditTable(_bidPriceTableItemInfo);
                        _frmBidOpeningListEditTable.MultiplyPriceFinishEvent += new FinishBidOpeningList(_frmBidOpeningListEditTable_MultiplyPriceFinishEvent);
                        _frmBidOpeningListEditTable.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                        FrmMainControl.Manager.EmbedControl(_frmBidOpeningListEditTable, this.pnlExForm);
                        _frmBidOpeningListEditTable.InitData(_bidPriceTableItemInfo);
                        _frmBidOpeningListEditTable.Show();
                        _frmBidOpeningListEditTable.BringToFront();
                        _frmBidOpeningListEditTable.Refresh();
                    }
                    else if (priceTableType == ((int)PriceTableTypeEnum.MasterDetail).ToString("00"))
                    {
                        _currentPriceStepType = PriceStepType.MasterDetailsViewForm;
                        FrmMainControl.Manager.EmbedControl(_frmMasterDetails, this.pnlExForm);
                        _frmMasterDetails.InitData(_bidPriceTableItemInfo);
                        // Unsubscribing first prevents a second handler on this reused instance,
                        // which already got one in the constructor.
                        _frmMasterDetails.ForwardEvent -= new EventHandler(_frmBidOpeningList_ForwardEvent);
                        _frmMasterDetails.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                        _frmMasterDetails.MultiplyPriceFinishEvent -= new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                        _frmMasterDetails.MultiplyPriceFinishEvent += new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                        _frmMasterDetails.Show();
                        _frmMasterDetails.BringToFront();
                        _frmMasterDetails.Refresh();
                    }
                    else
                    {
                        // A type string that matches none of the three kinds falls back to style
                        // selection without clearing the stored type.
                        _currentPriceStepType = PriceStepType.SelectStyleForm;
                        FrmMainControl.Manager.EmbedControl(_frmBidOpeningListSelectStyles, this.pnlExForm);
                        _frmBidOpeningListSelectStyles.RefreshData(_bidPriceTableItemInfo);
                        _frmBidOpeningListSelectStyles.Show();
                        _frmBidOpeningListSelectStyles.BringToFront();
                        _frmBidOpeningListSelectStyles.Refresh();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }




        //多标段报价且开标一览表完成事件
        void _frmBidOpeningListEditTable_MultiplyPriceFinishEvent(string packId, string priceFileType)
        {
            // Listeners receive the package id and price file type; with no subscriber the form
            // still closes as OK.
            if (OpeningListEditFinishEvent != null)
            {
                OpeningListEditFinishEvent(packId, priceFileType);
            }
            // Setting DialogResult to OK closes a modal form and makes FormClosing skip its
            // confirmation prompt.
            DialogResult = DialogResult.OK;
        }
        //单标段开标一览表完成事件
        void _frmBidOpeningList_SingleOpeningListFinishEvent(string packId, string priceFileType)
        {
            if (OpeningListEditFinishEvent != null)
            {
                OpeningListEditFinishEvent(packId, priceFileType);
            }
            DialogResult = DialogResult.OK;
        }

        void frmBidOpeningListSelectStylesNextEvent(object sender, EventArgs e)
        {
            try
            {
                // Any detail tables from an earlier choice are dropped, since a new style starts
                // from empty.
                if (_bidPriceTableItemInfo.SubjectSubItem != null)
                {
                    _bidPriceTableItemInfo.SubjectSubItem.Clear();
                }
                // The temporary edit area is wiped and recreated so files from a previously chosen
                // style cannot mix with the new template.
                if (System.IO.Directory.Exists(Consts.TempBidOpeningEditPath))
                {
                    System.IO.Directory.Delete(Consts.TempBidOpeningEditPath, true);
                }
                System.IO.Directory.CreateDirectory(Consts.TempBidOpeningEditPath);
                if (_frmBidOpeningListSelectStyles.PriceTableType == PriceTableTypeEnum.MulPriceSum)
                {
                    // Copies the template files for the chosen style into the fresh temporary area
                    // before the editor loads them.
                    FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo, Consts.PriceTemplatePath, Consts.TempBidOpeningEditPath);
                    _currentPriceStepType = PriceStepType.MulBidOpeningListEditForm;
                    FrmMainControl.Manager.EmbedControl(_frmBidOpeningListEditTable, this.pnlExForm);
                    _frmBidOpeningListEditTable.InitData(_bidPriceTableItemInfo);
                    _frmBidOpeningListEditTable.Show();
                    _frmBidOpeningListEditTable.BringToFront();
                    _frmBidOpeningListEditTable.Refresh();
                }
                else if (_frmBidOpeningListSelectStyles.PriceTableType == PriceTableTypeEnum.SinglePrice)
                {
                    FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo, Consts.MulPriceTemplatePath, Consts.TempBidOpeningEditPath);
                    _frmBidOpeningList = new FrmBidOpeningListEditTable();
                    _frmBidOpeningList.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                    _frmBidOpeningList.SingleOpeningListFinishEvent += new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                    // Adopts the selection form's own item object, so later steps and the
                    // close-time restore act on that instance.
                    _bidPriceTableItemInfo = _frmBidOpeningListSelectStyles._bidPriceTableItemInfo;
                    _currentPriceStepType = PriceStepType.BidOpeningListForm;
                    FrmMainControl.Manager.EmbedControl(_frmBidOpeningList, this.pnlExForm);
                    _frmBidOpeningList.InitData(_bidPriceTableItemInfo);
                    _frmBidOpeningList.Show();
                    _frmBidOpeningList.BringToFront();
                    _frmBidOpeningList.Refresh();
                }
                else if (_frmBidOpeningListSelectStyles.PriceTableType == PriceTableTypeEnum.MasterDetail)
                {
                    _currentPriceStepType = PriceStepType.MasterDetailsViewForm;
                    FrmMainControl.Manager.EmbedControl(_frmMasterDetails, this.pnlExForm);
                    // Master-detail tables default to an itemized-price sub type before any detail
                    // tables are built.
                    _bidPriceTableItemInfo.SubjectItemPriceTableType = Enum.GetName(typeof(SubjectItemDefaultEnum), SubjectItemDefaultEnum.itemizedPrices);//默认有工程量明细表
                    // Must run after the temporary directory is recreated, since it reads and
                    // rewrites the grid XML there.
                    CreateMasterSubBPTI();


                    _frmMasterDetails.InitData(_bidPriceTableItemInfo);
                    _frmMasterDetails.ForwardEvent -= new EventHandler(_frmBidOpeningList_ForwardEvent);
                    _frmMasterDetails.ForwardEvent += new EventHandler(_frmBidOpeningList_ForwardEvent);
                    _frmMasterDetails.MultiplyPriceFinishEvent -= new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                    _frmMasterDetails.MultiplyPriceFinishEvent += new FinishBidOpeningList(_frmBidOpeningList_SingleOpeningListFinishEvent);
                    _frmMasterDetails.Show();
                    _frmMasterDetails.BringToFront();
                    _frmMasterDetails.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 创建明细表
        /// </summary>
        private void CreateMasterSubBPTI()
        {
            try
            {
                // Replaces any previous detail list; if the grid file has no rows, the list is
                // left empty.
                _bidPriceTableItemInfo.SubjectSubItem = new System.Collections.Generic.List<BidPriceTableItemInfo>();
                FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo);
                //根据GridXML创建明细表相关的信息
                string sourceGridXMLFilePath = Path.Combine(Consts.TempBidOpeningEditPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
                // The grid is read from the temporary copy just made; the rewritten copy is saved
                // back to the same path at the end.
                SourceGridTable sourceGridTable = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(sourceGridXMLFilePath);
                if (sourceGridTable != null && sourceGridTable.SourceGridRows != null && sourceGridTable.SourceGridRows.Count > 0)
                {
                    foreach (SourceGridRow row in sourceGridTable.SourceGridRows)
                    {
                        // Title rows are header text and never get a detail table.
                        if (row.IsTitle == "true")
                            continue;
                        // Picks the first column whose ColType is "name"; its content becomes the
                        // detail table's name.
                        SourceGridCloumn colName = row.SourceGridColumns.Find(
                            delegate (SourceGridCloumn item)
                            {
                                if (item.ColType == "name")
                                {
                                    return true;
                                }
                                return false;
                            }
                            );
                        if (colName == null)
                        {
                            //行中没有名称，给他个标签“明细表”
                            colName = new SourceGridCloumn() { ContentValue = "明细表" };
                        }
                        // Rows with an empty RowType are skipped, so the default value here only
                        // stands until the parse replaces it.
                        SubjectItemDefaultEnum rowType = SubjectItemDefaultEnum.itemizedPrices;
                        if (!string.IsNullOrEmpty(row.RowType))
                        {
                            // A RowType that is not an enum member makes Enum.Parse throw, which
                            // ends the loop, skips saving the XML and leaves only the details
                            // added so far.
                            rowType = (SubjectItemDefaultEnum)Enum.Parse(typeof(SubjectItemDefaultEnum), row.RowType);
                        }
                        else
                        {
                            continue;
                        }


                        // Each detail gets a new 32-hex-digit id ("N" format, no hyphens) and
                        // carries the master-detail type plus the parent's SubjectPriceTableType.
                        BidPriceTableItemInfo sub1 = new BidPriceTableItemInfo()
                        {
                            PackId = System.Guid.NewGuid().ToString("N"),
                            PriceTableType = ((int)PriceTableTypeEnum.MasterDetail).ToString("00"),
                            HasLoadingData = "01",
                            Name = colName.ContentValue,
                            TableName = colName.ContentValue,
                            PackName = colName.ContentValue,
                            SubjectItemPriceTableType = Enum.GetName(typeof(SubjectItemDefaultEnum), rowType),
                            SubjectPriceTableType = _bidPriceTableItemInfo.SubjectPriceTableType,
                        };
                        // Writes the detail id into the grid row; the id is only kept because the
                        // grid is serialized back afterwards.
                        row.SubjectTableID = sub1.PackId;
                        _bidPriceTableItemInfo.SubjectSubItem.Add(sub1);
                        //复制opengridXML文件
                        FrmMainControl.Manager.CopyTemplateFileByType(sub1);
                    }
                    // Persists the row-to-detail links into the temporary grid XML.
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridTable, sourceGridXMLFilePath);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Shared "back" handler for all three editors: re-shows style selection with the current
        /// item data without changing any files.
        /// </summary>
        void _frmBidOpeningList_ForwardEvent(object sender, EventArgs e)
        {
            _currentPriceStepType = PriceStepType.SelectStyleForm;
            FrmMainControl.Manager.EmbedControl(_frmBidOpeningListSelectStyles, this.pnlExForm);
            _frmBidOpeningListSelectStyles.RefreshData(_bidPriceTableItemInfo);
            _frmBidOpeningListSelectStyles.Show();
            _frmBidOpeningListSelectStyles.BringToFront();
            _frmBidOpeningListSelectStyles.Refresh();
        }
        /// <summary>
        /// Countdown for timer1_Tick, starting at 5.
        /// </summary>
        int times = 5;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks see times 5, 4, 3, 2, 1 and then 0; on that sixth tick the timer stops, but
            // the tick still decrements to -1 and sets TopMost once more.
            if (times <= 0)
                timer1.Stop();
            times--;
            //设定当前窗口置顶显示
            this.TopMost = true;
            this.BringToFront();
        }

        private void FrmCreateOpeningList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes reached through a finish handler have DialogResult OK and skip this prompt
            // and the restore.
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show("您确定要关闭吗？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                {
                    e.Cancel = false;
                    // Only these four fields are restored, onto whatever object
                    // _bidPriceTableItemInfo refers to now; other edits made during the session
                    // are kept.
                    this._bidPriceTableItemInfo.PriceTableType = this.old_bidPriceTableItemInfo.PriceTableType;
                    this._bidPriceTableItemInfo.SubjectSubItem = this.old_bidPriceTableItemInfo.SubjectSubItem;
                    this._bidPriceTableItemInfo.SubjectItemPriceTableType = this.old_bidPriceTableItemInfo.SubjectItemPriceTableType;
                    this._bidPriceTableItemInfo.SubjectPriceTableType = this.old_bidPriceTableItemInfo.SubjectPriceTableType;
                    try
                    {
                        //清理临时编辑区的临时文件
                        if (System.IO.Directory.Exists(Consts.TempBidOpeningEditPath))
                        {
                            // Deleting the temporary area discards unsaved edits; a failure here
                            // is logged and the form still closes.
                            System.IO.Directory.Delete(Consts.TempBidOpeningEditPath, true);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                }
                else
                {
                    // Choosing Cancel in the prompt keeps the form open with its current step and
                    // data unchanged.
                    e.Cancel = true;
                }
            }
        }
    }
}
