/*
 * Shows one page at a time of extract-apply projects in a list with a print link per row, plus
 * counts of applications, successful extractions and short extractions. Each load runs GetDataList
 * on a new background thread: it reads the filter and page values on the UI thread, calls the
 * service, then marshals the list, counters and pager total back through Invoke. The shared
 * loadVersion counter makes sure only the newest load updates the screen. Load must run GridClmSet
 * before the first data load, and clicks in the operation column raise btnPrintDelegateEvent and
 * EventNav so the host can open another view.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExpertLib.Properties;
using WELRITEC.ExpertLibraryService.Model;
using ObjectListViewEx;

#endregion

namespace ExpertLib.Views.ExtractInfo
{
    public partial class CtrlExtractPrint : UserControl
    {
        /// <summary>
        /// Passed as the type argument to getProjectInfoListByType on every load.
        /// </summary>
        public string SelectType = "02";

        /// <summary>
        /// Empty strings send no date range to the service; GetDataList fills both only after a
        /// query click.
        /// </summary>
        public string SelectStartTime = "";
        public string SelectEndTime = "";
        /// <summary>
        /// Set by btnSelect_Click and never cleared afterwards, so page turns after the first query
        /// also send the date range.
        /// </summary>
        bool isquery = false;
        /// <summary>
        /// Incremented once per load; a load's UI callbacks apply results only if their captured
        /// number is still the current value.
        /// </summary>
        int loadVersion = 0;

        public event btnPrintDelegate btnPrintDelegateEvent;
        /// <summary>
        /// 跳转页面的事件
        /// </summary>
        public event NavOperate EventNav;
        public CtrlExtractPrint()
        {
            InitializeComponent();
            isquery = false;
        }

        public void LoadData()
        {
            // Restores the page saved in FrmMain.PrintPageNo by the last successful load, so
            // coming back to this view reopens the same page.
            ctrlPage1.CurrentPageNumber = FrmMain.PrintPageNo;
            System.Threading.Thread td = new System.Threading.Thread(GetDataList);
            td.Start();
        }
        #region 窗体加载事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlExtractPrint_Load(object sender, EventArgs e)
        {
            // Column converters and the operation renderer must exist before the first SetObjects,
            // or rows would show raw codes.
            GridClmSet();
            // Each page turn reloads using the pager's new CurrentPageNumber.
            ctrlPage1.EventTurnPage += EventLoadData;
            LoadData();

        }
        #endregion 窗体加载事件

        /// <summary>
        /// Builds 103 sample rows and returns one page of them. For example, with pageSize 10 and
        /// pageNo 11, 103 - 100 = 3 is not above 10, so the else branch returns GetRange(100, 3).
        /// </summary>
        public List<ApplySituationProjectInfo> GetList(string type, string queryConditions, string queryStartTime, string queryEndTime, string pageNo, string pageSize, ref string totalNum, ref string extractApplyNum, ref string unSubmiteNum, ref string waitAuditNum, ref string passAuditNum, ref string overAuditNum, ref string waitExtractNum, ref string noticingExtractNum, ref string sucessExtractNum, ref string lackExtractNum, ref string Info)
        {
            extractApplyNum = "1";
            unSubmiteNum = "2";
            waitAuditNum = "3";
            passAuditNum = "4";
            overAuditNum = "5";
            waitExtractNum = "6";
            noticingExtractNum = "7";
            sucessExtractNum = "8";
            lackExtractNum = "9";
            totalNum = "103";
            List<ApplySituationProjectInfo> applySituationProjectInfolist = new List<ApplySituationProjectInfo>();

            for (int i = 0; i < 103; i++)
            {
                ApplySituationProjectInfo ap = new ApplySituationProjectInfo();
                ap.NoticeName = "办公用品采购";
                ap.TenderProjectName = "办公用品采购项目";
                ap.TenderProjectCode = "ZBXM-3210-AHSGD";
                ap.ApplyId = (i + 1).ToString();
                ap.ApplyNum = i.ToString();
                ap.ApplyTime = DateTime.Now.AddDays(i).ToString();
                ap.ExtractApplyCode = "00" + i.ToString();
                ap.EvaluationBidTime = DateTime.Now.AddDays(i + 1).ToString();
                ap.ExtractNum = i.ToString();
                // Cycles the status codes 00 to 03 through the rows, so every status appears.
                if (i % 4 == 0)
                {
                    ap.PrintingStatues = "00";
                }
                else if (i % 4 == 1)
                {
                    ap.PrintingStatues = "01";
                }
                else if (i % 4 == 2)
                {
                    ap.PrintingStatues = "02";
                }
                else if (i % 4 == 3)
                {
                    ap.PrintingStatues = "03";
                }
                applySituationProjectInfolist.Add(ap);
            }
            // The first branch takes a full page when more than a page remains; page 1 also always
            // takes a full page.
            if ((Convert.ToInt32(totalNum) - (int.Parse(pageNo) - 1) * int.Parse(pageSize)) > int.Parse(pageSize) || int.Parse(pageNo) == 1)
            {
                return applySituationProjectInfolist.GetRange((int.Parse(pageNo) - 1) * int.Parse(pageSize), int.Parse(pageSize));
            }
            else
            {
                return applySituationProjectInfolist.GetRange((int.Parse(pageNo) - 1) * int.Parse(pageSize), Convert.ToInt32(totalNum) - (int.Parse(pageNo) - 1) * int.Parse(pageSize));
            }
        }

        /// <summary>
        /// Applies the shared header style to every column, maps status codes to display text and
        /// sets up the print link in the operation column.
        /// </summary>
        public void GridClmSet()
        {
            //设置表头格式
            foreach (OLVColumn col in objectListViewF.Columns)
            {
                col.HeaderFormatStyle = headerFormatStyle1;
                col.HeaderTextAlign = HorizontalAlignment.Center;
            }
            //设置状态列
            clmPrintingStatues.AspectToStringConverter = delegate (object cellValue)
            {
                if (cellValue.ToString() == "00")
                {
                    return "待抽取";
                }
                else if (cellValue.ToString() == "01")
                {
                    return "抽取通知中";
                }
                else if (cellValue.ToString() == "02")
                {
                    return "抽取成功";
                }
                else if (cellValue.ToString() == "03")
                {
                    return "已抽取但数量不够";
                }
                // Codes other than 00 to 03 are shown as their raw text.
                return cellValue.ToString();
            };
            //设置操作列
            FlagRendererEx renderer = new FlagRendererEx();
            // The operation cell draws the text 打印 in blue with a transparent image.
            renderer.Add(ItemOperate.print, Resources.transparent, "打印", System.Drawing.Color.Blue);
            clmOperate.Renderer = renderer;
            // Every row returns print, so each row shows the same single link.
            clmOperate.AspectGetter =
                delegate (object x)
                {
                    ApplySituationProjectInfo aps = (ApplySituationProjectInfo)x;
                    return ItemOperate.print;
                };
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            isquery = true;
            // A new filter can change how many records there are, so the search starts again from
            // page 1.
            ctrlPage1.CurrentPageNumber = 1;
            System.Threading.Thread td = new System.Threading.Thread(GetDataList);
            td.Start();

            Console.WriteLine("sdfsdf");
        }

        public void EventLoadData()
        {
            System.Threading.Thread td = new System.Threading.Thread(GetDataList);
            td.Start();
        }

        public void GetDataList()
        {
            try
            {


                // Taken before any UI work; a later click that starts another load makes this one
                // stale.
                int version = System.Threading.Interlocked.Increment(ref loadVersion);
                string condition = "";
                DateTime startValue = DateTime.MinValue;
                DateTime endValue = DateTime.MinValue;
                string pageNoText = "";
                string pageSizeText = "";
                // Controls can only be read on the UI thread, so their values are copied into
                // locals for the worker thread to use.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    panelLoading.Visible = true;
                    lblLoading.Text = "正在加载数据，请稍等...";
                    condition = txtCondition.Text.Trim();
                    startValue = dtpStart.Value;
                    endValue = dtpEnd.Value;
                    pageNoText = ctrlPage1.CurrentPageNumber.ToString();
                    pageSizeText = ctrlPage1.PageSize.ToString();
                }));
                string totalNum = "0";
                string Info = "";

                if (isquery)
                {
                    // The start is widened to midnight and the end to 23:59:59, so records on both
                    // chosen days are included.
                    this.SelectStartTime = startValue.ToString("yyyy-MM-dd");
                    this.SelectStartTime += " 00:00:00";
                    this.SelectEndTime = endValue.ToString("yyyy-MM-dd");
                    this.SelectEndTime += " 23:59:59";

                }
                else
                {
                    this.SelectStartTime = "";
                    this.SelectEndTime = "";
                }
                // A blocking service call made off the UI thread; on failure it may put a message
                // in Info.
                WELRITEC.ExpertLibrary.Model.ApplySituationProjectView applySituationProjectView = FrmMainControl.FrmMainControlManager().getProjectInfoListByType(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, SelectType, condition, SelectStartTime, SelectEndTime, pageNoText, pageSizeText, ref Info);
                // A null view means the load failed: the list is cleared and Info, or a general
                // message, is shown, but only if this is still the newest load.
                if (applySituationProjectView == null)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        if (version != loadVersion)
                        {
                            return;
                        }
                        objectListViewF.ClearObjects();
                        MessageBox.Show(string.IsNullOrEmpty(Info) ? "加载数据失败" : Info, "提示");
                    }));
                    return;
                }

                this.Invoke(new MethodInvoker(delegate
                {

                    // Stale loads stop here. For example, if a page turn starts load 1 and a query
                    // starts load 2, and load 1 returns last, its rows are dropped.
                    if (version != loadVersion)
                    {
                        return;
                    }
                    // If pageTotal is missing, totalNum stays "0" and the pager gets zero records.
                    if (applySituationProjectView.pageTotal != null && applySituationProjectView.pageTotal != "")
                    {
                        totalNum = applySituationProjectView.pageTotal;
                    }
                    // Saved only after a successful load, for LoadData to restore later.
                    FrmMain.PrintPageNo = ctrlPage1.CurrentPageNumber;
                    ctrlPage1.RecordCount = Convert.ToInt32(totalNum);
                    labApplyNum.Text = applySituationProjectView.extractApplyNum;
                    labSucessExtractNum.Text = applySituationProjectView.sucessExtractNum;
                    labLackExtractNum.Text = applySituationProjectView.lackExtractNum;
                    if (applySituationProjectView.applySituationProjectInfolist != null && applySituationProjectView.applySituationProjectInfolist.Count > 0)
                    {
                        // Sorts the page in descending order by the EvaluationBidTime strings, so
                        // the order is by text comparison.
                        applySituationProjectView.applySituationProjectInfolist.Sort(delegate (ApplySituationProjectInfo ap1, ApplySituationProjectInfo ap2) { return ap2.EvaluationBidTime.CompareTo(ap1.EvaluationBidTime); });
                    }
                    objectListViewF.SetObjects(applySituationProjectView.applySituationProjectInfolist);

                }));
            }
            catch
            {
                // SafeInvoke is used here because the control may already be disposed, or its
                // handle not yet created, when the error occurs.
                SafeInvoke(new MethodInvoker(delegate
                {
                    MessageBox.Show("加载数据失败", "提示");
                }));
            }
            finally
            {
                // The loading panel is hidden whether the load succeeded, failed or was stale.
                SafeInvoke(new MethodInvoker(delegate
                {
                    panelLoading.Visible = false;
                    lblLoading.Text = "正在加载数据，请稍等...";
                }));
            }
        }

        /// <summary>
        /// Runs the action on the UI thread only while the control is alive and has a handle. It
        /// ignores the disposed and invalid-operation errors that occur when the control closes
        /// during the call.
        /// </summary>
        private void SafeInvoke(MethodInvoker action)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(action);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// 列表操作按钮点击事件
        /// </summary>
        /// <param name="sender">
        /// 事件的触发者
        /// </param>
        /// <param name="e">
        /// 事件参数
        /// </param>
        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // Row index -1 is outside the data rows.
            if (e.RowIndex != -1)
            {
                if (e.HitTest.UserData != null)
                {
                    // Hit user data "1" opens the detail view and "2" opens the print view; both
                    // first raise btnPrintDelegateEvent with the row's ApplyId.
                    if (e.HitTest.UserData.ToString() == "1")
                    {
                        ApplySituationProjectInfo model = e.Item.RowObject as ApplySituationProjectInfo;
                        if (btnPrintDelegateEvent != null)
                        {
                            btnPrintDelegateEvent(model.ApplyId);
                        }
                        if (EventNav != null)
                        {
                            List<object> parList = new List<object>();

                            parList.Add(model.ApplyId);
                            // Sends the label, a method name, the ApplyId as the only parameter
                            // and level 2 to the host's navigation handler.
                            EventNav("专家库名单详情", "ctrlExpertLibservice_btnPrintserviceDelegateEvent", parList, 2);
                        }
                    }
                    else if (e.HitTest.UserData.ToString() == "2")
                    {
                        ApplySituationProjectInfo model = e.Item.RowObject as ApplySituationProjectInfo;
                        if (btnPrintDelegateEvent != null)
                        {
                            btnPrintDelegateEvent(model.ApplyId);
                        }
                        if (EventNav != null)
                        {
                            List<object> parList = new List<object>();

                            parList.Add(model.ApplyId);
                            EventNav("打印专家库名单", "ctrlExpertLibservice_btnPrintserviceDelegateEvent", parList, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标在操作列悬浮时将光标变成小手
        /// </summary>
        /// <param name="sender">
        /// 事件的触发者
        /// </param>
        /// <param name="e">
        /// 事件参数
        /// </param>
        private void objectListViewF_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor shows only over hits tagged "1" or "2", the same values the click
            // handler acts on.
            if (e.HitTest.UserData != null && (e.HitTest.UserData.ToString() == "1" || e.HitTest.UserData.ToString() == "2"))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

        }

        public delegate void btnPrintDelegate(string applyid);
        public delegate void NavOperate(string labelText, string MethodName, List<object> Parameters, int Level);
        /// <summary>
        /// Flag values for operation items; empty uses 16, away from the other bits.
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum ItemOperate
        {
            look = 1,
            print = 2,
            empty = 16
        }

        /// <summary>
        /// Wired to panel1's Paint event and draws nothing extra.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
