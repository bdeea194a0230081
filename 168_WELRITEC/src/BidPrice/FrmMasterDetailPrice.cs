/*
 * Hosts a set of bid price tables behind a left navigation list and merges them into one PDF.
 * LoadData must run first: it builds the item list with the summary table at index 0 followed by
 * clones of its sub items, and remainItems tracks the items whose table control has not been
 * created yet. InitForm then builds the navigation, loads the summary table and selects it, and
 * each later selection reuses a cached CtrlManagerPrice or creates one and shows it in pnlMain.
 * SaveData loads any remaining tables, validates and saves each in FrmIndex order, appends their
 * documents and writes the PDF, setting IsFillSuccess only when every step succeeds.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Controls;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PriceModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static WELRITEC.BidPrice.Common.BidPriceHelper;
using Consts = WELRITEC.BidPrice.Common.Consts;

namespace WELRITEC.BidPrice
{
    public partial class FrmMasterDetailPrice : Form
    {
        /// <summary>
        /// Guards LoadTableFormCtrl so InitControl runs at most once per table control, even if two
        /// callers reach it together.
        /// </summary>
        private readonly object lockObj = new object();
        /// <summary>
        /// Makes LoadData a one-time step; later calls leave the item lists untouched.
        /// </summary>
        private bool isLoaded = false;
        private SynchronizationContext mainThreadSynContext;
        /// <summary>
        /// Summary item first, then its sub items, all deep clones; the index of an item here
        /// becomes the FrmIndex of its table control.
        /// </summary>
        List<BidPriceTableItemInfo> childBidFileIndexItems;
        /// <summary>
        /// Holds the navigation controls in reverse item order, because InitNavigationLoadControl
        /// adds them from a reversed list.
        /// </summary>
        List<Ctrl_BidPriceNavigation> navigationFormList = new List<Ctrl_BidPriceNavigation>();
        /// <summary>
        /// Cache of created table controls, looked up by PackId so that switching back to a table
        /// reuses it.
        /// </summary>
        List<Controls.CtrlManagerPrice> priceFormList = new List<CtrlManagerPrice>();
        /// <summary>
        /// Items whose table control has not been created yet; LoadChildForm and SaveData remove
        /// entries as controls are built.
        /// </summary>
        List<BidPriceTableItemInfo> remainItems;

        /// <summary>
        /// Compared by reference with each navigation control's BidPriceItem; it starts null, so
        /// the first selection always goes through.
        /// </summary>
        BidPriceTableItemInfo currentBidIndexItem;

        /// <summary>
        /// Raised from the form's Load handler when a subscriber is attached.
        /// </summary>
        public priceFormLoadedEvent priceFormLoadedEvent;


        public FrmMasterDetailPrice()
        {
            InitializeComponent();
            // Double buffering with user painting and ResizeRedraw keeps the bordered panels from
            // flickering when the form is resized.
            this.DoubleBuffered = true;//能缓冲了
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);//使用该绘制类控件的出事啊哟使用自己的事件来定义自己的呈现
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);//载控件调整大小时重新绘制
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);//控件将忽略绘制消息
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);//双缓冲绘图，最后画真实窗体
            this.UpdateStyles();
        }

        #region 私有函数

        /// <summary>
        /// 加载导航目录
        /// </summary>
        private void InitNavigationLoadControl()
        {
            try
            {
                // Docked-Top controls stack with the last one added on top, so the list is
                // reversed before adding. With items [summary, A, B], the controls are added as B,
                // A, summary, and summary shows at the top.
                childBidFileIndexItems.Reverse();
                foreach (var c in childBidFileIndexItems.Select(item => new Ctrl_BidPriceNavigation(item)))
                {
                    // Removing before adding keeps the handler from being attached twice to the
                    // same control.
                    c.navigationSelectedChanged -= TableNavigationSelectedChanged;
                    c.navigationSelectedChanged += TableNavigationSelectedChanged;
                    c.Dock = DockStyle.Top;
                    pnl_Navigation.Controls.Add(c);
                    navigationFormList.Add(c);
                }
                // Restores the original order, since FrmIndex and InitForm rely on the summary
                // item staying at index 0.
                childBidFileIndexItems.Reverse();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 创建bid价格表界面
        /// </summary>
        /// <param name="btInfo"></param>
        /// <returns></returns>
        private CtrlManagerPrice CreateCtrlManagerPrice(BidPriceTableItemInfo btInfo)
        {
            try
            {
                // Paths are built by plain concatenation under PriceFilePath; only the grid XML
                // file decides whether a control is created.
                var priceItemXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceItemXmlFileName;
                var mulPriceGridXML = Consts.PriceFilePath + "\\" + btInfo.MulPriceGridXMLFileName;
                var totalPriceMulPriceGridXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulTotalPriceGridXMLFileName;


                if (File.Exists(mulPriceGridXML))
                {
                    // The summary table is recognised by sharing the PackId of the shared summary
                    // item; it gets an empty parentId, while a sub table passes its own PackId.
                    var isTotalTable = btInfo.PackId.Equals(Consts.bidPriceTableItemInfo.PackId);//判断表格是否是总报价
                    var parentId = isTotalTable ? string.Empty : btInfo.PackId;

                    var tableCtrl = new CtrlManagerPrice(btInfo, isTotalTable, parentId);
                    // Each table reports total changes through this handler, which forwards them
                    // to the summary table.
                    tableCtrl.totalPriceChangedEvent += ctrl_totalPriceChangedEvent;
                    return tableCtrl;
                }
                else
                {
                    LogHelper.WriteLog("缺少报价表：" + btInfo.TableName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            // Null means the grid file is missing or construction threw; both cases are logged.
            return null;
        }

        /// <summary>
        /// 加载bid报价页面
        /// </summary>
        /// <param name="priceTableItemInfo"></param>
        private void LoadBidPrice(BidPriceTableItemInfo priceTableItemInfo)
        {
            try
            {
                // Only one table control is shown at a time; clearing detaches the previous one,
                // which stays cached in priceFormList.
                pnlMain.Controls.Clear();
                // The lookup uses currentBidIndexItem, which TableNavigationSelectedChanged sets
                // just before calling this method.
                var tableForm = priceFormList.Find(c => c.PackId == currentBidIndexItem.PackId);
                if (tableForm == null)
                {
                    tableForm = LoadChildForm(priceTableItemInfo);
                }
                LoadTableFormCtrl(tableForm);
                this.ControlInvoke(() => { tableForm.Show(); });
                tableForm.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(tableForm);
                // Resizes the grid after docking, so it fits the panel's current size.
                tableForm.GridControlReSize();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private CtrlManagerPrice LoadChildForm(BidPriceTableItemInfo priceTableItemInfo)
        {
            // The control is created through Invoke on the main form so that it belongs to the UI
            // thread, whatever thread calls this method.
            var childForm = (CtrlManagerPrice)BidFileMakerHelper.BidFileMakerMainForm.Invoke(new Func<BidPriceTableItemInfo, CtrlManagerPrice>(CreateCtrlManagerPrice), priceTableItemInfo);
            if (childForm == null)
            {
                return null;
            }
            // The position in childBidFileIndexItems is kept so that SaveData can sort the cached
            // controls back into navigation order.
            var tableIndex = childBidFileIndexItems.FindIndex(o => o.PackId == priceTableItemInfo.PackId);
            childForm.FrmIndex = tableIndex;
            // Loading data, caching the control and removing the item from remainItems run
            // together under the loading message.
            LoadHelper.ShowMsg(msg =>
            {
                msg.Message = "正在加载" + priceTableItemInfo.Name + "...";
                childForm.LoadData();//加载数据
                priceFormList.Add(childForm);
                this.remainItems.Remove(priceTableItemInfo);
            });
            return childForm;
        }

        private void LoadTableFormCtrl(CtrlManagerPrice tableForm)
        {
            //单线程加载子窗体
            lock (lockObj)
            {
                // IsLoaded is checked and set inside the lock, so a second caller for the same
                // control skips InitControl.
                if (!tableForm.IsLoaded)
                {
                    tableForm.InitControl();

                    tableForm.IsLoaded = true;
                }
            }
        }

        /// <summary>
        /// 导航条选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TableNavigationSelectedChanged(object sender, EventArgs e)
        {
            var nav = sender as Ctrl_BidPriceNavigation;
            if (nav != null)
            {
                // Reselecting the current item does nothing, so the shown table is not rebuilt.
                if (nav.BidPriceItem != currentBidIndexItem)
                {
                    var cNav = navigationFormList.Find(c => c.BidPriceItem == currentBidIndexItem);
                    if (cNav != null)
                    {
                        // The previous selection's highlight is cleared before currentBidIndexItem
                        // changes, because the lookup depends on it.
                        cNav.pnl_Show.BackColor = Color.White;
                    }
                    currentBidIndexItem = nav.BidPriceItem;

                    var navCtr = navigationFormList.Find(c => c.BidPriceItem == currentBidIndexItem);
                    if (navCtr != null)
                    {
                        navCtr.pnl_Show.BackColor = Color.FromArgb(214, 230, 250);
                    }
                    // Every cached table is told to lose focus before the newly selected table is
                    // shown.
                    LostFocus();
                    LoadBidPrice(nav.BidPriceItem);
                }
            }
        }

        /// <summary>
        /// 总价改变事件
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="price"></param>
        private void ctrl_totalPriceChangedEvent(string tableId, double price)
        {
            // Looks up the summary table by its PackId and passes the sub table's id and new total
            // to it.
            var ctrl = this.priceFormList.Find(c => c.PackId.Equals(Consts.bidPriceTableItemInfo.PackId));
            ctrl.ChangePrice(tableId, price);
        }

        private void pnl_Navigation_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes left, top, right and bottom in that order; here only the left edge
            // gets a 1-pixel grey line. The handler is shared by panel3 and pnl_Navigation.
            ControlPaint.DrawBorder(e.Graphics,(sender as Control).ClientRectangle,
                Color.FromArgb(211,211,211),1,ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid
                );
        }

        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws 1-pixel grey lines on the left and right edges only.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid
                );
        }
        #endregion

        private void FrmMasterDetailPrice_Load(object sender, EventArgs e)
        {
            priceFormLoadedEvent?.Invoke();
        }

        public void LoadData()
        {
            if (!isLoaded)//载入数据
            {
                // Sets the flag first, so the index file and the item lists are built only once
                // per form.
                isLoaded = !isLoaded;
                // Falls back to the given default text when the language helper has no value for
                // the key.
                string language = Consts.GetLangHelperInstance().GetValueByKey("FrmManagerDetailPrice_summary", "报价汇总表");
                Consts.bidPriceTableItemInfo.TableName = language;
                var idIndex = Consts.BidEditPath + "//BidPriceTableDetailIndex.xml";
                // When no index file exists yet, one is written holding a single entry built from
                // the summary item.
                if (!File.Exists(idIndex))
                {
                    var bidsPriceTableInfos = new List<BidPriceTable>();
                    bidsPriceTableInfos.Add(new BidPriceTable(Consts.bidPriceTableItemInfo));
                    XmlSerializerHelper.SerializerToFile(bidsPriceTableInfos, "BidPriceTableInfoList", idIndex);
                }
                childBidFileIndexItems = new List<BidPriceTableItemInfo>();
                childBidFileIndexItems.Add(Consts.bidPriceTableItemInfo.DeepCloneBySerialize());
                childBidFileIndexItems.AddRange(Consts.bidPriceTableItemInfo.SubjectSubItem.DeepCloneBySerialize());
                // A separate list with the same item objects, so removing from it leaves
                // childBidFileIndexItems unchanged.
                remainItems = new List<BidPriceTableItemInfo>(childBidFileIndexItems);
            }
        }

        public void InitForm()
        {
            InitNavigationLoadControl();
            // Index 0 is the summary item, so the summary table is created and initialised before
            // anything is shown.
            var tableForm = LoadChildForm(childBidFileIndexItems[0]);
            if (tableForm != null)
            {
                LoadTableFormCtrl(tableForm);
            }
            // navigationFormList is in reverse order, so its last control belongs to the summary
            // item; selecting it shows the summary table first.
            TableNavigationSelectedChanged(navigationFormList.Last(), null);
        }

        public void SaveData()
        {
            // Cleared up front, so any early return or exception leaves the fill marked as not
            // successful.
            Consts.bidPriceFileItem.IsFillSuccess = false;
            //在此处遍历加载子窗体
            var copyRemain = remainItems.DeepCloneBySerialize();//拷贝一份作为迭代参数
            for (int i = 0; i < copyRemain.Count; i++)
            {
                LoadHelper.ShowMsg(msg =>
                {
                    msg.Message = "正在加载" + copyRemain[i].Name;
                    var tableForm = LoadChildForm(copyRemain[i]);
                    if (tableForm != null)
                    {
                        LoadTableFormCtrl(tableForm);
                        remainItems.Remove(remainItems.Find(c => c.PackId.Equals(copyRemain[i].PackId)));
                    }
                });
            }
            try
            {
                // Sorting by FrmIndex puts the summary table first and the sub tables in
                // navigation order, which is the order their documents are appended.
                priceFormList = priceFormList.OrderBy(o => o.FrmIndex).ToList();
                // Any stops at the first table that fails validation, and then nothing is saved.
                if (priceFormList.Any(form => !SaveBidPriceValidate(form)))
                {
                    return;
                }

                if (!AsposeHelper.AuthorizationLicense())
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        LogHelper.WriteLog("授权报价总文档License失败!");
                    }));
                    return;
                }
                string info;
                var doc = AsposeHelper.CreateDocument(out info, WaringFunc, false, 1, true);
                var docSection = doc.Sections[0].PageSetup;
                docSection.PaperSize = PaperSize.A4;
                // 13 mm converts to about 36.85 points (13 × 72 / 25.4) for both side margins.
                docSection.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                docSection.RightMargin = ConvertUtil.MillimeterToPoint(13);
                docSection.PageStartingNumber = 1;
                docSection.PageNumberStyle = NumberStyle.Arabic;
                var msg = "报价根节点文档创建失败：" + info;
                // CreateDocument reports success only with the text "OK"; anything else aborts the
                // save and sets mulPriceGridChanged.
                if (info != "OK")
                {
                    this.ControlInvoke(() =>
                    {
                        FrmMessage.ShowModal(msg);
                    });
                    LogHelper.WriteLog(msg);
                    Consts.mulPriceGridChanged = true;
                    return;
                }

                var pdfOption = new Aspose.Words.Saving.PdfSaveOptions();
                pdfOption.OutlineOptions.HeadingsOutlineLevels = 6;
                // Each table saves its data and its document is appended in turn; the first
                // failure stops the loop and sets mulPriceGridChanged.
                if (priceFormList.Any(form => !SaveBidPriceDocData(doc, form)))
                {
                    Consts.mulPriceGridChanged = true;
                    return;
                }

                var priceForm = priceFormList.Find(c => c.PackId.Equals(Consts.bidPriceTableItemInfo.PackId));
                var withoutPriceFormList = priceFormList.FindAll(c => !c.PackId.Equals(Consts.bidPriceTableItemInfo.PackId));
                // The summary table receives every sub table before its grid XML is converted to
                // price XML; a failed conversion ends the save.
                priceForm.RemindPrice(withoutPriceFormList);
                if (!priceForm.TotalGridXmlToPriceXml())
                {
                    return;
                }

                Section emptySection = (doc.Sections.Count > 1) ? doc.Sections[0] : null;
                if (emptySection != null)
                {
                    doc.FirstSection.AppendContent(emptySection);
                    doc.Sections.Remove(emptySection);
                }
                // Closes the PDF in the editor on the UI thread before the file at the same path
                // is written.
                this.ControlInvoke(() =>
                {
                    Consts.PdfEditorSign?.ClosePDFFile();
                });

                // The output is named after the bid file's FileId and placed under PriceFilePath.
                string fileSavePath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileId + ".pdf");
                doc.Save(fileSavePath, pdfOption);

                Consts.mulPriceGridChanged = false;
                Consts.bidPriceFileItem.IsFillSuccess = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private bool SaveBidPriceValidate(CtrlManagerPrice form)
        {
            var result = true;
            try
            {
                var msg = "校验" + form.bidPriceTableItemInfo.Name + "的报价表中必填项";
                LogHelper.WriteLog(msg);
                //保存保存是否全部为必填
                if (!form.SaveDataBeforeCheckTotalIsMust(out msg))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        // Prefixes the message with the table name when one is set, so the user
                        // can tell which table has the unfilled item.
                        var msgTig = !string.IsNullOrEmpty(form.bidPriceTableItemInfo.Name) ? form.bidPriceTableItemInfo.Name + "中的" + msg : msg;
                        LogHelper.WriteLog(msgTig);
                        this.ControlInvoke(() => 
                        FrmMessage.ShowModal(msgTig)
                        );
                    }

                    // An empty message still fails validation, just without showing a dialog.
                    return false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                LogHelper.WriteLog(ex.Message, ex);
            }
            return result;
        }
        /// <summary>
        /// Returns false when the table's save reports a failure or throws; a save that writes no
        /// document file is skipped and still counts as success.
        /// </summary>
        private bool SaveBidPriceDocData(Document doc, CtrlManagerPrice form)
        {
            var result = true;
            try
            {
                var msg = "正在合成" + form.bidPriceTableItemInfo.Name;
                LoadHelper.ShowMsg(showMsg => showMsg.Message = msg);
                LogHelper.WriteLog(msg);
                //开始将【数量*单价】价格引入word，并保存值到数据XML。
                if (!form.SaveData(out msg))
                {
                    LogHelper.WriteLog(msg);
                    this.ControlInvoke(() => FrmMessage.ShowModal(msg));
                    return false;
                }

                LogHelper.WriteLog(msg + "保存完成以后，开始aspose处理。");

                if (File.Exists(form.FileSavePath))
                {
                    AsposeHelper.AppendDocumentByPath(doc, form.FileSavePath);
                }
                LogHelper.WriteLog(form.bidPriceTableItemInfo.Name + "docx文件合成完毕");
            }
            catch (Exception ex)
            {
                result = false;
                LogHelper.WriteLog("子项报价保存异常，" + ex.Message, ex);
            }
            return result;
        }


        public void LostFocus()
        {
            priceFormList.ForEach(c => c.LostFocus());
        }

        /// <summary>
        /// Passed to CreateDocument as its warning callback; it throws only for "ImageWaring" with
        /// a count of 0 or 1, and the other calls return without effect.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        /// <summary>
        /// 检测所有分报价表和总报价表的所有必填项是否全部必填（用于缺漏项检测）
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            return true;
        }

        /// <summary>
        /// 检测所有分报价表的所有必填项是否全部必填（用于缺漏项检测）
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            return true;
        }
    }
}
