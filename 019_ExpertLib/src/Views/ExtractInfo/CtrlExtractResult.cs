/*
 * Shows extraction applications in a paged list, with status counters, a text search, date-range
 * radio filters and a "查看" action on each row. On Load the columns are set up, the pager is hooked
 * and a first load starts. The search button and page turns also start GetDataList on a new
 * thread. GetDataList reads the search text on the UI thread, calls the web service off it, then
 * marshals results back through Invoke. The loadVersion counter drops results from older loads.
 * The radio buttons only set SelectStartTime and SelectEndTime, which the next load reads, and
 * clicking a "查看" cell raises btnResultDelegateEvent and EventNav with the row's ApplyId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.ExpertLibraryService.WebService;
using WELRITEC.ExpertLibrary.Model;
using Comm.Library;
using ObjectListViewEx;

namespace ExpertLib.Views.ExtractInfo
{
    public partial class CtrlExtractResult : UserControl
    {
        /// <summary>
        /// 按钮触发事件
        /// </summary>
        /// <param name="applyid"></param>
        public delegate void btnResultDelegate(string applyid);
        /// <summary>
        /// Raised from objectListViewF_CellClick with the clicked row's ApplyId, before EventNav is
        /// raised.
        /// </summary>
        public event btnResultDelegate btnResultDelegateEvent;

        #region  接口
        /// <summary>
        ///获取抽取申请信息
        /// </summary>
        /// <param name="type">统计表类型</param>
        /// <param name="queryConditions">查询条件</param>
        /// <param name="queryStartTime">查询起始时间</param>
        /// <param name="queryEndTime">查询结束时间</param>
        /// <param name="pageNo">当前页数</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="totalNum">总行数</param>
        /// <param name="extractApplyNum">抽取申请总数</param>
        /// <param name="unSubmiteNum">未提交数</param>
        /// <param name="waitAuditNum">审核中数</param>
        /// <param name="passAuditNum">审核通过数</param>
        /// <param name="overAuditNum">审核拒绝数</param>
        /// <param name="waitExtractNum">待抽取总数</param>
        /// <param name="noticingExtractNum">抽取通知中数</param>
        /// <param name="sucessExtractNum">抽取成功数</param>
        /// <param name="lackExtractNum">抽取不足数</param>
        /// <param name="Info">信息日志</param>
        /// <returns></returns>
        public List<ApplySituationProjectInfo> GetList(string type, string queryConditions, string queryStartTime, string queryEndTime, string pageNo, string pageSize, ref string totalNum, ref string extractApplyNum, ref string unSubmiteNum, ref string waitAuditNum, ref string passAuditNum, ref string overAuditNum, ref string waitExtractNum, ref string noticingExtractNum, ref string sucessExtractNum, ref string lackExtractNum, ref string Info)
        {
            // GetList does not call any service; it fills every counter with a fixed string and
            // builds its rows locally.
            extractApplyNum = "1"; unSubmiteNum = "2"; waitAuditNum = "3"; passAuditNum = "4"; overAuditNum = "5"; waitExtractNum = "6"; noticingExtractNum = "7"; sucessExtractNum = "8"; lackExtractNum = "9";
            totalNum = "103";
            List<ApplySituationProjectInfo> list = new List<ApplySituationProjectInfo>();
            // Builds 103 rows whose status cycles by i % 4, so i = 5 gets "01" and i = 8 gets
            // "00".
            for (int i = 0; i < 103; i++)
            {
                ApplySituationProjectInfo aspi = new ApplySituationProjectInfo();
                aspi.NoticeName = "办公用品采购";
                aspi.TenderProjectName = "办公用品采购项目";
                aspi.TenderProjectCode = "ZBXM-3210-AHSGD";
                aspi.ApplyId = ((i + 1).ToString());
                aspi.ApplyNum = i.ToString();
                aspi.ApplyTime = (DateTime.Now.AddDays(i).ToString());
                aspi.ExtractApplyCode = ("00" + i.ToString());
                aspi.EvaluationBidTime = DateTime.Now.AddDays(i + 1).ToString();
                aspi.ExtractNum = i.ToString();
                if (i % 4 == 0)
                {
                    aspi.ExtractStatues = "00";
                }
                else if (i % 4 == 1)
                {
                    aspi.ExtractStatues = "01";
                }
                else if (i % 4 == 2)
                {
                    aspi.ExtractStatues = "02";
                }
                else if (i % 4 == 3)
                {
                    aspi.ExtractStatues = "03";
                }
                list.Add(aspi);
            }
            // pageNo counts from 1. With pageSize 10, page 2 leaves 103 - 10 = 93 rows, which is
            // more than 10, so it returns GetRange(10, 10). Page 11 leaves 103 - 100 = 3, so the
            // else branch returns GetRange(100, 3).
            if (int.Parse(totalNum) - (int.Parse(pageNo) - 1) * int.Parse(pageSize) > int.Parse(pageSize) || int.Parse(pageNo) == 1)
            {
                return list.GetRange((int.Parse(pageNo) - 1) * int.Parse(pageSize), (int.Parse(pageSize)));
            }
            else
            {
                return list.GetRange((int.Parse(pageNo) - 1) * int.Parse(pageSize), (int.Parse(totalNum) - (int.Parse(pageNo) - 1) * int.Parse(pageSize)));
            }
        }
        #endregion

        #region  公共方法
        public delegate void NavOperate(string labelText, string MethodName, List<object> Parameters, int Level);
        public event NavOperate EventNav;
        /// <summary>
        /// Passed as the type argument to getProjectInfoListByType on every load.
        /// </summary>
        public string SelectType = "01";
        /// <summary>
        /// Starts empty, which matches rdoAllDay being checked in the designer; the radio handlers
        /// overwrite both bounds.
        /// </summary>
        public string SelectStartTime = "";
        public string SelectEndTime = "";
        /// <summary>
        /// Each GetDataList run increments this and captures the result. A UI callback whose
        /// captured value no longer equals it belongs to an older load and returns without touching
        /// the UI. For example, if loads 1 and 2 overlap and load 1 answers last, 1 != 2, so its
        /// rows are dropped.
        /// </summary>
        int loadVersion = 0;

        /// <summary>
        /// 操作列项
        /// </summary>
        [Flags]
        public enum ItemOperate
        {
            /// <summary>
            /// The cell handlers compare the hit-test UserData text with "2", the numeric value of
            /// this flag, so changing the value means changing those checks too.
            /// </summary>
            look = 2,
        }
        #endregion

        #region 组建方法
        public CtrlExtractResult()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            // FrmMain.ResultPageNo is saved after each accepted load, so reopening this control
            // returns to the page last shown.
            ctrlPage1.CurrentPageNumber = FrmMain.ResultPageNo;//当前也赋值
            System.Threading.Thread th = new System.Threading.Thread(GetDataList);//新启线程，防止界面卡死
            th.Start();
        }
        #endregion

        #region 事件
        private void CtrlExtractResult_Load(object sender, EventArgs e)
        {
            // Converters and the renderer must be attached before the first load, or the first
            // page would show raw status codes and an empty operation column.
            GridClmSet();
            // Each page turn from the pager runs EventLoadData, which keeps the current page
            // number and reloads.
            ctrlPage1.EventTurnPage += new CtrlPage.TurnPage(EventLoadData);//载入分页插件事件
            LoadData();//载入数据
        }
        /// <summary>
        /// 表格列设置
        /// </summary>
        public void GridClmSet()
        {
            //表格显示设置
            foreach (var item in this.objectListViewF.Columns)
            {
                // Every column added in the designer is an OLVColumn, so the cast does not yield
                // null here.
                OLVColumn item1 = item as OLVColumn;
                item1.HeaderTextAlign = HorizontalAlignment.Center;
            }
            //表格状态转换
            clmExtractStatues.AspectToStringConverter = cellValue =>
            {
                // Maps status codes to their display text; any other code is shown unchanged.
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
                return cellValue.ToString();
            };
            //表格操作列设置
            FlagRendererEx _collectionRender = new FlagRendererEx();
            // The renderer draws the "查看" text in blue for rows whose aspect contains the look
            // flag.
            _collectionRender.Add(ItemOperate.look, Properties.Resources.transparent, "查看", Color.Blue);
            this.clmOperate.Renderer = _collectionRender;
            // Every row returns look, so every row shows the view action whatever its status.
            this.clmOperate.AspectGetter = delegate(object x)
            {
                ApplySituationProjectInfo aspi = (ApplySituationProjectInfo)x;
                return ItemOperate.look;
            };
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            //查询
            ctrlPage1.CurrentPageNumber = 1;
            System.Threading.Thread th = new System.Threading.Thread(GetDataList);//新启线程，防止界面卡死
            th.Start();
        }

        /// <summary>
        /// 载入数据分页插件
        /// </summary>
        public void EventLoadData()
        {
            System.Threading.Thread th = new System.Threading.Thread(GetDataList);//新启线程，防止界面卡死

            th.Start();
        }

        /// <summary>
        /// 加载数据数据
        /// </summary>
        public void GetDataList()
        {
            try
            {
                // Interlocked makes concurrent loads get distinct version numbers.
                int version = System.Threading.Interlocked.Increment(ref loadVersion);
                string condition = "";
                // Invoke blocks until the UI thread has run the delegate, so condition is set
                // before the service call. The text box must be read on the UI thread.
                this.Invoke(
                    (MethodInvoker)delegate()
                    {
                        this.panelLoading.Visible = true;
                        this.lblLoading.Text = "正在加载数据，请稍等...";
                        condition = this.txtCondition.Text.Trim();
                    });

                //访问接口获取数据
                string totalNum = "0";
                string Info = "";
                // The service call runs on the worker thread, so the UI stays responsive. Info
                // receives the server's message when the call fails.
                ApplySituationProjectView applySituationProjectView = FrmMainControl.FrmMainControlManager().getProjectInfoListByType(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken,
                FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, this.SelectType, condition, this.SelectStartTime,
                this.SelectEndTime, this.ctrlPage1.CurrentPageNumber.ToString(), this.ctrlPage1.PageSize.ToString(), ref Info);
                // A null view means failure: the server message is shown, or a generic one if Info
                // is empty. The early return still runs finally, which hides the loading panel.
                if (applySituationProjectView == null)
                {
                    this.Invoke(
                        (MethodInvoker)delegate()
                        {
                            if (version != loadVersion)
                            {
                                return;
                            }
                            MessageBox.Show(string.IsNullOrEmpty(Info) ? "加载数据失败" : Info, "提示");
                        });
                    return;
                }
                this.Invoke(
                    (MethodInvoker)delegate()
                    {
                        if (version != loadVersion)
                        {
                            return;
                        }
                        // If pageTotal is null, totalNum keeps "0" and the pager records zero
                        // rows.
                        if (applySituationProjectView.pageTotal != null)
                        {
                            totalNum = applySituationProjectView.pageTotal;
                        }
                        FrmMain.ResultPageNo = this.ctrlPage1.CurrentPageNumber;
                        // A non-numeric pageTotal throws here; Invoke rethrows it on the worker
                        // thread, where the catch shows the failure message.
                        this.ctrlPage1.RecordCount = int.Parse(totalNum);
                        this.labApplyNum.Text = applySituationProjectView.extractApplyNum;
                        this.labWaitExtractNum.Text = applySituationProjectView.waitExtractNum;
                        this.labNoticingExtractNum.Text = applySituationProjectView.noticingExtractNum;
                        this.labSucessExtractNum.Text = applySituationProjectView.sucessExtractNum;
                        this.labLackExtractNum.Text = applySituationProjectView.lackExtractNum;
                        //界面加载当前页数据
                        if (applySituationProjectView.applySituationProjectInfolist != null && applySituationProjectView.applySituationProjectInfolist.Count > 0)
                        {
                            // Sorts only the current page, newest evaluation time first, using the
                            // field's own CompareTo. Order across pages stays whatever the server
                            // returned.
                            applySituationProjectView.applySituationProjectInfolist.Sort(delegate(ApplySituationProjectInfo ap1, ApplySituationProjectInfo ap2)
                            {
                                return ap2.EvaluationBidTime.CompareTo(ap1.EvaluationBidTime);//倒序
                            });
                        }
                        // Runs even when the list is null or empty, so the previous rows are
                        // replaced.
                        this.objectListViewF.SetObjects(applySituationProjectView.applySituationProjectInfolist);
                    });
                
            }
            catch
            {
                // SafeInvoke is used here because the control may have been closed while the
                // request ran.
                SafeInvoke(
                    (MethodInvoker)delegate()
                    {
                        MessageBox.Show("加载数据失败","提示");
                    });
            }
            finally
            {
                // Runs for every load, including stale ones, and resets the label text for the
                // next load.
                SafeInvoke(
                        (MethodInvoker)delegate()
                        {
                            this.panelLoading.Visible = false;
                            this.lblLoading.Text = "正在加载数据，请稍等...";
                        });
            }

        }

        /// <summary>
        /// Skips the call when the control is disposed or has no window handle. It also swallows
        /// the two exceptions raised when the control closes between that check and Invoke.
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
        /// 表格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // RowIndex is -1 when the click is outside any row, and those clicks are ignored.
            if (e.RowIndex != -1)
            {
                //修改列表单击到操作单元格，才弹出层，所有业务相关操作都在内部处理
                if (e.HitTest.UserData != null)
                {
                    // Only clicks on the "查看" part of the operation cell pass this check; clicks
                    // elsewhere in the row do nothing.
                    if (e.HitTest.UserData.ToString() == "2")
                    {
                        ApplySituationProjectInfo aspi = e.Item.RowObject as ApplySituationProjectInfo;
                        btnResultDelegateEvent(aspi.ApplyId);
                        if (this.EventNav != null)
                        {
                            List<object> objs = new List<object>();
                            objs.Add(((object)aspi.ApplyId));
                            // Asks the host to navigate to the result-detail view, passing the
                            // method name, the ApplyId as the only argument, and level 2.
                            this.EventNav("抽取结果详情", "ctrlExpertLibservice_btnResultserviceDelegateEvent", objs, 2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 表格单元格进入（鼠标样式背景设置）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListViewF_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor only over the "查看" part, matching what objectListViewF_CellClick
            // responds to.
            if (e.HitTest.UserData != null && e.HitTest.UserData.ToString() == "2")//查看
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void rdoOneDay_CheckedChanged(object sender, EventArgs e)
        {
            //近一天
            SelectStartTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00");//从某一天0点
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//到现在
        }

        private void rdoThDay_CheckedChanged(object sender, EventArgs e)
        {
            //近三天
            SelectStartTime = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00");//从某一天0点
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//到现在
        }

        private void rdoAllDay_CheckedChanged(object sender, EventArgs e)
        {

            //全部
            SelectStartTime = "";
            SelectEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
