/*
 * Shows the user's recent tender projects in an owner-drawn list and lets them enter, remove or
 * import projects. LoadRecentlyPrjData hands in the shared project list. Clicking a name or the
 * enter flag goes through DoEnterProj. For an imported project that the host reports as present,
 * that raises OnEnterPrjDetail. Otherwise it fetches project, round and pack data on a background
 * thread and raises OnDownPrjInfoComplate on the UI thread. Full deletion runs on its own thread
 * behind a loading panel, and importing unpacks a chosen .ezb file into a new project folder
 * before raising OnProjectImportSucess.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.InquireComparePriceService.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManager.Properties;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;
using WELRITEC.MinTemplateModels.DataItems;
using Application = WELRITEC.BaseLibrary.Application;

namespace WELRITEC.ProjectManager
{
    /// <summary>
    /// A borderless form meant to be hosted inside another window; the host talks to it through the
    /// public delegate fields below and through LoadRecentlyPrjData, which must run before any list
    /// edit, name check or import because those all use _prjDataList.
    /// </summary>
    public class FrmMyRencentlyProject : Form
    {
        #region 变量定义

        #region 私有成员

        /// <summary>
        /// 项目列表信息
        /// </summary>
        private List<TenderProject> _prjDataList;

        /// <summary>
        /// 异步线程
        /// </summary>
        private Thread _asyncGetPrjDataThread;

        #endregion 私有成员

        #region 事件声明
        /// <summary>
        /// Asked by DoEnterProj with the project's TenderIdOrNo and its two Has flags; a true
        /// answer, together with IsImportCreate, opens the project locally instead of downloading
        /// it.
        /// </summary>
        public delegate bool HasPrjNameListenerEvent(string prjCode, bool hasTenderId,bool hasTenderNoNumber);
        public HasPrjNameListenerEvent HasPrjName;

        /// <summary>
        /// Raised on the UI thread once GetPrjData has fetched the packs and any round data,
        /// together with the list row the request came from.
        /// </summary>
        public delegate void DownPrjInfoComplateEvent(TenderProjectPacks tenderProjectPacks, TenderProject listItemtp);
        public DownPrjInfoComplateEvent OnDownPrjInfoComplate;

        /// <summary>
        /// Raised with TenderIdOrNo when a project can be opened from local files without
        /// downloading.
        /// </summary>
        public delegate void EnterPrjDetailEvent(string prjCode);
        public EnterPrjDetailEvent OnEnterPrjDetail;

        /// <summary>
        /// Raised after an import has written its folders and XML and the new row has been added to
        /// the list.
        /// </summary>
        public delegate void ProjectImportSucessEvent(TenderProjectPacks tenderProjectPacks);
        public ProjectImportSucessEvent OnProjectImportSucess;
        #endregion 事件声明

        #endregion 变量定义

        #region 界面控件

        private IContainer components = null;
        private PictureBox picLoading;
        private ObjectListView olvPrjList;
        private PanelEx panelEx2;
        private Label lblPrjCountTitle;
        private OLVColumn colPrjName;
        private OLVColumn colPurType;
        private OLVColumn colCreateTime;
        private HyperlinkStyle hyperlinkStyle1;
        private Label lblPrjCount;
        private OLVColumn colOper;
        private FlagRendererEx olvPrjListOper;
        private ImageList imgListOption;
        private Label lblPrjCountUnit;
        private ContextMenuStrip cmsOfDelete;
        private ToolStripMenuItem mRemoveFromRecently;
        private ToolStripMenuItem mRemovePrjAndDataFromRecently;
        private Button btnImportBiddingFileCreate;
        private OpenFileDialog dlgOfImportCreatePrj;
        private Panel panelLoading;
        private Label lblLoading;

        #endregion 界面控件

        private static System.Threading.Mutex mutex;
        /// <summary>
        /// Last row the mouse hovered over; kept so its bounds can be repainted to drop the hover
        /// look when the mouse moves to another row or leaves the list.
        /// </summary>
        private ObjectListViewEx.OLVListItem preItem = null;
        public FrmMyRencentlyProject()
        {
            InitializeComponent();
            // Registers the two operation flags with their image keys; the keys match the names
            // given to the ImageList images in InitializeComponent.
            olvPrjListOper.Add(OperTypes.EnterPrj, "enter",Consts.Entryprojectstr);
            olvPrjListOper.Add(OperTypes.DelPrj, "del", Consts.deleteStr);
            #region 设置界面元素的事件等相关
            colCreateTime.AspectToStringConverter = DoAspectToStringConverter;
            // Every row returns both flags, so each project shows an enter and a delete icon in
            // the operations column.
            colOper.AspectGetter = x => OperTypes.EnterPrj | OperTypes.DelPrj;
            #endregion 设置界面元素的事件等相关
            // The literal is only the default text; the ref overload receives it and may replace
            // it with the text for the current language.
            var purchaseOrBiddingMethod = "方式";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmProjectDetails", "msg5"), ref purchaseOrBiddingMethod);
            colPurType.Text = Consts.PurchaseOrBiddingName + Consts.GetLangHelperInstance().GetValueByKey("Consts_type", Consts.PurchaseOrBiddingName + purchaseOrBiddingMethod);
            colPurType.Text = Consts.PurchaseOrBiddingName + purchaseOrBiddingMethod;

            // The dialog filter is built from the localized text with the purchase or bidding name
            // in front, replacing the designer's fixed filter.
            var filter = "文件|*.ezb";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProjects", "msg1"), ref filter);
            dlgOfImportCreatePrj.Filter = Consts.PurchaseOrBiddingName+filter;
            // With multi-language support the count unit label is hidden, because
            // RefreshPrjCountLabel shows it only in the fixed-text mode.
            if (Consts.isSupportLanguage)
            {
                Consts.GetLangHelperInstance().GetControls("FrmMyRencentlyProject_panelEx2", panelEx2);

                lblPrjCountUnit.Visible = false;
                colOper.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMyPlatformProject_olvPrjList_olvOprate", colOper.Text);
                colPrjName.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMyPlatformProject_olvPrjList_olvTenderName", colPrjName.Text);
            }
        }


        #region 私有方法

        /// <summary>
        /// 下载项目信息
        /// </summary>
        /// <param name="prjInfo">项目信息对象</param>
        private void DownPrjInfo(TenderProject prjInfo)
        {
            // Only a forwarding call; the actual work runs on a background thread started by
            // AsyncGetPrjData.
            AsyncGetPrjData(prjInfo);
        }
        #region 辅助方法
        /// <summary>
        /// 异步获取项目信息
        /// </summary>
        /// <param name="obj"></param>
        private void GetPrjData(object obj)
        {
            // Runs on the worker thread. SetLookupView only queues the loading image change to the
            // UI thread.
            SetLookupView(false); 
            var prjInfo = (TenderProject) obj;
            try
            {
                string errMsg = null;
                //获取项目及包组信息
                var tenderProjectPacks =
                    FrmMainControl.FrmMainControlManager().GetTenderProjectPacks(prjInfo.TenderNo,
                        prjInfo.TenderNoNumber,
                        "",
                        Consts.MeberShip.LoginAccount.LoginAccount,
                        Consts.MeberShip.LoginAccount.AccessToken,
                        Consts.MeberShip.LoginAccount.LoginAccountPassword,
                        out errMsg);
                // A null result ends the method after showing the service's error text. The
                // finally block still hides the loading image and clears isLoadData.
                if (tenderProjectPacks == null)
                {
                    var msg2 = "获取项目信息失败！";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg2"), ref msg2);
                    FrmMessage.Show(msg2 + "\r\n" + errMsg);
                    LogHelper.WriteLog("获取项目信息失败！\r\n" + errMsg);
                    return;
                }

                //如果存在多轮信息  
                if (tenderProjectPacks.IsMultipleRounds)
                {
                    //获取轮次信息失败！
                    string errorMessage = "";

                    List<ProjectRoundInfo> prjRoundInfList =
                        FrmMainControl.FrmMainControlManager().GetProjectRoundInfoList(tenderProjectPacks.TenderNo,
                            tenderProjectPacks.TenderNoNumber, out errorMessage);
                    if (prjRoundInfList == null)
                    {
                        var msg19 = "获取轮次信息失败！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmProjectDetails_msg19", ref msg19);
                        FrmMessage.Show(msg19 + "\r\n" + errorMessage);
                        LogHelper.WriteLog("获取轮次信息失败！\r\n" + errorMessage);
                        return;
                    }

                    // The first returned round becomes the current one and the rest become
                    // history. With three rounds that means one current and two history entries;
                    // an empty list leaves both properties untouched.
                    if (prjRoundInfList != null && prjRoundInfList.Count > 0)
                    {
                        tenderProjectPacks.CurrentProjectRoundInfo = prjRoundInfList[0];
                        prjRoundInfList.RemoveAt(0);
                        tenderProjectPacks.HistoryProjectRoundInfoList = prjRoundInfList;
                    }
                }

                if (tenderProjectPacks.IsInquireCompareTender)
                {
                    // Round data for inquire-compare projects is fetched only for the types "01"
                    // and "02"; the result travels to the completion handler in the Tag property.
                    if (!string.IsNullOrEmpty(tenderProjectPacks.InquireCompareType) &&
                        (tenderProjectPacks.InquireCompareType == "01" || tenderProjectPacks.InquireCompareType == "02"))
                    {
                        string errorMessage = "";
                        var inquireCompareRoundInfoList =
                            FrmMainControl.FrmMainControlManager()
                                .GetInquireCompareRoundInfoList(Consts.MeberShip.LoginAccount.LoginAccount,
                                    Consts.MeberShip.LoginAccount.LoginAccountPassword,
                                    Consts.MeberShip.LoginAccount.AccessToken,
                                    tenderProjectPacks.TenderNo,
                                    tenderProjectPacks.TenderNoNumber,
                                    out errorMessage);
                        tenderProjectPacks.Tag = inquireCompareRoundInfoList;
                    }
                }


                // The completion event is marshalled to the UI thread. It is queued before the
                // finally block queues the hiding of the loading image, so the handler runs first.
                this.BeginInvoke((MethodInvoker) delegate
                {
                    if (tenderProjectPacks != null)
                        DownPrjInfoComplate(tenderProjectPacks, prjInfo);
                });

            }
            catch (Exception ex)
            {
                // Any exception from the service calls is logged and shown here. In that case no
                // completion event is raised.
                LogHelper.WriteLog("获取项目及包组信息失败，异常：", ex);
                var msg2 = "获取项目信息失败！";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg2"), ref msg2);
                FrmMessage.Show(msg2 + "\r\n" + ex.Message);
            }
            finally
            {
                SetLookupView(true);
                // Clearing the flag here is what re-enables hyperlink clicks once a download
                // started from olvPrjList_HyperlinkClicked has finished.
                isLoadData = false;
            }
        }
        public void AsyncGetPrjData(TenderProject prjInfo)
        {
            // A new thread must be created before every start; calling Start twice on the same
            // Thread object throws.
            SetGetPrjDataThreadMethod();
            _asyncGetPrjDataThread.Start(prjInfo);
        }
        public void SetGetPrjDataThreadMethod()
        {
            // Marked as a background thread so an unfinished download does not keep the process
            // alive after the main window closes.
            _asyncGetPrjDataThread = new Thread(GetPrjData) { IsBackground = true };
        }

        public void SetLookupView(bool enable)
        {
            // Safe to call from any thread. The visibility change is queued to the UI thread and
            // applied asynchronously.
            // A list closed meanwhile has no handle: there is nothing left to show then, and the
            // worker thread must not fail on it.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            try
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    // The picture is shown while enable is false, so SetLookupView(false) means
                    // "busy" and SetLookupView(true) means "done".
                    picLoading.Visible = !enable;
                });
            }
            catch (InvalidOperationException)
            {
                return;
            }
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Raises the completion delegate only when the host has assigned one.
        /// </summary>
        private void DownPrjInfoComplate(TenderProjectPacks tenderProjectPacks, TenderProject listItemtp)
        {
            if (OnDownPrjInfoComplate != null) OnDownPrjInfoComplate(tenderProjectPacks, listItemtp);
        }

        /// <summary>
        /// 转换立项时间
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string DoAspectToStringConverter(object value)
        {
            try
            {
                // A null cell value shows as an empty string. A value that DateTime.Parse accepts
                // is rewritten as year-month-day hour:minute; anything else is logged and shown
                // unchanged by the final return.
                if (value == null)
                    return "";
                var date = DateTime.Parse(value.ToString());
                return date.ToString("yyyy-MM-dd HH:mm");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换失败",ex);
            }
            return value.ToString();
        }

        /// <summary>
        /// 刷新最近项目统计
        /// </summary>
        /// <param name="count">加载的数据条数</param>
        public void RefreshPrjCountLabel(int count)
        {
            // A positive count shows the title and the number, for example 3 sets lblPrjCount to
            // "3". The unit label is visible only in fixed-text mode. Zero or a negative count
            // shows the "no recent projects" title and hides both the number and the unit.
            if (count > 0)
            {
                if (Consts.isSupportLanguage)
                {
                    lblPrjCountTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMyRencentlyProject_panelEx2_lblPrjCountTitle", "近期操作的项目");
                    lblPrjCountUnit.Visible = false;
                } else
                {
                    lblPrjCountTitle.Text = "近期操作的项目";
                    lblPrjCountUnit.Visible = true;
                }
                lblPrjCount.Text = count.ToString();
                lblPrjCount.Visible = true;
            }
            else
            {
                if (Consts.isSupportLanguage)
                {
                    lblPrjCountTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMyRencentlyProject_lblPrjCountTitle", "没有近期操作的项目");
                }
                else {
                    lblPrjCountTitle.Text = "没有近期操作的项目";
                }
                lblPrjCount.Visible = false;
                lblPrjCountUnit.Visible = false;
            }
        }



        //删除项目数据（异步操作）
        private void DeletePrjData(object _prjInfo)
        {
            try
            {
                // Runs on the thread started by DeleteLocalPrjData. The row has already been
                // removed from _prjDataList, so the count refreshed below already leaves it out.
                var prjInfo = _prjInfo as TenderProject;
                var isOk = FrmMainControl.FrmMainControlManager().DeleteLocalProject(prjInfo);
                if (isOk)
                {
                    // Invoke is synchronous: the worker waits until the UI thread has updated the
                    // label before moving on to the finally block.
                    this.Invoke((MethodInvoker)delegate
                    {
                        var count = _prjDataList.Count;
                        RefreshPrjCountLabel(count);
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                var msg3 = "删除失败！";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg3"), ref msg3);
                // The failure message is shown through the UI thread because this method runs off
                // it.
                this.Invoke((MethodInvoker)delegate
                {
                    FrmMessage.Show(msg3 + ex.Message);
                });
            }
            finally
            {
                // The loading panel shown by DeleteLocalPrjData is hidden whether the deletion
                // succeeded, reported false or threw.
                this.Invoke(new MethodInvoker(() =>
                {
                    panelLoading.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Compares case-insensitively under the current culture, so "Bridge" and "bridge" count as
        /// the same name; rows whose TenderName is null are skipped. Used by the import to reject
        /// duplicate names.
        /// </summary>
        private bool PrjNameIsExists(string name)
        {
            foreach (var tenderProject in _prjDataList)
            {
                if (tenderProject.TenderName != null
                    && tenderProject.TenderName.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }
        #endregion 辅助方法

        #endregion 私有方法

        #region 公共方法

        /// <summary>
        /// Rebinds the whole list and refreshes the count. The import calls it again with the same
        /// list after adding a row so that the view and the count catch up.
        /// </summary>
        public void LoadRecentlyPrjData(List<TenderProject> prjDataList)
        {
            _prjDataList = prjDataList;
            olvPrjList.SetObjects(prjDataList);
            RefreshPrjCountLabel(_prjDataList.Count);
        }




        #endregion 公共方法

        private void olvPrjListOper_OnFlagRendering(object RowObject, object column, Graphics g, Rectangle r, ref bool handled)
        {
            // MousePosition is in screen coordinates; converting it to the list's client
            // coordinates gives the point passed to OlvHitTest.
            var pos = olvPrjList.PointToClient(MousePosition);
            // The hit test tells which flag, if any, is under the mouse. The flag's OperTypes
            // value comes back in UserData.
            var res = olvPrjList.OlvHitTest(pos.X, pos.Y);
            // Over a row but not over one of its flags there is no flag to draw.
            if (res.Item == null || !(res.UserData is OperTypes)) return;
            var hasImage = false;
            Image img = null;
            // Only the flag whose rectangle holds the cursor gets the hover image, drawn over the
            // cell area r; the other flag keeps its normal image.
            if (r.Contains(pos))
            {
                switch ((OperTypes)res.UserData)
                {
                    case OperTypes.DelPrj:
                        hasImage = true;
                        img = Resources.deleteprj;
                        break;
                    case OperTypes.EnterPrj:
                        hasImage = true;
                        img = Resources.into;
                        break;
                }
                if(hasImage)
                {
                    g.DrawImage(img,r.X,r.Y,r.Width,r.Height);
                }
            }
        }

        private void olvPrjList_MouseLeave(object sender, EventArgs e)
        {
            //离开后刷新最近一次的高亮行
            if (preItem != null)
            {
                // Invalidating the row's bounds makes the list repaint it without the hover
                // highlight.
                olvPrjList.Invalidate(preItem.Bounds);
                preItem = null;
            }
        }

        private void olvPrjList_MouseMove(object sender, MouseEventArgs e)
        {
            // The row under the cursor is tracked so that only two rows repaint when the hover
            // moves: the row being left and the row being entered.
            var info = olvPrjList.OlvHitTest(e.X, e.Y);
            if (info.Item != null)
            {
                if (info.Item != preItem)//当前行与上一次悬浮行不同
                {
                    if (preItem != null)//如果记录有上次悬浮项目，则将上一次悬浮项目取消悬浮状态
                        olvPrjList.Invalidate(preItem.Bounds);
                    olvPrjList.Invalidate(info.Item.Bounds);//将当前行设为悬浮状态
                    preItem = info.Item;
                }
            }
            else
            {
                // With the cursor over empty space, the last hovered row is repainted and the
                // record cleared, as when the mouse leaves the list.
                if (preItem != null)
                {
                    olvPrjList.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }

        private void olvPrjList_CellOver(object sender, CellOverEventArgs e)
        {
            // Only the operations column changes the cursor; UserData is non-null only when the
            // cursor is over one of the flags.
            if (e.ColumnIndex == colOper.Index && e.Item != null)
            {
                if (e.Item.RowObject == null) return;
                var prj = (TenderProject)e.Item.RowObject;
                var res = e.HitTest;
                if (res.UserData != null)
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Default;
                    // Moving off the flags within the operations column closes the delete menu if
                    // it is still open.
                    if (cmsOfDelete.Visible)
                        cmsOfDelete.Close();
                }
            }
        }

        private void olvPrjList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null ||
             e.Item.RowObject == null) return;
            var prj = (TenderProject)e.Item.RowObject;

            // A click on the row but outside both flags has no UserData and does nothing.
            if (e.HitTest.UserData != null)
            {
                switch ((OperTypes)e.HitTest.UserData)
                {
                    case OperTypes.EnterPrj://进入项目
                       
                        DoEnterProj(prj);
                        break;
                    case OperTypes.DelPrj://从列表移除
                      
                        // An empty flag rectangle means there is no position for the menu, so the
                        // click is ignored.
                        if (e.HitTest.Rectangle != Rectangle.Empty)
                        {
                            // Imported projects exist only as local data, so "remove from list
                            // only" is hidden for them and the click goes straight to full
                            // deletion.
                            mRemoveFromRecently.Visible = !((TenderProject)e.Item.RowObject).IsImportCreate;
                            if (((TenderProject)e.Item.RowObject).IsImportCreate)
                            {
                                var prjInfo = (TenderProject)e.Item.RowObject;
                                DeleteLocalPrjData(prjInfo, false);
                            }
                            else
                            {
                                // The menu opens at the bottom-left corner of the delete flag,
                                // converted from list client coordinates to screen coordinates.
                                var point = new Point(e.HitTest.Rectangle.Left, e.HitTest.Rectangle.Bottom);
                                point = olvPrjList.PointToScreen(point); 
                                cmsOfDelete.Show(point);
                                // The row travels to the menu item handlers through Tag. Show does
                                // not block, so Tag is set before any item can be clicked.
                                cmsOfDelete.Tag = e.Item.RowObject;
                            }
                        }
                        break;
                }
            }

        }

        private void DeleteLocalPrjData(TenderProject prjInfo,bool isOnlyDelList)
        {
            // Deletion is refused while any process named WELRITEC.DeliveryBidFile is running. The
            // user only gets a warning, and nothing is removed.
            var process = System.Diagnostics.Process.GetProcessesByName("WELRITEC.DeliveryBidFile");
            if (process.Length > 0)
            {
                var msg4 = string.Format("投标工具已打开，请先退出投标工具后，再删除项目！");
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg4"), ref msg4);
                var title = "提示";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg5"), ref title);
                var res = MessageBox.Show(msg4, title,MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
           
            // List-only removal happens synchronously on the UI thread after confirmation and
            // leaves the project's local files alone.
            if (isOnlyDelList)
            {
                var msg6 = "确认要从列表中删除'";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg6"), ref msg6);

                var msg7 = "'项目吗?";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg7"), ref msg7);
                if (
                  FrmMessage.Show(msg6 + prjInfo.TenderName + msg7, FrmMessageType.EnquiryMessage) == DialogResult.Yes)
                {
                    olvPrjList.RemoveObject(prjInfo);
                    _prjDataList.Remove(prjInfo);
                }
            }
            else
            {
                var msg8 = "确认要删除'";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg8"), ref msg8);
                var msg9 = "'项目及其所有本地数据吗?";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg9"), ref msg9);
                if (
                FrmMessage.Show(msg8 + prjInfo.TenderName + msg9, FrmMessageType.EnquiryMessage) == DialogResult.Yes)
                {
                    // The row is removed from the shared list before the thread starts, so the
                    // count DeletePrjData refreshes already excludes it.
                    _prjDataList.Remove(prjInfo);
                    panelLoading.Visible = true;
                    // This thread is not marked as a background thread, so it keeps the process
                    // running until the local deletion finishes.
                    var t = new Thread(DeletePrjData);
                    t.Start(prjInfo);

                    // The row leaves the view straight after the thread starts; the loading panel
                    // stays up until DeletePrjData hides it.
                    olvPrjList.RemoveObject(prjInfo);
                }
            }
        }
        /// <summary>
        /// 进入项目（根据本地文件）
        /// </summary>
        /// <param name="prjInfo">项目数据</param>
        public void DoEnterProj(TenderProject prjInfo)
        {
            //判断本地有文件
            if(HasPrjName != null && HasPrjName(prjInfo.TenderIdOrNo, prjInfo.HasTenderId,prjInfo.HasTenderNoNumber)&&prjInfo.IsImportCreate)
            {
                if(OnEnterPrjDetail!= null)
                {
                    OnEnterPrjDetail(prjInfo.TenderIdOrNo);
                }
            } else
            {
                DownPrjInfo(prjInfo);
            }
        }
        /// <summary>
        /// Set by the hyperlink handler and cleared either there or by GetPrjData's finally block;
        /// while true, further hyperlink clicks are ignored.
        /// </summary>
        private bool isLoadData=false;
        /// <summary>
        /// 点击详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPrjList_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            // Clicks are ignored while isLoadData is set. If DoEnterProj started a download, the
            // flag stays set until GetPrjData clears it; otherwise the finally block clears it.
            if(!isLoadData)//正在下载文件时，点击无效
            {
                isLoadData = true;
                try
                {
                    var prj = (TenderProject)e.Item.RowObject;

                    DoEnterProj(prj);
                    // Marking the event handled keeps the list from doing its own hyperlink
                    // handling for this click.
                    e.Handled = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.ToString());
                }
                finally
                {
                    if (_asyncGetPrjDataThread == null || !_asyncGetPrjDataThread.IsAlive)
                        isLoadData = false;
                }
            }
        }

        private void mRemoveFromRecently_Click(object sender, EventArgs e)
        {
            // Tag is null until a delete flag has opened the menu from olvPrjList_CellClick.
            if (cmsOfDelete.Tag == null)
                return;
            var prjInfo = (TenderProject)cmsOfDelete.Tag;
            DeleteLocalPrjData(prjInfo, true);
        }

        private void mRemovePrjAndDataFromRecently_Click(object sender, EventArgs e)
        {
            try
            {
                // This path checks for a second tool, WELRITEC.BidFileMaker; DeleteLocalPrjData
                // then also checks WELRITEC.DeliveryBidFile.
                var process = System.Diagnostics.Process.GetProcessesByName("WELRITEC.BidFileMaker");
                if (process.Length > 0)
                {
                    var msg10 = "请先关闭投标文件制作工具，再移除！";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg10"), ref msg10);
                    var title = "提示";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg5"), ref title);
                    MessageBox.Show(msg10, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
            if (cmsOfDelete.Tag == null)
                return;
            var prjInfo = (TenderProject)cmsOfDelete.Tag;
            DeleteLocalPrjData(prjInfo, false);
        }

        private void btnImportBiddingFileCreate_Click(object sender, EventArgs e)
        {
            ((Button)sender).Parent.Focus();
            ImportBiddingFileCreate();
        }
      
        private void ImportBiddingFileCreate()
        {
            if (dlgOfImportCreatePrj.ShowDialog() == DialogResult.OK)
            {
                var destBaseFilePath = Application.GetApplicationProjectDataPath();
                // The "N" format gives 32 hex digits without hyphens. The same value becomes the
                // project's TenderNoNumber, StageId and PreStageId, and the name of its folder
                // under the project data path.
                var fileName = Guid.NewGuid().ToString("N");
                var destFilePath = Path.Combine(destBaseFilePath, fileName);
                try
                {
                    Directory.CreateDirectory(destFilePath);

                    var startArgsFile = Path.Combine(destFilePath, "StartArgs.xml");
                    var ezbFile = Path.Combine(destFilePath, "biddingFile.ezb");
                    var docPropsFile = Path.Combine(destFilePath, "DocProps.xml");
                    var dataItemsFile = Path.Combine(destFilePath, "DataItems.xml");
                    var packInfoListSaveFileName = Path.Combine(destFilePath, "PackInfoList.xml");

                    // The chosen file is first unpacked into a scratch copy of the project folder,
                    // only to read DocProps.xml, DataItems.xml and the optional PackInfoList.xml.
                    File.Copy(dlgOfImportCreatePrj.FileName, ezbFile);
                    var unZip = new UnZipFile();
                    unZip.UnZip(new string[] { ezbFile, destFilePath + "\\" });

                    var docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFile);

                    var dataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(dataItemsFile, "dataItemList");
                    List<PackInfo> packInfoList = null;
                    // PackInfoList.xml is optional; without it packInfoList stays null and IsPack
                    // becomes "00".
                    if (File.Exists(packInfoListSaveFileName))
                        packInfoList = XmlSerializerHelper.DeserializerFromFile<List<PackInfo>>(packInfoListSaveFileName, "packInfoList");

                    var tenderProject = new TenderProject();
                    tenderProject.TenderNoNumber = fileName;

                    // A missing tenderName item aborts the import and deletes the scratch folder;
                    // so does a name that already exists in the recent list.
                    var dataItem = dataItemList.GetDataItemByID("tenderName");
                    if (dataItem == null)
                    {
                        var msg11 = "导入失败（没有找到项目名称）!";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg11"), ref msg11);
                        FrmMessage.Show(msg11);
                        Directory.Delete(destFilePath, true);
                        return;
                    }
                    if (PrjNameIsExists(dataItem.DataItemValue))
                    {
                        var msg12 = "存在相同名称的名称";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg12"), ref msg12);
                        FrmMessage.Show(string.Format(msg12+@"""{0}""!", dataItem.DataItemValue));
                        Directory.Delete(destFilePath, true);
                        return;
                    }
                    tenderProject.TenderName = dataItem.DataItemValue;

                    dataItem = dataItemList.GetDataItemByID("tenderNo");
                    if (dataItem == null)
                    {
                        var msg13 = "导入失败（没有找到项目编号）!";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg13"), ref msg13);
                        FrmMessage.Show(msg13);
                        Directory.Delete(destFilePath, true);
                        return;
                    }
                    tenderProject.TenderNo = dataItem.DataItemValue;

                    // Unlike name and number, the tender method is optional and stays unset when
                    // the item is missing.
                    dataItem = dataItemList.GetDataItemByID("tenderMethod");
                    if (dataItem != null)
                        tenderProject.TenderMethod = dataItem.DataItemValue;

                    // Imported projects get CreateMethod "02" and the current local time, as text,
                    // as their creation time.
                    tenderProject.CreateMethod = "02";
                    tenderProject.CreateTime = DateTime.Now.ToString();

                    if(string.IsNullOrEmpty(docProps.StageType))
                    {
                        docProps.StageType = "01";//默认资格审查
                    }
                    tenderProject.QualificationMethod = docProps.StageType;
                    tenderProject.StageId = fileName;
                    tenderProject.PreStageId = fileName;
                    // "01" when the pack list has at least one entry. Otherwise, including when it
                    // is null, it is "00".
                    tenderProject.IsPack = packInfoList?.Count > 0 ? "01" : "00";
                    // The scratch extraction is removed completely once the needed values are
                    // read; the final layout is rebuilt under the same folder name below.
                    Directory.Delete(destFilePath, true);

                    var tenderPackPrj = new TenderProjectPacks();
                    tenderPackPrj.TenderNoNumber = tenderProject.TenderNoNumber;
                    tenderPackPrj.TenderName = tenderProject.TenderName;
                    tenderPackPrj.TenderNo = tenderProject.TenderNo;
                    tenderPackPrj.TenderMethod = tenderProject.TenderMethod;
                    tenderPackPrj.CreateMethod = tenderProject.CreateMethod;
                    tenderPackPrj.CreateTime = tenderProject.CreateTime;

                    tenderPackPrj.QualificationMethod = tenderProject.QualificationMethod;
                    tenderPackPrj.StageId = tenderProject.StageId;
                    tenderPackPrj.PreStageId = tenderProject.PreStageId;
                    tenderPackPrj.IsPack = tenderProject.IsPack;

                    if (tenderPackPrj.HasPack)
                    {
                        tenderPackPrj.PackInfoList.AddRange(packInfoList);
                    }

                    var xmlFilePath = destFilePath;
                    // The layout is <guid>/<QualificationMethod>/<PackCode>/<StageId> for each
                    // pack, or <guid>/<QualificationMethod>/<StageId> without packs. With the
                    // default stage type "01" and no packs, the files land in <guid>/01/<guid>.
                    destFilePath = Path.Combine(destFilePath, tenderPackPrj.QualificationMethod);
                    if (tenderPackPrj.HasPack)
                    {
                        foreach (var packInfo in tenderPackPrj.PackInfoList)
                        {
                            // Each pack copies the project's identifiers so that it points at the
                            // same GUID-based project and stage.
                            packInfo.TenderNoNumber = tenderProject.TenderNoNumber;
                            packInfo.TenderName = tenderProject.TenderName;
                            packInfo.TenderNo = tenderProject.TenderNo;
                            packInfo.TenderMethod = tenderProject.TenderMethod;
                            packInfo.CreateTime = tenderProject.CreateTime;
                            packInfo.StageId = tenderProject.StageId;
                            packInfo.PreStageId = tenderProject.PreStageId;
                            // Each pack folder receives its own fresh copy of the selected file,
                            // unpacked in place.
                            var destPackFilePath = Path.Combine(destFilePath, packInfo.PackCodeWithOutSpecialCharacters);
                            destPackFilePath = Path.Combine(destPackFilePath, packInfo.StageId);
                            Directory.CreateDirectory(destPackFilePath);
                            ezbFile = Path.Combine(destPackFilePath, "biddingFile.ezb");
                            File.Copy(dlgOfImportCreatePrj.FileName, ezbFile);
                            unZip.UnZip(new string[] { ezbFile, destPackFilePath + "\\" });
                        }
                    }
                    else
                    {
                        var destPackFilePath = Path.Combine(destFilePath, tenderPackPrj.StageId);
                        Directory.CreateDirectory(destPackFilePath);
                        ezbFile = Path.Combine(destPackFilePath, "biddingFile.ezb");
                        File.Copy(dlgOfImportCreatePrj.FileName, ezbFile);
                        unZip.UnZip(new string[] { ezbFile, destPackFilePath + "\\" });
                    }

                    // The project description is written beside the stage folders as
                    // <guid>/<guid>.xml, using the top-level folder saved before destFilePath was
                    // reassigned.
                    XmlSerializerHelper.SerializerToFile<TenderProjectPacks>(tenderPackPrj, Path.Combine(xmlFilePath, tenderPackPrj.TenderNoNumber + ".xml"));

                    _prjDataList.Add(tenderProject);
                    LoadRecentlyPrjData(_prjDataList);
                    if (OnProjectImportSucess != null)
                        OnProjectImportSucess(tenderPackPrj);
                }
                catch (Exception exp)
                {
                    var msg14 = "导入失败!";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmMyRencentlyProject", "msg14"), ref msg14);
                    FrmMessage.Show(msg14 + "\r\n" + exp.Message);
                    // The path is rebuilt from the base path and GUID because destFilePath may
                    // already point into a subfolder; deleting this folder removes everything the
                    // import created.
                    var projectFilePath = Path.Combine(destBaseFilePath, fileName);
                    if (Directory.Exists(projectFilePath))
                        Directory.Delete(projectFilePath, true);
                    LogHelper.WriteLog(exp.Message,exp);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the image list and the delete
        /// menu, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list fills the form under a top panel that holds the count labels
        /// and the import button. The creation time column has a width of 0, with minimum and
        /// maximum widths also 0. The loading picture and the deletion panel start hidden and are
        /// shown by SetLookupView and DeleteLocalPrjData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyRencentlyProject));
            ObjectListViewEx.CellStyle cellStyleNormal = new ObjectListViewEx.CellStyle();
            ObjectListViewEx.CellStyle cellStyleOver = new ObjectListViewEx.CellStyle();
            ObjectListViewEx.CellStyle cellStyleVisited = new ObjectListViewEx.CellStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.olvPrjList = new ObjectListViewEx.ObjectListView();
            this.colPrjName = new ObjectListViewEx.OLVColumn();
            this.colPurType = new ObjectListViewEx.OLVColumn();
            this.colCreateTime = new ObjectListViewEx.OLVColumn();
            this.colOper = new ObjectListViewEx.OLVColumn();
            this.olvPrjListOper = new ObjectListViewEx.FlagRendererEx();
            this.hyperlinkStyle1 = new ObjectListViewEx.HyperlinkStyle();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnImportBiddingFileCreate = new System.Windows.Forms.Button();
            this.lblPrjCountUnit = new System.Windows.Forms.Label();
            this.lblPrjCount = new System.Windows.Forms.Label();
            this.lblPrjCountTitle = new System.Windows.Forms.Label();
            this.cmsOfDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mRemoveFromRecently = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemovePrjAndDataFromRecently = new System.Windows.Forms.ToolStripMenuItem();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.dlgOfImportCreatePrj = new System.Windows.Forms.OpenFileDialog();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.cmsOfDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "del");
            this.imgListOption.Images.SetKeyName(1, "view");
            this.imgListOption.Images.SetKeyName(2, "enter");
            // 
            // olvPrjList
            // 
            this.olvPrjList.AllowSelectNullItem = false;
            this.olvPrjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPrjList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPrjName,
            this.colPurType,
            this.colCreateTime,
            this.colOper});
            this.olvPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPrjList.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.GridLineStyle.HasLeftLine = false;
            this.olvPrjList.GridLineStyle.HasRightLine = false;
            this.olvPrjList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPrjList.HeaderUsesThemes = false;
            this.olvPrjList.HighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.HighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.HyperlinkStyle = this.hyperlinkStyle1;
            this.olvPrjList.Location = new System.Drawing.Point(0, 45);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.OwnerDraw = true;
            this.olvPrjList.OwnerDrawnHeader = true;
            this.olvPrjList.RowHeight = 50;
            this.olvPrjList.ShowGroups = false;
            this.olvPrjList.ShowSortIndicators = false;
            this.olvPrjList.Size = new System.Drawing.Size(735, 364);
            this.olvPrjList.TabIndex = 81;
            this.olvPrjList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.UseCompatibleStateImageBehavior = false;
            this.olvPrjList.UseHyperlinks = true;
            this.olvPrjList.View = System.Windows.Forms.View.Details;
            this.olvPrjList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPrjList_CellClick);
            this.olvPrjList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPrjList_CellOver);
            this.olvPrjList.HyperlinkClicked += new System.EventHandler<ObjectListViewEx.HyperlinkClickedEventArgs>(this.olvPrjList_HyperlinkClicked);
            this.olvPrjList.MouseLeave += new System.EventHandler(this.olvPrjList_MouseLeave);
            this.olvPrjList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.olvPrjList_MouseMove);
            // 
            // colPrjName
            // 
            this.colPrjName.AspectName = "TenderNameAndNoStr";
            this.colPrjName.CellPadding = null;
            this.colPrjName.FillsFreeSpace = true;
            this.colPrjName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPrjName.Hyperlink = true;
            this.colPrjName.Text = "项目名称";
            this.colPrjName.Width = 130;
            // 
            // colPurType
            // 
            this.colPurType.AspectName = "TenderMethodStr";
            this.colPurType.CellPadding = null;
            this.colPurType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurType.Text = "招标方式";
            this.colPurType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurType.Width = 120;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AspectName = "CreateTime2";
            this.colCreateTime.AspectToStringFormat = "yyyy-MM-dd HH:mm";
            this.colCreateTime.CellPadding = null;
            this.colCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.MaximumWidth = 0;
            this.colCreateTime.MinimumWidth = 0;
            this.colCreateTime.Text = "立项时间";
            this.colCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Width = 0;
            // 
            // colOper
            // 
            this.colOper.CellPadding = null;
            this.colOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Renderer = this.olvPrjListOper;
            this.colOper.Text = "操作";
            this.colOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Width = 150;
            // 
            // olvPrjListOper
            // 
            this.olvPrjListOper.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.olvPrjListOper.ImageList = this.imgListOption;
            this.olvPrjListOper.Offset = new System.Drawing.Size(3, 0);
            this.olvPrjListOper.OnFlagRendering += new ObjectListViewEx.FlagRendererEx.FlagRendering(this.olvPrjListOper_OnFlagRendering);
            // 
            // hyperlinkStyle1
            // 
            cellStyleNormal.Font = null;
            cellStyleNormal.ForeColor = System.Drawing.Color.RoyalBlue;
            this.hyperlinkStyle1.Normal = cellStyleNormal;
            cellStyleOver.Font = null;
            cellStyleOver.FontStyle = System.Drawing.FontStyle.Bold;
            cellStyleOver.ForeColor = System.Drawing.Color.RoyalBlue;
            this.hyperlinkStyle1.Over = cellStyleOver;
            this.hyperlinkStyle1.OverCursor = System.Windows.Forms.Cursors.Hand;
            cellStyleVisited.Font = null;
            cellStyleVisited.ForeColor = System.Drawing.Color.RoyalBlue;
            this.hyperlinkStyle1.Visited = cellStyleVisited;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowBottomLine = false;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderRenderStyle;
            this.panelEx2.Controls.Add(this.btnImportBiddingFileCreate);
            this.panelEx2.Controls.Add(this.lblPrjCountUnit);
            this.panelEx2.Controls.Add(this.lblPrjCount);
            this.panelEx2.Controls.Add(this.lblPrjCountTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(735, 45);
            this.panelEx2.TabIndex = 79;
            // 
            // btnImportBiddingFileCreate
            // 
            this.btnImportBiddingFileCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportBiddingFileCreate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportBiddingFileCreate.FlatAppearance.BorderSize = 0;
            this.btnImportBiddingFileCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportBiddingFileCreate.Image = Resources.Import;
            this.btnImportBiddingFileCreate.Location = new System.Drawing.Point(635, 0);
            this.btnImportBiddingFileCreate.Name = "btnImportBiddingFileCreate";
            this.btnImportBiddingFileCreate.Size = new System.Drawing.Size(100, 45);
            this.btnImportBiddingFileCreate.TabIndex = 4;
            this.btnImportBiddingFileCreate.Text = "导入新建";
            this.btnImportBiddingFileCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportBiddingFileCreate.UseVisualStyleBackColor = true;
            this.btnImportBiddingFileCreate.Click += new System.EventHandler(this.btnImportBiddingFileCreate_Click);
            // 
            // lblPrjCountUnit
            // 
            this.lblPrjCountUnit.AutoSize = true;
            this.lblPrjCountUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrjCountUnit.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrjCountUnit.Location = new System.Drawing.Point(192, 0);
            this.lblPrjCountUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrjCountUnit.Name = "lblPrjCountUnit";
            this.lblPrjCountUnit.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblPrjCountUnit.Size = new System.Drawing.Size(23, 32);
            this.lblPrjCountUnit.TabIndex = 3;
            this.lblPrjCountUnit.Text = "个";
            // 
            // lblPrjCount
            // 
            this.lblPrjCount.AutoSize = true;
            this.lblPrjCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPrjCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrjCount.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrjCount.ForeColor = System.Drawing.Color.Orange;
            this.lblPrjCount.Location = new System.Drawing.Point(99, 0);
            this.lblPrjCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrjCount.Name = "lblPrjCount";
            this.lblPrjCount.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblPrjCount.Size = new System.Drawing.Size(93, 32);
            this.lblPrjCount.TabIndex = 2;
            this.lblPrjCount.Text = "本地项目数量";
            this.lblPrjCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrjCountTitle
            // 
            this.lblPrjCountTitle.AutoSize = true;
            this.lblPrjCountTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrjCountTitle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrjCountTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPrjCountTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrjCountTitle.Name = "lblPrjCountTitle";
            this.lblPrjCountTitle.Padding = new System.Windows.Forms.Padding(6, 12, 0, 0);
            this.lblPrjCountTitle.Size = new System.Drawing.Size(99, 32);
            this.lblPrjCountTitle.TabIndex = 1;
            this.lblPrjCountTitle.Text = "最近项目数量";
            // 
            // cmsOfDelete
            // 
            this.cmsOfDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOfDelete.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsOfDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRemoveFromRecently,
            this.mRemovePrjAndDataFromRecently});
            this.cmsOfDelete.Name = "contextMenuStrip1";
            this.cmsOfDelete.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsOfDelete.Size = new System.Drawing.Size(221, 48);
            // 
            // mRemoveFromRecently
            // 
            this.mRemoveFromRecently.Name = "mRemoveFromRecently";
            this.mRemoveFromRecently.Size = new System.Drawing.Size(220, 22);
            this.mRemoveFromRecently.Text = "从列表移除";
            this.mRemoveFromRecently.Click += new System.EventHandler(this.mRemoveFromRecently_Click);
            // 
            // mRemovePrjAndDataFromRecently
            // 
            this.mRemovePrjAndDataFromRecently.Name = "mRemovePrjAndDataFromRecently";
            this.mRemovePrjAndDataFromRecently.Size = new System.Drawing.Size(220, 22);
            this.mRemovePrjAndDataFromRecently.Text = "从列表移除并删除本地数据";
            this.mRemovePrjAndDataFromRecently.Click += new System.EventHandler(this.mRemovePrjAndDataFromRecently_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(386, 225);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 80;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // dlgOfImportCreatePrj
            // 
            this.dlgOfImportCreatePrj.Filter = "招标文件|*.ezb";
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(170, 150);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 91;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(94, 47);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(210, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在删除本项目数据，请稍等...";
            // 
            // FrmMyRencentlyProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 409);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.olvPrjList);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMyRencentlyProject";
            this.Text = "FrmMyRecentlyProject";
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.cmsOfDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
