/*
 * Shows a paged list of objection records and runs the row actions a user may take on each record.
 * Init embeds the form in its host, resets pageInfo to page 1 of 10 rows and starts
 * LoadComplaintData on a background thread. LoadComplaintData fetches a page from
 * ComplaintForFendeVanController and applies it to the list, pager and panels through Invoke. Each
 * row's operation column shows the actions that GetOperations allows for its status codes.
 * Clicking one of those actions runs a controller call on the thread pool behind a loading mask,
 * then reloads the current page. Moving the mouse over a cell whose text is wider than its column
 * shows the full text in tooltipLabel until tooltipTimer hides it.
 */
using WELRITEC.BaseModel;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using Comm.Library.Log;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    /// <summary>
    /// 异议列表
    /// </summary>
    public partial class FrmMainForFendeVan : Form, IProjectDetails
    {
        /// <summary>
        /// 列表/状态 加载中
        /// </summary>
        private const string LoadingHintList = "正在加载数据，请稍候...";
        /// <summary>
        /// 撤回中
        /// </summary>
        private const string LoadingHintRecall = "正在撤回，请稍候...";
        /// <summary>
        /// 删除中
        /// </summary>
        private const string LoadingHintDelete = "正在删除，请稍候...";
        /// <summary>
        /// 获取异议详情（查看/编辑）加载中
        /// </summary>
        private const string LoadingHintGetDetail = "正在获取异议详情，请稍候...";

        /// <summary>
        /// Created with components, so the form's Dispose also disposes it.
        /// </summary>
        private ToolTip cellToolTip;
        /// <summary>
        /// Added straight to the form's Controls. ShowTooltip sets its text and position, and
        /// HideTooltip or the timer hides it.
        /// </summary>
        private Label tooltipLabel; // 自定义工具提示标签
        /// <summary>
        /// Hides tooltipLabel 3 seconds after it was last shown. ShowTooltip restarts it, so the
        /// interval counts from the newest text.
        /// </summary>
        private System.Windows.Forms.Timer tooltipTimer; // 工具提示隐藏计时器
        // name
        public string PluginName
        {
            get
            {
                // Fixed identifier handed to the plugin host. It matches the form's class name.
                return "FrmMainForFendeVan";
            }
        }
        /// <summary>
        /// 界面忙标志（用于控制窗口是否可以切换）
        /// </summary>
        bool IProjectDetails.IsBusy
        {
            get
            {
                // Reported as busy on every query, whether or not a load or request is running.
                return true;
            }
        }

        /// <summary>
        /// 菜单信息
        /// </summary>
        public WELRITEC.ProjectManagerV2Models.ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // The getter never returns the menu info. Only the setter's effect on the header
                // title remains.
                return null;
            }
            set
            {
                // A null value is ignored, so the title keeps its designer text or the last name
                // set.
                if (value != null)
                {
                    lblObjection.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        /// <summary>
        /// 项目阶段id
        /// </summary>
        private string _stageId = "";

        /// <summary>
        /// 分页信息
        /// </summary>
        PageInfo pageInfo = new PageInfo();
        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// 表单操作选项类
        /// </summary>
        [Flags]
        enum operation
        {
            /// <summary>
            /// The values are powers of two, so several actions fit in one value. GetOperations ORs
            /// them together, and each single flag is registered with the operation column's
            /// renderer.
            /// </summary>
            none = 0,   //无
            read = 1,  //只读
            recall = 2,  //撤回
            delete = 4,  //删除
            edit = 8,    //编辑
            complete=16  //完成
        }

        /// <summary>
        /// 读取操作类
        /// </summary>
        enum readStatus
        {
            /// <summary>
            /// Keys for the view-status renderer. The colUnreadSupplierName aspect getter returns
            /// exactly one of them per row, never a combination.
            /// </summary>
            readed = 1,
            unread = 2,
            zanwu = 4
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmMainForFendeVan()
        {
            // The designer controls must exist before the try block, because every step below
            // reads columns or controls that it creates.
            InitializeComponent();

            try
            {
                // Renderers and aspect getters are set before any rows are bound, so the first
                // paint already uses them.
                initViewOperCloumn();

                SetStyle();

                // 初始化工具提示
                cellToolTip = new ToolTip(components);
                cellToolTip.Active = true;
                cellToolTip.ShowAlways = true;
                cellToolTip.AutoPopDelay = 5000;  // 5秒后自动消失
                cellToolTip.InitialDelay = 100;   // 100ms后显示
                cellToolTip.ReshowDelay = 200;    // 200ms后重新显示

                // 初始化自定义工具提示
                tooltipLabel = new Label();
                // Stays hidden until ShowTooltip finds text wider than its column. AutoSize stays
                // off until then, and the maximum and minimum sizes bound the label once AutoSize
                // is turned on.
                tooltipLabel.Visible = false;
                tooltipLabel.AutoSize = false;
                tooltipLabel.BackColor = Color.LightYellow;
                tooltipLabel.BorderStyle = BorderStyle.FixedSingle;
                tooltipLabel.Padding = new Padding(5);
                tooltipLabel.Font = new Font("微软雅黑", 10);
                tooltipLabel.MaximumSize = new Size(400, 200);
                tooltipLabel.MinimumSize = new Size(50, 20);
                // Because the label belongs to the form, not the list, its position is in form
                // coordinates. ShowTooltip derives those from the list's Left and Top.
                this.Controls.Add(tooltipLabel);

                // 初始化工具提示隐藏计时器
                tooltipTimer = new System.Windows.Forms.Timer();
                tooltipTimer.Interval = 3000; // 间隔3秒
                tooltipTimer.Tick += new EventHandler(TooltipTimer_Tick);

                // 绑定鼠标移动事件
                this.olvObjectionList.MouseMove += new MouseEventHandler(olvObjectionList_MouseMove);
                // CellOver and MouseMove both set the hand cursor over colOper and the default
                // cursor elsewhere, so the two handlers agree.
                this.olvObjectionList.CellOver += new EventHandler<CellOverEventArgs>(olvObjectionList_CellOver);

                // 绑定分页事件
                BindPagingEvent();
            }
            catch (Exception ex)
            {
                // A failure is shown and logged but not rethrown, so the form still opens with
                // whatever setup finished before the exception.
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(ex.Message);
                LogHelper.WriteLog("构造投诉异议界面出错：", ex);
            }
        }

        /// <summary>
        /// Data is loaded from Init, RefreshData, the refresh label and the paging handlers, not
        /// from Load.
        /// </summary>
        private void FrmObjectionClarify_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化列表操作按钮
        /// </summary>
        private void initViewOperCloumn()
        {
            // 查看状态
            FlagRendererEx olvReceiptStatus = new FlagRendererEx();
            // All three states use the same image resource. Their text, and the red colour for
            // unread, tell them apart.
            olvReceiptStatus.Add(readStatus.readed, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "已读");
            olvReceiptStatus.Add(readStatus.unread, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "未读", Color.Red);
            olvReceiptStatus.Add(readStatus.zanwu, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "暂无");
            colUnreadSupplierName.Renderer = olvReceiptStatus;
            // Maps the row's UnreadSupplierName code: "01" to readed, "00" to unread, and anything
            // else, including null or empty, to zanwu.
            colUnreadSupplierName.AspectGetter = delegate (Object obj)
            {
                TenderComplainInfo complainInfo = (TenderComplainInfo)obj;
                if (complainInfo.UnreadSupplierName == "01")
                {
                    return readStatus.readed;
                }
                else if (complainInfo.UnreadSupplierName == "00")
                {
                    return readStatus.unread;
                }
                else
                {
                    return readStatus.zanwu;
                }
            };

            // 回复状态列，显示异议的整体状态
            colReplyStatus.AspectGetter = delegate (Object x)
            {
                TenderComplainInfo info = (TenderComplainInfo)x;
                // Any code outside "00" to "04", including null, falls back to the same text that
                // the view-status column uses for zanwu.
                if (info.Status == "00") return "未受理";
                else if (info.Status == "01") return "已受理";
                else if (info.Status == "02") return "已回复";
                else if (info.Status == "03") return "驳回";
                else if (info.Status == "04") return "撤回";
                else return "暂无";
            };

            // 完成状态列，显示异议的完成状态
            colFinishStatus.AspectGetter = delegate (Object x)
            {
                TenderComplainInfo info = (TenderComplainInfo)x;
                // Reads FinishStatus through reflection, which gives "" for a null value, so an
                // unset status falls through to the fallback text.
                string finishStatus = GetPropertyValue(info, "FinishStatus");
                if (finishStatus == "00") return "未完成";
                else if (finishStatus == "01") return "已完成";
                else return "暂无";
            };

            // 操作列图标
            FlagRendererEx olvOperRender = new FlagRendererEx();
            // Each button text has its own colour. The key passed here is the flag that
            // olvObjectionList_CellClick casts back out of the hit test's UserData.
            olvOperRender.Add(operation.read, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "查看", System.Drawing.Color.FromArgb(18, 67, 133));
            olvOperRender.Add(operation.recall, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "撤回", System.Drawing.Color.FromArgb(255, 140, 0));
            olvOperRender.Add(operation.delete, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "删除", System.Drawing.Color.Red);
            olvOperRender.Add(operation.edit, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "编辑", System.Drawing.Color.Green);
            olvOperRender.Add(operation.complete, new System.Drawing.Bitmap(global::WELRITEC.ComplaintsObjection.Properties.Resources.kong), "完成", System.Drawing.Color.DodgerBlue);
            colOper.Renderer = olvOperRender;
            colOper.AspectGetter = delegate (Object obj)
            {
                TenderComplainInfo complainInfo = (TenderComplainInfo)obj;
                // Recomputed on every aspect request, so a row's buttons follow its current
                // Status, FinishStatus and ReplyNum.
                return GetOperations(complainInfo);
            };
        }

        /// <summary>
        /// 获取操作权限
        /// </summary>
        /// <param name="complainInfo"></param>
        /// <returns></returns>
        private operation GetOperations(TenderComplainInfo complainInfo)
        {
            // Worked results: Status "03" with no replies gives read|delete|edit = 1|4|8 = 13.
            // Status "02" with FinishStatus "00" gives read|complete = 17. Any row with ReplyNum
            // "2" stops at read = 1.
            operation o = operation.none;
            string status = complainInfo.Status;
            string finishStatus = complainInfo.FinishStatus;

            // 查看权限：所有状态都可以查看
            o |= operation.read;

            // 如果有回复记录，不显示操作按钮
            int replyNum;
            // ReplyNum is a string. Null, empty or non-numeric text fails this test and counts as
            // no replies, so the status rules below still apply.
            if (!string.IsNullOrEmpty(complainInfo.ReplyNum) && int.TryParse(complainInfo.ReplyNum, out replyNum) && replyNum > 0)
            {
                return o;
            }

            // 撤回权限：只有状态为00(未受理)时才显示
            if (status == "00")
            {
                o |= operation.recall;
            }

            // 删除权限：只有状态为03（驳回）或04（撤回）时显示
            if (status == "03" || status == "04")
            {
                o |= operation.delete;
            }

            // 编辑权限：状态为型为03驳回或04撤回时显示
            if (status == "03" || status == "04")
            {
                o |= operation.edit;
            }

            // 完成权限：只有回复后（状态为02）且未完成（finishStatus为00）时显示
            if (status == "02" && finishStatus == "00")
            {
                o |= operation.complete;
            }

            // Status "01" and unknown codes add nothing beyond read.
            return o;
        }

        /// <summary>
        /// 加载异议
        /// </summary>
        private void LoadComplaintData()
        {
            // Usually runs on a worker thread, so every control access goes through Invoke, and
            // this call blocks until the list is cleared and the mask is up. From the paging
            // handlers it may run on the UI thread, where Invoke runs the delegate directly.
            this.Invoke(new MethodInvoker(() =>
            {
                this.olvObjectionList.Items.Clear();
                lblLoading.Text = LoadingHintList;
                this.panelLoading.Visible = true;
                this.panelLoading.BringToFront();
            }));

            // pageInfo is passed by ref, so the controller may update or replace it. The same
            // variable is then given to ctrlPaging.Init below.
            string infoStr = string.Empty;
            //查询我的异议列表
            List<TenderComplainInfo> obList = WELRITEC.ComplaintsObjection.Controllers.ComplaintForFendeVanController.Instance
                .GetComplainList(
                                    _stageId, pageInfo.PageSize, pageInfo.CurrentPage,ref pageInfo, ref infoStr
                                );
            // A null or empty result shows the no-data panel and hides the pager. The list was
            // already cleared above, so no old rows stay visible.
            if (obList != null && obList.Count > 0)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.olvObjectionList.SetObjects(obList);
                    this.panelLoading.Visible = false;
                    this.pnlNoData.Visible = false;
                    this.ctrlPaging.Visible = true;
                    this.ctrlPaging.hasInit = false;
                    this.ctrlPaging.Init(pageInfo);
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panelLoading.Visible = false;
                    this.pnlNoData.Visible = true;

                    this.ctrlPaging.hasInit = false;
                    this.ctrlPaging.Visible = false;
                }));
            }
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetStyle()
        {
            // One shared header style object goes to every column, so a change to it here changes
            // all headers.
            headerFormatStyle1.SetBackColor(Color.White);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel));

            foreach (var item in olvObjectionList.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = headerFormatStyle1;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
                ((OLVColumn)item).HeaderDrawing = delegate (Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                {
                    // The delegate only zeroes the frame width and whitens the frame colour on the
                    // state style it receives.
                    stateStyle.FrameWidth = 0f;
                    stateStyle.FrameColor = Color.White;
                    return true;
                };
            }
        }
        /// <summary>
        /// 绑定分页事件
        /// </summary>
        private void BindPagingEvent()
        {
            // Each handler is removed before it is added, so calling this more than once still
            // leaves one subscription each for Prev and Next.
            this.ctrlPaging.Prev -= this.ShowPrevList;//前一页
            this.ctrlPaging.Prev += this.ShowPrevList;
            this.ctrlPaging.Next -= this.ShowNextList;//下一页
            this.ctrlPaging.Next += this.ShowNextList;
        }
        /// <summary>
        /// 初始化分页
        /// </summary>
        void InitPage()
        {
            // PageInfo holds page values as strings. Init resets them to the first page of ten
            // rows before the first load.
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            // The pager passes the target page number. Storing it before LoadComplaintData is what
            // makes the request fetch that page.
            pageInfo.CurrentPage = pageIndex.ToString();
            LoadComplaintData();
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            // Same path as ShowNextList. The pager supplies the page number, so no arithmetic
            // happens here.
            pageInfo.CurrentPage = pageIndex.ToString();
            LoadComplaintData();
        }
        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 单元格悬停事件：操作列显示手型光标，其余列显示默认光标
        /// </summary>
        private void olvObjectionList_CellOver(object sender, CellOverEventArgs e)
        {
            // e.Column is compared by reference with the designer field, so only that one column
            // gets the hand cursor.
            if (e.Column == this.colOper)
            {
                this.olvObjectionList.Cursor = Cursors.Hand;
                return;
            }
            this.olvObjectionList.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 鼠标移动事件：实现悬停显示完整单元格内容的弹窗
        /// </summary>
        private void olvObjectionList_MouseMove(object sender, MouseEventArgs e)
        {
            // 获取当前鼠标位置下的项和子项
            ListViewHitTestInfo hitTest = this.olvObjectionList.HitTest(e.Location);

            // Over empty space with no row under the cursor, this branch also hides any tooltip
            // left from an earlier cell.
            if (hitTest.Item == null || hitTest.SubItem == null)
            {
                // 鼠标不在任何项或子项上，隐藏工具提示
                HideTooltip();
                return;
            }

            // 获取列索引
            int columnIndex = hitTest.Item.SubItems.IndexOf(hitTest.SubItem);
            // The index comes from the row's subitems and is checked against the column count
            // before it is used to pick a column.
            if (columnIndex < 0 || columnIndex >= this.olvObjectionList.Columns.Count)
            {
                HideTooltip();
                return;
            }

            // 获取对应的列
            OLVColumn column = (OLVColumn)this.olvObjectionList.Columns[columnIndex];
            // Operation cells never get a tooltip, since their content is the renderer's buttons.
            if (column == this.colOper)
            {
                HideTooltip();
                this.olvObjectionList.Cursor = Cursors.Hand;
                return;
            }
            this.olvObjectionList.Cursor = Cursors.Default;

            // 获取行对象
            OLVListItem item = hitTest.Item as OLVListItem;
            // The zero-width first column has no AspectName and stops here. For other columns, the
            // text comes from the raw property named by AspectName, not from the AspectGetter, so
            // colReplyStatus yields the code such as "02" rather than its label.
            if (item == null || item.RowObject == null || string.IsNullOrEmpty(column.AspectName))
            {
                HideTooltip();
                return;
            }

            // 获取单元格文本
            string cellText = GetColumnText(item.RowObject, column.AspectName);

            // 如果文本为空，隐藏工具提示
            if (string.IsNullOrEmpty(cellText))
            {
                // GetColumnText returns "" for a null value, a missing property and a failed read
                // alike, so all three end here.
                HideTooltip();
                return;
            }

            // 显示工具提示（只要有文本内容就显示）
            ShowTooltip(cellText, e.Location, column);
        }
        /// <summary>
        /// 显示工具提示
        /// </summary>
        private void ShowTooltip(string text, Point location, OLVColumn column)
        {
            // 如果工具提示已经显示且文本相同，则不需要重新显示
            if (tooltipLabel.Text == text && tooltipLabel.Visible)
            {
                // Returning early on the same visible text keeps the label still while the mouse
                // moves within one cell, and keeps the hide timer from restarting on every move.
                return;
            }

            // 测量文本宽度，未超出列宽时不显示
            var ssss = TextRenderer.MeasureText(text, tooltipLabel.Font);

            int width = ssss.Width;
            // Only text that would not fit shows the label. With colTenderName at 160, text
            // measured at 140 pixels is below 150 and hides, while 170 pixels shows. The
            // measurement uses the label's 10-point font, not the list's 12-pixel font.
            if (width < column.Width-10)
            {
                HideTooltip();
                return;
            }

            // 设置工具提示文本
            tooltipLabel.Text = text;
            // AutoSize is turned on only now, so the label grows to fit the text, within its 400
            // by 200 maximum, before Width and Height are read below.
            tooltipLabel.AutoSize = true;
            tooltipLabel.Visible = true;
            tooltipLabel.BringToFront();
            // Stop followed by Start restarts the 3-second countdown from this display.
            tooltipTimer.Stop();
            tooltipTimer.Start();

            // 计算显示位置，确保不会超出窗口边界
            int x = this.olvObjectionList.Left + location.X;
            // The 25-pixel offset places the label below the cursor.
            int y = this.olvObjectionList.Top + location.Y + 25;


            // 确保工具提示不会超出窗口右边界
            if (x + tooltipLabel.Width > this.Width - 10)
            {
                // Example: with a form width of 1185, a label width of 300 and x at 1000, 1300 is
                // more than 1175, so x becomes 875.
                x = this.Width - tooltipLabel.Width - 10;
            }

            // 确保工具提示不会超出窗口底部边界
            if (y + tooltipLabel.Height > this.Height - 10)
            {
                // Instead of being clamped, the label flips above the cursor, ending 5 pixels
                // above the hover point.
                y = this.olvObjectionList.Top + location.Y - tooltipLabel.Height - 5;
            }

            // 设置工具提示位置
            tooltipLabel.Location = new Point(Math.Max(0, x), Math.Max(0, y));
        }

        /// <summary>
        /// 隐藏工具提示
        /// </summary>
        private void HideTooltip()
        {
            // Called on every move over cells that have no tooltip. Hiding a hidden label or
            // stopping a stopped timer changes nothing.
            tooltipLabel.Visible = false;
            tooltipTimer.Stop();
        }
        /// <summary>
        /// 工具提示定时器事件处理方法
        /// </summary>
        private void TooltipTimer_Tick(object sender, EventArgs e)
        {
            // 定时器触发时隐藏工具提示
            tooltipTimer.Stop();
            tooltipLabel.Visible = false;
        }

        /// <summary>
        /// 获取列文本
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="aspectName"></param>
        /// <returns></returns>
        private string GetColumnText(object rowObject, string aspectName)
        {
            if (rowObject == null || string.IsNullOrEmpty(aspectName))
                return "";

            try
            {
                // The lookup uses the exact, case-sensitive name on the runtime type. A missing
                // property gives null and falls through to "".
                var property = rowObject.GetType().GetProperty(aspectName);
                if (property != null)
                {
                    return property.GetValue(rowObject, null)?.ToString()??"";
                }
            }
            catch
            {
                // 如果反射失败，返回空字符串
            }

            return "";
        }
        /// <summary>
        /// 发起或重新发起异议
        /// </summary>
        private void btnCreatComplaint_Click(object sender, EventArgs e)
        {
            FrmAskComplaint frmAskComplaint = new FrmAskComplaint();
            // Only an OK result triggers a reload. It runs on a background thread because
            // LoadComplaintData waits on the controller call.
            if (frmAskComplaint.ShowDialog() == DialogResult.OK)
            {
                Thread thread = new Thread(LoadComplaintData);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 单元格单击事件处理 - 支持查看、撤回、删除、编辑、完成操作
        /// </summary>
        private void olvObjectionList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null)
            {
                // A click outside any row clears the selection.
                this.olvObjectionList.SelectedItem = null;
                return;
            }

            TenderComplainInfo complainInfo = (TenderComplainInfo)e.Item.RowObject;

            // Clicks in other columns, or in colOper where UserData is null, fall through with no
            // action.
            if (e.Column == this.colOper && e.HitTest.UserData != null)
            {
                // The cast expects UserData to be a boxed operation. The switch matches single
                // flags only, so a combined value would match no case.
                operation action = (operation)e.HitTest.UserData;

                switch (action)
                {
                    case operation.read:
                        // 查看详情异议详情
                        HandleRead(complainInfo);
                        break;
                    case operation.recall:
                        // 撤回异议
                        HandleRecall(complainInfo);
                        break;
                    case operation.delete:
                        // 删除异议
                        HandleDelete(complainInfo);
                        break;
                    case operation.edit:
                        //编辑异议
                        HandleEdit(complainInfo);
                        break;
                    case operation.complete:
                        // 完成异议
                        HandleComplete(complainInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// 后台执行撤回/删除接口调用，避免阻塞 UI
        /// </summary>
        private void RunRecallOrDeleteAsync(string objectionId, string operationType, string successMessage)
        {
            // operationType "00" shows the recall hint and any other code shows the delete hint.
            // HandleRecall passes "00" and HandleDelete passes "01".
            string loadingHint = operationType == "00" ? LoadingHintRecall : LoadingHintDelete;
            SetPanelLoadingVisible(true, loadingHint);
            // The controller call runs on a thread-pool thread while the mask, already requested
            // above, covers the form.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string infoStr = string.Empty;
                bool result = false;
                try
                {
                    result = ComplaintForFendeVanController.Instance.RecallObjectionByObjectionId(objectionId, "", operationType, ref infoStr);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("RecallObjectionByObjectionId 异常: " + operationType, ex);
                    infoStr = string.IsNullOrEmpty(ex.Message) ? "请求失败" : ex.Message;
                }
                // IsDisposed is checked twice. The first check skips posting to a closed form, and
                // the second covers a form closed while the delegate waited in the queue.
                if (this.IsDisposed) return;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.IsDisposed) return;
                    SetPanelLoadingVisible(false, null);
                    if (result)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(successMessage, "提示", false);
                        // RefreshData reloads the page in pageInfo.CurrentPage, so the row's new
                        // status and buttons appear.
                        RefreshData();
                    }
                    else
                    {
                        // infoStr holds whatever message the controller set, or the exception
                        // text, or the fallback text.
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(infoStr, "提示", false);
                    }
                }));
            });
        }

        /// <summary>
        /// 设置遮罩显示/隐藏及提示文案（可在后台线程调用，内部会 Invoke 到 UI 线程）
        /// </summary>
        private void SetPanelLoadingVisible(bool visible, string loadingHint)
        {
            if (this.InvokeRequired)
            {
                // From a worker thread, the call re-posts itself with BeginInvoke and returns at
                // once, so the caller never waits for the mask to change.
                this.BeginInvoke(new MethodInvoker(() => SetPanelLoadingVisible(visible, loadingHint)));
                return;
            }
            if (visible)
            {
                // A null or empty hint falls back to the list-loading text. HandleComplete uses
                // this by passing null.
                lblLoading.Text = string.IsNullOrEmpty(loadingHint) ? LoadingHintList : loadingHint;
                this.panelLoading.Visible = true;
                this.panelLoading.BringToFront();
            }
            else
            {
                this.panelLoading.Visible = false;
                // The text is reset on hide, so the next mask starts from the default hint unless
                // a caller passes its own.
                lblLoading.Text = LoadingHintList;
            }
        }

        /// <summary>
        /// 处理撤回操作
        /// </summary>
        private void HandleRecall(TenderComplainInfo complainInfo)
        {
            var result = MessageBox.Show("确定要撤回该异议吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Confirmation comes before the null and Id checks, so for a row without an Id the
            // dialog still appears, and then nothing happens.
            if (result != DialogResult.Yes) return;
            if (complainInfo == null || string.IsNullOrEmpty(complainInfo.Id)) return;
            RunRecallOrDeleteAsync(complainInfo.Id, "00", "撤回成功！");
        }

        /// <summary>
        /// 处理删除操作
        /// </summary>
        private void HandleDelete(TenderComplainInfo complainInfo)
        {
            var result = MessageBox.Show("确定要删除该异议吗？删除后不可恢复！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result != DialogResult.Yes) return;
            if (complainInfo == null || string.IsNullOrEmpty(complainInfo.Id)) return;
            // Delete sends code "01" to the same controller method that recall uses.
            RunRecallOrDeleteAsync(complainInfo.Id, "01", "删除成功！");
        }

        /// <summary>
        /// 查看详情：后台请求详情，遮罩「正在获取异议详情，请稍候...」，返回后打开详情窗口
        /// </summary>
        private void HandleRead(TenderComplainInfo complainInfo)
        {
            // The detail is fetched again by Id, and the detail window opens only with that
            // fetched object, not the list row.
            SetPanelLoadingVisible(true, LoadingHintGetDetail);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string infoStr = string.Empty;
                TenderComplainInfo detailInfo = null;
                try
                {
                    detailInfo = ComplaintForFendeVanController.Instance.GetComplainDetail(complainInfo.Id, ref infoStr);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("GetComplainDetail 异常: " + complainInfo.Id, ex);
                    infoStr = string.IsNullOrEmpty(ex.Message) ? "请求失败" : ex.Message;
                }
                if (this.IsDisposed) return;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.IsDisposed) return;
                    SetPanelLoadingVisible(false, null);
                    if (detailInfo == null)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(string.IsNullOrEmpty(infoStr) ? "获取异议详情失败" : infoStr, "提示", false);
                        return;
                    }
                    FrmShowComplaint frmShowComplaint = new FrmShowComplaint(detailInfo);
                    // submitEvent triggers a reload on a background thread, so changes made from
                    // the detail window show up in the list.
                    frmShowComplaint.submitEvent += () =>
                    {
                        Thread thread = new Thread(LoadComplaintData);
                        thread.IsBackground = true;
                        thread.Start();
                    };
                    // ShowDialog runs inside the BeginInvoke delegate on the UI thread, so this
                    // form stays blocked until the detail window closes.
                    frmShowComplaint.ShowDialog();
                }));
            });
        }

        /// <summary>
        /// 编辑异议：先遮罩提示「正在获取异议详情，请稍候...」并后台请求详情，返回后打开编辑窗口
        /// </summary>
        private void HandleEdit(TenderComplainInfo complainInfo)
        {
            SetPanelLoadingVisible(true, LoadingHintGetDetail);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string infoStr = string.Empty;
                TenderComplainInfo detailInfo = null;
                try
                {
                    detailInfo = ComplaintForFendeVanController.Instance.GetComplainDetail(complainInfo.Id, ref infoStr);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("GetComplainDetail 异常: " + complainInfo.Id, ex);
                    infoStr = string.IsNullOrEmpty(ex.Message) ? "请求失败" : ex.Message;
                }
                if (this.IsDisposed) return;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.IsDisposed) return;
                    SetPanelLoadingVisible(false, null);
                    if (detailInfo == null)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(string.IsNullOrEmpty(infoStr) ? "获取异议详情失败" : infoStr, "提示", false);
                        return;
                    }
                    // The edit uses the same FrmAskComplaint as a new objection, now given the
                    // fetched detail. Only an OK result triggers RefreshData.
                    FrmAskComplaint frmAskComplaint = new FrmAskComplaint(detailInfo);
                    if (frmAskComplaint.ShowDialog() == DialogResult.OK)
                    {
                        RefreshData();
                    }
                }));
            });
        }

        /// <summary>
        /// 处理完成操作 - 调用接口修改后端状态并刷新列表
        /// </summary>
        private void HandleComplete(TenderComplainInfo complainInfo)
        {
            var result = MessageBox.Show("确定要标记该异议为已完成吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) return;

            // The worker closure captures infoStr and writes the controller's message into it
            // before the UI delegate reads it.
            string infoStr = string.Empty;
            // Completion uses the same endpoint as recall and delete, with code "02". This call
            // runs on a worker thread behind the loading mask.
            SetPanelLoadingVisible(true, null);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                bool success = false;
                try
                {
                    success = ComplaintForFendeVanController.Instance.RecallObjectionByObjectionId(complainInfo.Id, "", "02", ref infoStr);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("RecallObjectionByObjectionId 异常: 02", ex);
                    infoStr = string.IsNullOrEmpty(ex.Message) ? "请求失败" : ex.Message;
                }
                if (this.IsDisposed) return;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.IsDisposed) return;
                    SetPanelLoadingVisible(false, null);
                    if (success)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal("标记完成成功！", "提示", false);
                        RefreshData();
                    }
                    else
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(infoStr, "提示", false);
                    }
                }));
            });
        }

        /// <summary>
        /// 获取属性值的字符串表示
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="propertyName">属性名</param>
        /// <returns>属性值</returns>
        private string GetPropertyValue(object obj, string propertyName)
        {
            try
            {
                // Uses the same lookup as GetColumnText. Both return "" for a null object, a
                // missing property or a null value.
                if (obj == null) return "";
                var property = obj.GetType().GetProperty(propertyName);
                if (property != null)
                {
                    return property.GetValue(obj, null)?.ToString() ?? "";
                }
            }
            catch
            {
                // 如果反射失败，返回空字符串
            }
            return "";
        }

        /// <summary>
        /// 绘制下划线
        /// </summary>
        private void lblObjection_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            // Tag is compared as text, so either the number 1 or the string "1" turns on the
            // underline.
            if (label.Tag != null && label.Tag.ToString() == "1")
            {
                // 绘制下划线
                Rectangle underlineRect = new Rectangle(0, label.Height - 2, label.Width, label.Height);
                using (SolidBrush brush = new SolidBrush(label.ForeColor))
                {
                    // The rectangle starts 2 pixels above the bottom edge, and painting is clipped
                    // to the label, so a 2-pixel bar results.
                    e.Graphics.FillRectangle(brush, underlineRect);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // With TopLevel false, the host can place this form inside another control.
            this.TopLevel = false;
            // Kept in a static on Consts, so the value outlives this instance.
            Consts._tenderProjectPacks = tenderProjectPacks;
            // InitPage must run before the load thread starts, because LoadComplaintData sends
            // pageInfo.PageSize and CurrentPage.
            InitPage();
            Thread thread = new Thread(LoadComplaintData);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // pageInfo is left as it is, so this reloads the current page. The background thread
            // keeps the controller call off the caller's thread.
            Thread thread = new Thread(LoadComplaintData);
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// Broadcast messages from the host are accepted and ignored.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {

        }
        private void LblRefresh_Click(object sender, EventArgs e)
        {
            // Same reload as RefreshData, started from the refresh label.
            Thread thread = new Thread(LoadComplaintData);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
