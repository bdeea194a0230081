/*
 * Shows three switchable lists for one tender project: the user's own questions, the tenderer's
 * clarifications, and clarifications on bid files. Clicking a header label runs ActiveLabel, which
 * marks that label active and calls InitData. InitData docks the matching panel over the others,
 * bumps loadVersion and starts a background thread that runs one of the three Load methods through
 * Guarded. Each load fetches its list filtered by the shared packCode and StageId, which the pack
 * menu sets, sorts it newest first, and drops the result if loadVersion changed meanwhile.
 * Clicking an operation icon opens a detail dialog, and its submitEvent reloads the list.
 */
namespace WELRITEC.ProjectManager
{
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.Controls;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BaseModel.User;
    using WELRITEC.ProjectManager.Clarifys;
    using WELRITEC.ProjectService.Model;
    using WELRITEC.Res;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using WELRITEC.FrmMessageBox;

    public partial class FrmObjectionClarify : UserControl
    {
        /// <summary>
        /// Pack filter sent with every list request; cmsPackInfoName_ItemClicked sets it together
        /// with StageId, and clears both to empty for any menu item whose Tag is not a PackInfo.
        /// </summary>
        private string packCode = "";
        private TenderProjectPacks tenderProjectPacks;
        private UserInfo userInfo;
        /// <summary>
        /// Name of the label for the active list. It stays null until ActiveLabel first runs, so
        /// choosing a pack before that changes the filter without loading anything.
        /// </summary>
        private string name;
        private string StageId = "";
        /// <summary>
        /// Generation counter for loads. InitData increments it, and each load compares it with the
        /// value read at its start. Example: the user opens list A (counter 1), then list B
        /// (counter 2) before A's request returns; A then sees 2 instead of 1 and returns without
        /// filling its view, and B hides the loading panel when it finishes.
        /// </summary>
        private int loadVersion;

        #region 构成函数
        /// <summary>
        /// The order matters: InitializeComponent must create the controls before texts and getters
        /// are set, and SetStyle must run after initViewOperCloumn because it styles only the
        /// columns still present. An exception here is shown and logged, and the control is left
        /// only partly set up.
        /// </summary>
        public FrmObjectionClarify(TenderProjectPacks _tenderProjectPacks)
        {
            this.InitializeComponent();
            try
            {
                InitializeUIResContext();
                
                tenderProjectPacks = _tenderProjectPacks;
                userInfo = Consts.MeberShip.LoginAccount;
                initViewOperCloumn();
                SetStyle();
            }
            catch (Exception exception)
            {
                FrmMessage.ShowModal(exception.Message);
                LogHelper.WriteLog("澄清答疑界面出错：", exception);
            }
        }

        /// <summary>
        /// GetKeyRes returning false means no localized text was applied, so each control falls
        /// back to its built-in Chinese caption.
        /// </summary>
        private void InitializeUIResContext(){
            if(!LangRes.Instance().GetKeyRes(this.lblObjection)) this.lblObjection.Text="我的提问";
            if(!LangRes.Instance().GetKeyRes(this.lblClarify)) this.lblClarify.Text="招标人澄清";
            if(!LangRes.Instance().GetKeyRes(this.labBidFileClarify)) this.labBidFileClarify.Text="投标文件澄清";
            if(!LangRes.Instance().GetKeyRes(this.CreatObjectionBTN)) this.CreatObjectionBTN.Text="提出问题";
        }
        #endregion
        #region 包组切换
        private void cmsPackInfoName_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var item = (ToolStripMenuItem)e.ClickedItem;
            labPackInfo.Text = item.Text;
            // labPackInfo is AutoSize, so its width follows the new text; the arrow label is moved
            // to sit just right of it.
            label1.Location = new Point(labPackInfo.Location.X + labPackInfo.Width, label1.Location.Y);
            // The "所有标段" item carries Tag "" rather than null, so it reaches the inner else branch
            // and clears the filter in the same way as a null Tag.
            if (item.Tag != null)
            {
                if (item.Tag is PackInfo)
                {
                    StageId = (item.Tag as PackInfo).StageId;
                    packCode = (item.Tag as PackInfo).PackCode;
                }
                else
                {
                    StageId = "";
                    packCode = "";  
                }
            }
            else
            {
                StageId = "";
                 packCode = "";
            }
           // Reloads the active list with the new filter through InitData, so the version check
           // also applies to pack switching.
           if (name != null)
           { InitData(name); }
        }
        #endregion

        #region 初始化加载
        /// <summary>
        /// Binds the display logic of all three lists: cell getters for type, status and operation
        /// columns, the icon sets of the three FlagRendererEx renderers, and column removal when
        /// ClarifyQuestionsType is "01". In that mode the question list shows QuestionType instead
        /// of ObjectionType.
        /// </summary>
        private void initViewOperCloumn()
        {
            if (Consts.ClarifyQuestionsType == "01")
            {
                //疑问
                colType.AspectName = "QuestionType";
            }
            else
            {
                //异议
                colType.AspectName = "ObjectionType";
            }
            // Registers each flag with an image key from OperImageList and a caption; the
            // operation getters below return combinations of these flags.
            olvOperRender.Add(operation.read, "read", "查看");
            olvOperRender.Add(operation.send, "send", "发送回执");
            // Chooses which icons a row shows. Example: RecoveryStatus "01" with
            // RecoveryReceiptStatus "00" and IsClarifyReceipt on gives read | send = 0x05, so both
            // "查看" and "发送回执" are drawn. All other combinations give read only.
            colOper.AspectGetter = delegate(object o)
            {
                WELRITEC.ProjectService.Model.Objection objection = (WELRITEC.ProjectService.Model.Objection)o;

                if (objection.RecoveryStatus == "00")
                {
                    //招标人未回复
                    return operation.read;
                }
                else if (objection.RecoveryStatus == "01" && objection.RecoveryReceiptStatus == "00")
                {
                    //已回复，未确认回执
                    if (Consts.IsClarifyReceipt)
                    {
                        return operation.read | operation.send; 
                    }
                    else
                    {
                        return operation.read;
                    }
                }
                else
                {
                    //已回复且已确认回执
                    return operation.read;
                }
            };
            //提问类型
            this.colType.AspectGetter = delegate(object x)
            {
                // In "01" mode the cell shows only two labels, with "00" mapping to "异议";
                // otherwise it shows three categories, and any code other than "00" or "01" falls
                // into "综合类".
                WELRITEC.ProjectService.Model.Objection objection = (WELRITEC.ProjectService.Model.Objection)x;

                if (Consts.ClarifyQuestionsType == "01")
                {
                    if (objection.QuestionType == "00")
                        return "异议";
                    else
                        return "疑问";
                }
                else
                {
                    if (objection.ObjectionType == "00")
                        return "技术类";
                    else if (objection.ObjectionType == "01") return "商务类";
                    else return "综合类";
                }
                
            };
           //状态
            this.colStatus.AspectGetter = delegate(object x)
            {
                WELRITEC.ProjectService.Model.Objection objection = (WELRITEC.ProjectService.Model.Objection)x;

                // A reply takes precedence over read state, so a row that is both replied and read
                // shows "对方已回复".
                if (objection.RecoveryStatus == "01")
                    return "对方已回复";
                else if (objection.ReadStatus == "01")
                    return "对方已查看";
                else return "对方未查看";
            };
            if (Consts.ClarifyQuestionsType == "01")
            {
                //疑问
                colCode.IsVisible=false;
                // The column is removed from the view, not only hidden, so SetStyle's later loop
                // over Columns no longer reaches it.
                olvObjectionList.Columns.Remove(colCode);
                colObjectionTitle.Text = "标题";
            }

            #region 投标文件澄清
            bidObjectionType.AspectGetter = delegate(object x)
            {
                WELRITEC.ProjectService.Model.TenderBidClarifyInfo refuseItem = (WELRITEC.ProjectService.Model.TenderBidClarifyInfo)x;

                if (refuseItem.ClarifyType == "00")
                    return "技术类";
                else if (refuseItem.ClarifyType == "01") return "商务类";
                else return "综合类";
            };
            bidRecoveryStatus.AspectGetter = delegate(object x)
            {
                WELRITEC.ProjectService.Model.TenderBidClarifyInfo refuseItem = (WELRITEC.ProjectService.Model.TenderBidClarifyInfo)x;
                if (refuseItem.RecoveryStatus == "00")
                    return "未澄清";
                else return "已澄清";
            };
            bidFileRender.Add(operation.read, "read", "查看");
            bidFileRender.Add(operation.send, "send", "澄清");
            // An unclarified bid-file item offers only the send action, captioned "澄清", without a
            // view icon; once RecoveryStatus leaves "00" it offers only view.
            bidOper.AspectGetter = delegate(object o)
            {
                WELRITEC.ProjectService.Model.TenderBidClarifyInfo item = (WELRITEC.ProjectService.Model.TenderBidClarifyInfo)o;
                if (item.RecoveryStatus == "00")
                    return operation.send;
                else return operation.read;
            };
            if (Consts.ClarifyQuestionsType == "01")
            {
                //疑问
                bidObjectionType.IsVisible = false;
                // In "01" mode the type and number columns are dropped, and the title header is
                // renamed.
                olvBidFile.Columns.Remove(bidObjectionType);
                olvBidFile.Columns.Remove(bidCode);
                bidTiele.Text = "标题";
            }
            #endregion

            #region 招标人澄清
            olvClarifyRender.Add(FrmObjectionClarify.operation.read, "read", "查看");
            olvClarifyRender.Add(FrmObjectionClarify.operation.send, "send", "发送回执");
            olvClaType.AspectGetter = delegate(object x)
            {
                WELRITEC.ProjectService.Model.Clarify clarify = (WELRITEC.ProjectService.Model.Clarify)x;

                if (clarify.ClarifyType == "00")
                    return "技术类";
                else if (clarify.ClarifyType == "01") return "商务类";
                else return "综合类";
            };
            olvOper.AspectGetter = delegate(object o)
            {
                WELRITEC.ProjectService.Model.Clarify clarify = (WELRITEC.ProjectService.Model.Clarify)o;
                // The receipt icon is offered only while no receipt has been sent and receipts are
                // enabled globally; otherwise the row can only be viewed.
                if (clarify.ReceiptStatus == "00" && Consts.IsClarifyReceipt)
                    return FrmObjectionClarify.operation.read | FrmObjectionClarify.operation.send;
                else return FrmObjectionClarify.operation.read;
            };
            // When receipts are off, no getter is set, and the column keeps the AspectName
            // "ReceiptStatus" given in the designer.
            if (Consts.IsClarifyReceipt)
            {
                this.olvReceiptStatus.AspectGetter = delegate(object x)
                {
                    WELRITEC.ProjectService.Model.Clarify change = (WELRITEC.ProjectService.Model.Clarify)x;
                    return (change.ReceiptStatus == "00") ? "未发送回执" : "已发送回执";
                };
            }
            if (Consts.ClarifyQuestionsType == "01")
            {
                //疑问
                this.olvReceiptStatus.IsVisible = false;
                this.olvClaType.IsVisible = false;
                this.olvClarifyView.Columns.Remove(this.olvReceiptStatus);
                this.olvClarifyView.Columns.Remove(this.olvClaType);
                this.olvClarifyView.Columns.Remove(this.olvClaCode);
                olvTitle.Text = "标题";
            }
            #endregion
        }

        /// <summary>
        /// 获取异议列表
        /// </summary>
        private void LoadObjectionData()
        {
            // Runs on a worker thread. The version is read before any work so that a newer
            // InitData, made while the request is running, can be detected afterwards.
            int version = Thread.VolatileRead(ref loadVersion);
            // Control updates are marshalled to the UI thread; Invoke blocks the worker until the
            // delegate has run there.
            this.Invoke(new MethodInvoker(delegate
            {
                olvObjectionList.Items.Clear();
                panelLoading.Visible = true;
            }));
            string messInfo = string.Empty;
            List<Objection> list = FrmMainControl.FrmMainControlManager().GetObjectionList(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, tenderProjectPacks.TenderNo, tenderProjectPacks.TenderNoNumber, packCode, StageId, ref messInfo);
            if (list != null)
            {
                // The delegate's parameters are named (y, x) and compared as x against y, which
                // reverses the order so the latest CreationTime comes first.
                list.Sort(delegate(WELRITEC.ProjectService.Model.Objection y, WELRITEC.ProjectService.Model.Objection x)
                {
                    return Convert.ToDateTime(x.CreationTime).CompareTo(Convert.ToDateTime(y.CreationTime));
                });
            }
            // A stale result, where InitData ran again during the request, is discarded before it
            // reaches the view.
            if (version != Thread.VolatileRead(ref loadVersion))
                return;
            olvObjectionList.SetObjects(list);
            this.Invoke(new MethodInvoker(delegate
            {
                panelLoading.Visible = false;
            }));
        }

        /// <summary>
        /// 获取澄清列表
        /// </summary>
        private void LoadClarifyData()
        {
            // Same flow as LoadObjectionData, applied to the tenderer clarification list and
            // sorted newest first by CreatTime.
            int version = Thread.VolatileRead(ref loadVersion);
            this.Invoke(new MethodInvoker(delegate
            {
                olvClarifyView.Items.Clear();
                panelLoading.Visible = true;
            }));
            string messInfo = string.Empty;
            List<Clarify> list = FrmMainControl.FrmMainControlManager().GetClarifyList(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, tenderProjectPacks.TenderNo, tenderProjectPacks.TenderNoNumber, packCode, StageId, ref messInfo);
            if (list != null)
            {
                list.Sort(delegate(WELRITEC.ProjectService.Model.Clarify y, WELRITEC.ProjectService.Model.Clarify x)
                {
                    return Convert.ToDateTime(x.CreatTime).CompareTo(Convert.ToDateTime(y.CreatTime));
                });
            }
            if (version != Thread.VolatileRead(ref loadVersion))
                return;
            olvClarifyView.SetObjects(list);
            this.Invoke(new MethodInvoker(delegate
            {
                panelLoading.Visible = false;
            }));
        }

        /// <summary>
        /// 获取澄清列表
        /// </summary>
        private void LoadBidFileClarifyData()
        {
            // Same flow again for bid-file clarifications, with one extra step: after the objects
            // are set, the columns are auto-sized on the UI thread, before the loading panel is
            // hidden.
            int version = Thread.VolatileRead(ref loadVersion);
            this.Invoke(new MethodInvoker(delegate
            {
                olvBidFile.Items.Clear();
                panelLoading.Visible = true;
            }));
            string messInfo = string.Empty;
            List<TenderBidClarifyInfo> list = FrmMainControl.FrmMainControlManager().GetClarifyReqList(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, tenderProjectPacks.TenderNo, tenderProjectPacks.TenderNoNumber, packCode, StageId, ref messInfo);
            if (list != null)
            {
                list.Sort(delegate(WELRITEC.ProjectService.Model.TenderBidClarifyInfo y, WELRITEC.ProjectService.Model.TenderBidClarifyInfo x)
                {
                    return Convert.ToDateTime(x.CreationTime).CompareTo(Convert.ToDateTime(y.CreationTime));
                });
            }
            if (version != Thread.VolatileRead(ref loadVersion))
                return;
            olvBidFile.SetObjects(list);
            this.Invoke(new MethodInvoker(delegate
            {
                olvBidFile.AutoSizeColumns();
            }));
            this.Invoke(new MethodInvoker(delegate
            {
                panelLoading.Visible = false;
            }));
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="_name"></param>
        void InitData(string _name)
        {
            // Remembers the active list so pack changes can reload it, and bumps loadVersion
            // before starting the thread so any load still running becomes stale.
            name = _name;
            Interlocked.Increment(ref loadVersion);
            Thread thread = null;
            // Any name other than the two tab labels selects the bid-file list. The chosen panel
            // is docked to Fill and brought to front; the other two return to their undocked
            // designer positions behind it.
            if (_name == lblObjection.Name)
            {
                pnlObjection.Dock = DockStyle.Fill;
                pnlObjection.BringToFront();
                this.pnlClarify.Dock = DockStyle.None;
                this.panBidFileClarify.Dock = DockStyle.None;
                thread = new Thread(Guarded(LoadObjectionData));
            }
            else if (_name == lblClarify.Name)
            {
                pnlClarify.Dock = DockStyle.Fill;
                pnlClarify.BringToFront();
                pnlObjection.Dock = DockStyle.None;
                this.panBidFileClarify.Dock = DockStyle.None;
                thread = new Thread(Guarded(LoadClarifyData));
            }
            else
            {
               panBidFileClarify.Dock = DockStyle.Fill;
               panBidFileClarify.BringToFront();
               pnlObjection.Dock = DockStyle.None;
               pnlClarify.Dock = DockStyle.None;
               thread = new Thread(Guarded(LoadBidFileClarifyData));
            }
            // A background thread does not keep the process alive if the window closes while a
            // request is still pending.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The loads run on worker threads: a page closed while one runs ends it (its Invoke
        /// fails) without taking the program down.
        /// </summary>
        private static ThreadStart Guarded(ThreadStart load)
        {
            // Only ObjectDisposedException and InvalidOperationException are caught and logged;
            // these come from Invoke when the control is gone. Any other exception leaves the
            // worker thread uncaught.
            return () =>
            {
                try
                {
                    load();
                }
                catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    LogHelper.WriteLog("澄清答疑的加载已取消：", ex);
                }
            };
        }
        /// <summary>
        /// 激活label
        /// </summary>
        /// <param name="sender"></param>
        void ActiveLabel(object sender)
        {
            // Tag 1 marks the active label and Tag 0 marks the others; lblObjection_Paint reads
            // this to draw the underline. Only Label siblings within the same parent are reset.
            Label label = (Label)sender;
            Control parent = label.Parent;
            foreach (Control item in parent.Controls)
            {
                if (item is Label && item != label)
                {
                    item.Tag = 0;
                    item.ForeColor = Color.Black;
                    item.Invalidate();
                }
            }

            label.Tag = 1;
            label.ForeColor = Color.RoyalBlue;
            label.Invalidate();
            // Passing the label's Name is what selects the list in InitData.
            InitData(label.Name);
        }
        #endregion

        /// <summary>
        /// Gives all three lists the shared white header style and a header-drawing hook that sets
        /// the frame width to zero and the frame colour to white.
        /// </summary>
        private void SetStyle()
        {
            headerFormatStyle1.SetBackColor(Color.White);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel));

            foreach (var item in olvClarifyView.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = this.headerFormatStyle1;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
                ((OLVColumn)item).HeaderDrawing = delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                {
                    stateStyle.FrameWidth = 0F;
                    stateStyle.FrameColor = Color.White;
                    return true;
                };
            }
            foreach (var item in olvObjectionList.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = this.headerFormatStyle1;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
                ((OLVColumn)item).HeaderDrawing = delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                {
                    stateStyle.FrameWidth = 0F;
                    stateStyle.FrameColor = Color.White;
                    return true;
                };
            }
            foreach (var item in olvBidFile.Columns)
            {
                ((OLVColumn)item).HeaderFormatStyle = this.headerFormatStyle1;
                ((OLVColumn)item).HeaderTextAlign = HorizontalAlignment.Center;
                ((OLVColumn)item).HeaderDrawing = delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                {
                    stateStyle.FrameWidth = 0F;
                    stateStyle.FrameColor = Color.White;
                    return true;
                };
            }
        }

        /// <summary>
        /// HitTest.UserData holds the flag of the icon that was clicked in the operation column;
        /// clicks elsewhere leave it null and are ignored. Both actions open the same dialog, and
        /// the final argument selects receipt mode.
        /// </summary>
        private void olvObjectionList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null)
                return;
            if (e.HitTest.UserData != null)
            {
                bool isObjection = e.Item.RowObject is Objection;
                bool isClarify = e.Item.RowObject is Clarify;
                switch ((operation)e.HitTest.UserData)
                {
                    case operation.read:
                        //查看
                        FrmShowObjectionDetails f = new FrmShowObjectionDetails(tenderProjectPacks, (Objection)e.Item.RowObject, false);
                        f.submitEvent += showObjectionDetails_submitEvent;
                        // ShowDialog blocks until the dialog closes; any submitEvent it raised has
                        // already reloaded the list by then.
                        f.ShowDialog();
                        break;
                    case operation.send:
                        //发送回执
                        FrmShowObjectionDetails f1 = new FrmShowObjectionDetails(tenderProjectPacks, (Objection)e.Item.RowObject, true);
                        f1.submitEvent += showObjectionDetails_submitEvent;
                        f1.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Calls the load directly instead of going through InitData, so loadVersion is not bumped
        /// and the load runs on whichever thread raises the event.
        /// </summary>
        private void showObjectionDetails_submitEvent()
        {
            //发送回执后要求做界面刷新
            this.LoadObjectionData();

        }

        /// <summary>
        /// Mirrors olvObjectionList_CellClick for clarifications, opening FrmShowClarify in view or
        /// receipt mode.
        /// </summary>
        private void olvClarifyView_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null)
                return;
            if (e.HitTest.UserData != null)
            {
                bool isObjection = e.Item.RowObject is Clarify;
                switch ((operation)e.HitTest.UserData)
                {
                    case operation.read:
                        FrmShowClarify f = new FrmShowClarify((Clarify)e.Item.RowObject, this.tenderProjectPacks, false);
                        f.submitEvent += this.showClarify_submitEvent;
                        f.ShowDialog();
                        break;
                    case operation.send:
                        FrmShowClarify f1 = new FrmShowClarify((Clarify)e.Item.RowObject, this.tenderProjectPacks, true);
                        f1.submitEvent += this.showClarify_submitEvent;
                        f1.ShowDialog();
                        break;
                }
            }
        }

        private void showClarify_submitEvent()
        {
            //发送回执后要求做界面刷新
            this.LoadClarifyData();

        }

        /// <summary>
        /// Only the send ("澄清") dialog subscribes to submitEvent; closing the view-only dialog does
        /// not reload the list.
        /// </summary>
        private void olvBidFile_CellClick(object sender, CellClickEventArgs e)
        {
           if (e.Item == null || e.Item.RowObject == null)
                return;
            if (e.HitTest.UserData != null)
            {
                switch ((operation)e.HitTest.UserData)
                {
                    case operation.read:
                       FrmShowReply f=new FrmShowReply(e.Item.RowObject, false, this.tenderProjectPacks);
                       f.ShowDialog();
                        break;
                    case operation.send:
                       FrmShowReply f1 = new FrmShowReply(e.Item.RowObject, true, this.tenderProjectPacks);
                       f1.submitEvent += this.showFrm_submitEvent;
                       f1.ShowDialog();
                        break;
                }
            }
        }
        private void showFrm_submitEvent()
        {
            //澄清后要求做界面刷新
            this.LoadBidFileClarifyData();
        }
        #region 事件
        /// <summary>
        /// The "提出问题" button is shown only on the user's own question list and is hidden on the
        /// other two.
        /// </summary>
        private void lblObjection_Click(object sender, EventArgs e)
        {
            this.ActiveLabel(sender);
            this.CreatObjectionBTN.Visible = true;
        }

        private void lblClarify_Click(object sender, EventArgs e)
        {
            this.ActiveLabel(sender);
            this.CreatObjectionBTN.Visible = false;
        }
        private void labBidFileClarify_Click(object sender, EventArgs e)
        {
            this.ActiveLabel(sender);
            this.CreatObjectionBTN.Visible = false;
        }

        /// <summary>
        /// Shared Paint handler for all three tab labels. The active one gets a bar in its text
        /// colour along its bottom edge: the rectangle starts at Height - 2 and is clipped by the
        /// label, so with Height 39 it fills rows 37 and 38.
        /// </summary>
        private void lblObjection_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (label.Tag != null && label.Tag.ToString() == "1")
            {
                Rectangle rc = new Rectangle(0, label.Height - 2, label.Width, label.Height);
                using (SolidBrush brush = new SolidBrush(label.ForeColor))
                {
                    e.Graphics.FillRectangle(brush, rc);
                }
            }
        }

        /// <summary>
        /// The list can be reloaded both by submitEvent during the dialog and again when the dialog
        /// returns OK.
        /// </summary>
        private void CreatObjectionBTN_Click(object sender, EventArgs e)
        {
            CreatObjection f = new CreatObjection(tenderProjectPacks);
            f.submitEvent += showObjectionDetails_submitEvent;
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.LoadObjectionData();
            }
        }

        private void labPackInfo_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(this.labPackInfo, cmsPackInfoName);
        }

        /// <summary>
        /// Builds the pack menu, with "所有标段" first and then one item per PackInfo carrying it as
        /// Tag. It subscribes the click handler and then activates the question list, which starts
        /// the first load.
        /// </summary>
        private void FrmObjectionClarify_Load(object sender, EventArgs e)
        {
            var it = new ToolStripMenuItem();
            it.Text = "所有标段";
            it.Tag = "";
            cmsPackInfoName.Items.Add(it);
            foreach (var item in tenderProjectPacks.PackInfoList)
            {
                var item1 = new ToolStripMenuItem();
                item1.Text = item.PackName;
                item1.Tag = item;
                cmsPackInfoName.Items.Add(item1);
            }
            cmsPackInfoName.ItemClicked += cmsPackInfoName_ItemClicked;

            ActiveLabel(lblObjection);
        }
        #endregion

        /// <summary>
        /// Values are distinct bits so they can be ORed into one cell value; each renderer draws
        /// one icon per set bit that was registered with it.
        /// </summary>
        private enum operation
        {
            read = 0x01,
            readReceipt = 0x02,
            send = 0x04
        }
    }
}
