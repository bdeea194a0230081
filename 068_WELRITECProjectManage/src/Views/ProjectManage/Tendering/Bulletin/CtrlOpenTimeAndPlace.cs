/*
 * Loads, shows and saves the bid-opening time and place for the current tender project, using the
 * bulletin service calls when Constants.tenderProjectInfo.TenderMethod is "00" and the invitation
 * calls otherwise. The constructor fixes requestSource and starts AsyncGetData, which fetches
 * three objects on a background thread and then, on the UI thread, builds radio-button groups and
 * fills the pickers and text boxes according to the submit channel "00" or "01". Each row is shown
 * or hidden by setting its panel height to 40 or 0. OpeningMethod_CheckedChanged writes those
 * heights and IsValid reads them. Save does not call IsValid itself; it copies the control values
 * back into the loaded BulletinOpenInfo and sends it through SaveBulletinOpenInfo.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using WELRITEC.BaseLibrary;
using System.Drawing;
using WELRITEC.Res;
using WELRITEC.ProjectManageService.Model;
using Comm.Library;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlOpenTimeAndPlace : UserControl, IOperate
    {
        /// <summary>
        /// 公告开标时间及地点初始化信息
        /// </summary>
        private BulletinOpenInitInfo _bulletinOpenInitInfo;

        /// <summary>
        /// Its SubmitChannel decides which rows are built and filled, and which fields IsValid and
        /// Save handle. While it is null, IsValid skips the address check and Save returns true
        /// without saving.
        /// </summary>
        private BidDocumentSubmitChannel _bidDocumentSubmitChannel;

        /// <summary>
        /// The loaded record that Save edits in place and sends back, so fields the UI does not
        /// touch keep their loaded values. While it is null, Save returns true and nothing is sent.
        /// </summary>
        private BulletinOpenInfo _bulletinOpenInfo;

        /// <summary>
        /// 请求来源
        /// </summary>
        private string requestSource = string.Empty;

        /// <summary>
        /// 构造
        /// </summary>
        public CtrlOpenTimeAndPlace()
        {
            // Must run before AsyncGetData, which sets heights and visibility on the
            // designer-created panels.
            InitializeComponent();

            // Maps the two project codes to requestSource: "00"/"01" gives "01", "00"/"00" gives
            // "00", "01"/"01" gives "04" and "01"/"00" gives "03". Any other combination leaves
            // the empty string, and Save sends it as it is.
            if (Constants.tenderProjectInfo.TenderMethod == "00") // 招标公告
            {
                if (Constants.tenderProjectInfo.QualificationMethod == "01") // 资审
                    this.requestSource = "01";

                if (Constants.tenderProjectInfo.QualificationMethod == "00") // 无资审
                    this.requestSource = "00";
            }
            else if (Constants.tenderProjectInfo.TenderMethod == "01") // 投标邀请书
            {
                if (Constants.tenderProjectInfo.QualificationMethod == "01") // 资审
                    this.requestSource = "04";

                if (Constants.tenderProjectInfo.QualificationMethod == "00") // 无资审
                    this.requestSource = "03";
            }

            // Runs from the constructor, before the control has a window handle; the worker thread
            // waits for the handle before touching the UI.
            this.AsyncGetData();
        }

        /// <summary>
        /// 异步加载控件相关数据
        /// </summary>
        private void AsyncGetData()
        {
            // The service calls write into these locals by ref. The UI-thread lambda captures them
            // to build its error messages.
            string strGetBulletinOpenInitInfoError = string.Empty;
            string strGetBidDocumentSubmitChannelError = string.Empty;
            string strQueryBulletinOpenInfoError = string.Empty;

            // The spinner stays visible until the UI-thread part runs, including when that part
            // returns early on a load failure.
            this.picLoading.Visible = true;

            // Collapses every row to height 0 so nothing shows before the data arrives. After a
            // load failure they all stay collapsed.
            this.pnlDecryptContent.Height = 0;
            this.pnlOpenMethod.Height = 0;
            this.pnlOpenMethod2.Height = 0;
            this.pnlTime.Height = 0;
            this.pnlAddress1.Height = 0;
            this.pnlAddress2.Height = 0;

            // All service calls run on this thread so the UI does not block while they run.
            // Controls are only touched inside mi, which is marshalled back to the UI thread.
            Thread loadThread = new Thread(new ThreadStart(() =>
            {
                if (Constants.tenderProjectInfo.TenderMethod == "00") // 公告
                {
                    // The three results are stored in fields so that IsValid and Save can use them
                    // later. Each call that fails returns null and leaves its error text in the
                    // matching local.
                    this._bulletinOpenInitInfo = FrmMainControl.Manager.GetBulletinOpenInitInfo(ref strGetBulletinOpenInitInfoError);

                    this._bidDocumentSubmitChannel = FrmMainControl.Manager.QueryBidDocumentSubmitChannel(Constants.bulletinId, ref strGetBidDocumentSubmitChannelError);

                    this._bulletinOpenInfo = FrmMainControl.Manager.QueryBulletinOpenInfo(Constants.bulletinId, ref strQueryBulletinOpenInfoError);
                } 
                else // 投标邀请书
                {
                    // Invitation variant of the same three loads, keyed by Constants.invitationId
                    // instead of Constants.bulletinId.
                    this._bulletinOpenInitInfo = FrmMainControl.Manager.GetInvitationOpenInitInfo(ref strGetBulletinOpenInitInfoError);

                    this._bidDocumentSubmitChannel = FrmMainControl.Manager.QueryBidDocumentSubmitChannelInvitation(Constants.invitationId, ref strGetBidDocumentSubmitChannelError);

                    this._bulletinOpenInfo = FrmMainControl.Manager.QueryBulletinOpenInfoInvitation(Constants.invitationId, ref strQueryBulletinOpenInfoError);
                }

                // Runs on the UI thread through Invoke. It checks the three loads in order and
                // stops at the first null, so later rows are never built.
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    this.picLoading.Visible = false;

                    if (this._bulletinOpenInitInfo == null) // 获取开标方式字典初始化信息失败
                    {
                        FrmMessage.Show("获取开标方式字典初始化信息异常，" + strGetBulletinOpenInitInfoError);
                        LogHelper.WriteLog("获取开标方式字典初始化信息异常，" + strGetBulletinOpenInitInfoError);
                        return;
                    }

                    if (this._bidDocumentSubmitChannel == null) // 获取投标文件递交途径信息失败
                    {
                        FrmMessage.Show("获取投标文件递交途径信息异常，" + strGetBidDocumentSubmitChannelError);
                        LogHelper.WriteLog("获取投标文件递交途径信息异常，" + strGetBidDocumentSubmitChannelError);
                        return;
                    }

                    if (this._bulletinOpenInfo == null) // 获取开标时间地点数据信息失败
                    {
                        FrmMessage.Show("获取开标时间地点数据信息异常，" + strQueryBulletinOpenInfoError);
                        LogHelper.WriteLog("获取开标时间地点数据信息异常，" + strQueryBulletinOpenInfoError);
                        return;
                    }

                    // Channel "00" builds the four radio groups and shows the decryption and first
                    // address rows. Channel "01" shows only the time and the selectable address
                    // rows. Any other value leaves every row collapsed.
                    if (this._bidDocumentSubmitChannel.SubmitChannel == "00")
                    {
                        #region 生成控件

                        #region 初始化标书解密方式
                        if (this._bulletinOpenInitInfo.DecryptionMethod != null
                            && this._bulletinOpenInitInfo.DecryptionMethod.TypeList != null)
                        {
                            // Iterates from last to first. Each button is docked Left, and
                            // WinForms lays out docked controls in reverse z-order, so the items
                            // appear left to right in list order. Panel.Controls, however, holds
                            // them in reversed list order.
                            for (int i = this._bulletinOpenInitInfo.DecryptionMethod.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton myradiobutton = new RadioButton();
                                myradiobutton.AutoSize = true;
                                myradiobutton.Tag = this._bulletinOpenInitInfo.DecryptionMethod.TypeList[i];
                                myradiobutton.Font = this.pnlDecryptType.Font;
                                myradiobutton.Text = this._bulletinOpenInitInfo.DecryptionMethod.TypeList[i].Typename;
                                myradiobutton.Dock = DockStyle.Left;
                                this.pnlDecryptType.Controls.Add(myradiobutton);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化标书解密方式异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化标书解密方式异常，接口中获取的信息为空");
                        }
                        #endregion

                        #region 初始化开标方式
                        if (this._bulletinOpenInitInfo.OpeningMethod != null
                            && this._bulletinOpenInitInfo.OpeningMethod.TypeList != null)
                        {
                            for (int i = this._bulletinOpenInitInfo.OpeningMethod.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton myradiobutton = new RadioButton();
                                myradiobutton.AutoSize = true;
                                // Only this group has a handler. Setting Checked during the value
                                // pass below raises it, and it switches between the single-time
                                // row and the two time rows.
                                myradiobutton.CheckedChanged += new EventHandler(OpeningMethod_CheckedChanged);
                                myradiobutton.Tag = this._bulletinOpenInitInfo.OpeningMethod.TypeList[i];
                                myradiobutton.Font = this.pnlOpenType.Font;
                                myradiobutton.Text = this._bulletinOpenInitInfo.OpeningMethod.TypeList[i].Typename;
                                myradiobutton.Dock = DockStyle.Left;
                                this.pnlOpenType.Controls.Add(myradiobutton);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化开标方式异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化开标方式异常，接口中获取的信息为空");
                        }
                        #endregion

                        #region 初始化投标规则
                        if (this._bulletinOpenInitInfo.IsSubmitBidPrice != null
                            && this._bulletinOpenInitInfo.IsSubmitBidPrice.TypeList != null)
                        {
                            for (int i = this._bulletinOpenInitInfo.IsSubmitBidPrice.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton myradiobutton = new RadioButton();
                                myradiobutton.AutoSize = true;
                                myradiobutton.Tag = this._bulletinOpenInitInfo.IsSubmitBidPrice.TypeList[i];
                                myradiobutton.Font = this.pnlTenderRules.Font;
                                myradiobutton.Text = this._bulletinOpenInitInfo.IsSubmitBidPrice.TypeList[i].Typename;
                                myradiobutton.Dock = DockStyle.Left;
                                this.pnlTenderRules.Controls.Add(myradiobutton);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化第一阶段投标规则异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化第一阶段投标规则异常，接口中获取的信息为空");
                        }
                        #endregion

                        #region 初始化两步法开标顺序
                        if (this._bulletinOpenInitInfo.TwoBidOpeningMethod != null
                            && this._bulletinOpenInitInfo.TwoBidOpeningMethod.TypeList != null)
                        {
                            for (int i = this._bulletinOpenInitInfo.TwoBidOpeningMethod.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton myradiobutton = new RadioButton();
                                myradiobutton.AutoSize = true;
                                myradiobutton.Tag = this._bulletinOpenInitInfo.TwoBidOpeningMethod.TypeList[i];
                                myradiobutton.Font = this.pnlTwoMethod.Font;
                                myradiobutton.Text = this._bulletinOpenInitInfo.TwoBidOpeningMethod.TypeList[i].Typename;
                                myradiobutton.Dock = DockStyle.Left;
                                this.pnlTwoMethod.Controls.Add(myradiobutton);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化两步法开标顺序异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化两步法开标顺序异常，接口中获取的信息为空");
                        }
                        #endregion

                        // 开标地点
                        this.txtAddress.Text = this._bulletinOpenInitInfo == null ? "" : this._bulletinOpenInitInfo.OpenBidDetailAddress;
                        #endregion

                        #region 给控件赋值

                        #region 开标时间
                        if (this._bulletinOpenInfo != null)
                        {
                            // An empty string leaves the picker at its designer default. An
                            // unparseable string such as "abc" makes TryParse fail, and the picker
                            // is set to the current time.
                            if (!string.IsNullOrEmpty(this._bulletinOpenInfo.OpenBidStartTime))
                            {
                                DateTime dtOpenBid = DateTime.Now;
                                if (!DateTime.TryParse(this._bulletinOpenInfo.OpenBidStartTime, out dtOpenBid))
                                    dtOpenBid = DateTime.Now;
                                this.dtpOpenTime.Value = dtOpenBid;
                            }
                        }
                        #endregion

                        #region 商务技术开标时间
                        if (this._bulletinOpenInfo != null)
                        {
                            // Same parse rule as the opening time. This picker sits in
                            // pnlOpenMethod2, which only appears when the opening method with code
                            // "01" is checked.
                            if (!string.IsNullOrEmpty(this._bulletinOpenInfo.TechnicalOpenBidStartTime))
                            {
                                DateTime dtOpenBid = DateTime.Now;
                                if (!DateTime.TryParse(this._bulletinOpenInfo.TechnicalOpenBidStartTime, out dtOpenBid))
                                    dtOpenBid = DateTime.Now;
                                this.dtpTechnicalOpenBidStartTime.Value = dtOpenBid;
                            }
                        }
                        #endregion

                        #region 经济开标时间
                        if (this._bulletinOpenInfo != null)
                        {
                            // Same parse rule again. This picker is created hidden and is never
                            // made visible here, but Save still writes its value.
                            if (!string.IsNullOrEmpty(this._bulletinOpenInfo.EconomicOpenBidStartTime))
                            {
                                DateTime dtOpenBid = DateTime.Now;
                                if (!DateTime.TryParse(this._bulletinOpenInfo.EconomicOpenBidStartTime, out dtOpenBid))
                                    dtOpenBid = DateTime.Now;
                                this.dtpEconomicOpenBidStartTime.Value = dtOpenBid;
                            }
                        }
                        #endregion

                        #region 标书解密方式
                        // Selects the button whose Typecode equals the stored value. With no
                        // stored value, the else branch uses code "01" instead. If nothing
                        // matches, no button in the group is checked.
                        if (this._bulletinOpenInfo != null
                            && !string.IsNullOrEmpty(this._bulletinOpenInfo.BidDocumentDecryptionMethod))
                        {
                            // The cast in foreach assumes every child of pnlDecryptType is a
                            // RadioButton; any other control added to this panel would throw
                            // InvalidCastException.
                            foreach (RadioButton myradio in this.pnlDecryptType.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                // A button without a TypeItem tag is checked and ends the search.
                                // The loop walks the reversed order described above, so with two
                                // candidates the one from the later list entry wins.
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == this._bulletinOpenInfo.BidDocumentDecryptionMethod)
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (RadioButton myradio in this.pnlDecryptType.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == "01")
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        #endregion

                        #region 开标方式
                        // When "01" is selected here, the handler shows the two time rows and
                        // hides the single time row. Any other code, including the default "00",
                        // does the reverse. If no button matches, every time row stays collapsed.
                        if (this._bulletinOpenInfo != null
                            && !string.IsNullOrEmpty(this._bulletinOpenInfo.IsTwoBidOpening))
                        {
                            foreach (RadioButton myradio in this.pnlOpenType.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == this._bulletinOpenInfo.IsTwoBidOpening)
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (RadioButton myradio in this.pnlOpenType.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == "00")
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        #endregion

                        #region 第一阶段投标规则
                        // Same matching rule, with default code "00", for the first-stage bidding
                        // rules group.
                        if (this._bulletinOpenInfo != null
                            && !string.IsNullOrEmpty(this._bulletinOpenInfo.IsSubmitBidPrice))
                        {
                            foreach (RadioButton myradio in this.pnlTenderRules.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == this._bulletinOpenInfo.IsSubmitBidPrice)
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (RadioButton myradio in this.pnlTenderRules.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == "00")
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        #endregion

                        #region 两步法开标顺序
                        // Same matching rule, with default code "00". Its panel pnlTwoMethod is
                        // created hidden, so the choice is made but not shown.
                        if (this._bulletinOpenInfo != null
                            && !string.IsNullOrEmpty(this._bulletinOpenInfo.TwoBidOpeningMethod))
                        {
                            foreach (RadioButton myradio in this.pnlTwoMethod.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == this._bulletinOpenInfo.TwoBidOpeningMethod)
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (RadioButton myradio in this.pnlTwoMethod.Controls)
                            {
                                TypeItem mytype = myradio.Tag as TypeItem;
                                if (mytype == null)
                                {
                                    myradio.Checked = true;
                                    break;
                                }

                                if (mytype.Typecode == "00")
                                {
                                    myradio.Checked = true;
                                    break;
                                }
                            }
                        }
                        #endregion

                        #endregion

                        #region 结束新增 / 修改状态
                        // Shown last, after the handler has already set the heights of the time
                        // rows during the opening-method pass.
                        this.pnlDecryptContent.Height = 40;
                        this.pnlAddress1.Height = 40;
                        #endregion
                    }
                    else if (this._bidDocumentSubmitChannel.SubmitChannel == "01")
                    {
                        #region 生成控件
                        // Online channel: only the single opening time and the selectable address
                        // row appear. pnlTime stays at 40 here because no opening-method buttons
                        // exist to change it.
                        this.pnlTime.Height = 40;
                        this.pnlAddress2.Height = 40;
                        #endregion

                        #region 给控件赋值

                        #region 开标时间
                        if (this._bulletinOpenInfo != null)
                        {
                            if (!string.IsNullOrEmpty(this._bulletinOpenInfo.OpenBidStartTime))
                            {
                                DateTime dtOpenBid = DateTime.Now;
                                if (!DateTime.TryParse(this._bulletinOpenInfo.OpenBidStartTime, out dtOpenBid))
                                    dtOpenBid = DateTime.Now;
                                this.dtpOpenTime.Value = dtOpenBid;
                            }
                        }
                        #endregion

                        #region 开标地点
                        if (this._bulletinOpenInfo != null)
                        {
                            // The text is what the user sees and what IsValid checks. The Tag
                            // carries the area code that Save sends back as OpenBidAddressCode.
                            this.txtAddress2.Text = this._bulletinOpenInfo.OpenBidAddress;
                            this.txtAddress2.Tag = this._bulletinOpenInfo.OpenBidAddressCode;
                            // 具体时间地址
                            this.txtAddress3.Text = this._bulletinOpenInfo.OpenBidDetailAddress;
                        }
                        #endregion

                        #endregion
                    }
                });

                // Polls IsHandleCreated without sleeping until the window exists, then runs mi
                // synchronously on the UI thread. Because Invoke blocks, the fields set above are
                // visible to mi.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
            }));
            // A background thread does not keep the process alive if it is still waiting when the
            // application closes.
            loadThread.IsBackground = true;
            loadThread.Start();
        }

        /// <summary>
        /// 开标方式单选按钮事件处理
        /// </summary>
        private void OpeningMethod_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton myradio = sender as RadioButton;
            // Unchecking the previous button also raises this event, so only the newly checked
            // button acts. Its Typecode picks the layout.
            if (myradio.Checked)
            {
                TypeItem mytype = myradio.Tag as TypeItem;
                if (mytype != null && mytype.Typecode == "01")
                {
                    // Code "01" shows the technical and economic time rows and hides the single
                    // opening time. IsValid relies on this height to decide which picker to
                    // compare.
                    this.pnlOpenMethod.Height = 40;
                    this.pnlOpenMethod2.Height = 40;
                    this.pnlTime.Height = 0;
                }
                else
                {
                    this.pnlOpenMethod.Height = 0;
                    this.pnlOpenMethod2.Height = 0;
                    this.pnlTime.Height = 40;
                }
            }
        }

        /// <summary>
        /// 保存之前检验必填项
        /// </summary>
        public bool IsValid()
        {
            // The comparisons below read Constants.BidSubmitEndTime directly.
            var endTime = Constants.BidSubmitEndTime;

            // A nonzero pnlTime height means the single-time layout, either channel "01" or an
            // opening method other than "01". Otherwise, including when every row is collapsed
            // after a failed load, the technical opening time is compared instead.
            if (pnlTime.Height > 0)
            {
                // CompareDateTime treats times less than a whole minute apart as equal. The
                // economic opening time is never checked.
                if (!CompareDateTime(Constants.BidSubmitEndTime, dtpOpenTime.Value))
                {
                    dtpOpenTime.Focus();
                    FrmMessage.Show("【开标时间】应等于【投标截止时间】");
                    return false;
                }
            }
            else
            {
                if (!CompareDateTime(Constants.BidSubmitEndTime, dtpTechnicalOpenBidStartTime.Value))
                {
                    dtpTechnicalOpenBidStartTime.Focus();
                    FrmMessage.Show("【商务技术开标时间】应等于【投标截止时间】");
                    return false;
                }
            }

            // Without channel data there is nothing further to check. Only the time check above
            // has run.
            if (this._bidDocumentSubmitChannel == null)
                return true;

            if (this._bidDocumentSubmitChannel.SubmitChannel == "00") // 线下递交
            {
                return true;
            }
            else if (this._bidDocumentSubmitChannel.SubmitChannel == "01") // 线上递交
            {
                // Only the displayed area name is checked. The detail address in txtAddress3 may
                // stay empty.
                if (this.txtAddress2.Text == "") // 开标地点
                {
                    FrmMessage.Show("请选择开标地点！");
                    this.btnAddress.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 核对输入的时间差是否为0
        /// 开标时保证正常开标的
        /// </summary>
        /// <param name="dtFrm"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        private bool CompareDateTime(DateTime dtFrm, DateTime dtEnd)
        {
            try
            {
                // Subtracts the first argument from the second and truncates TotalMinutes toward
                // zero. For example, 59 seconds later gives 0.98 and passes, 61 seconds gives 1
                // and fails, and 59 seconds earlier gives -0.98, which truncates to 0 and also
                // passes.
                TimeSpan sp = dtEnd.Subtract(dtFrm);

                return ((int)sp.TotalMinutes == 0);
            }
            catch (Exception)
            {
                // Any exception from the subtraction counts as not equal.
                return false;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // Skipping the save when loading failed means nothing is sent to the service. Because
            // true is returned, the caller cannot tell this case from a successful save.
            if (this._bulletinOpenInfo == null)
                return true;

            if (this._bidDocumentSubmitChannel == null)
                return true;

            #region 获取数据
            if (this._bidDocumentSubmitChannel.SubmitChannel == "00") // 线下递交
            {
                #region 标书解密方式
                // Copies the Typecode of the first checked button in each group. If no button in a
                // group is checked, that field keeps its loaded value.
                foreach (RadioButton myradio in this.pnlDecryptType.Controls)
                {
                    if (myradio.Checked)
                    {
                        TypeItem mytype = myradio.Tag as TypeItem;
                        // Assumes the checked button carries a TypeItem tag; the loop above fills
                        // every tag from the list.
                        this._bulletinOpenInfo.BidDocumentDecryptionMethod = mytype.Typecode;
                        break;
                    }
                }
                #endregion

                #region 开标方式
                foreach (RadioButton myradio in this.pnlOpenType.Controls)
                {
                    if (myradio.Checked)
                    {
                        TypeItem mytype = myradio.Tag as TypeItem;
                        this._bulletinOpenInfo.IsTwoBidOpening = mytype.Typecode;
                        break;
                    }
                }
                #endregion

                #region 第一阶段投标规则
                foreach (RadioButton myradio in this.pnlTenderRules.Controls)
                {
                    if (myradio.Checked)
                    {
                        TypeItem mytype = myradio.Tag as TypeItem;
                        this._bulletinOpenInfo.IsSubmitBidPrice = mytype.Typecode;
                        break;
                    }
                }
                #endregion

                #region 两步法开标顺序
                foreach (RadioButton myradio in this.pnlTwoMethod.Controls)
                {
                    if (myradio.Checked)
                    {
                        TypeItem mytype = myradio.Tag as TypeItem;
                        this._bulletinOpenInfo.TwoBidOpeningMethod = mytype.Typecode;
                        break;
                    }
                }
                #endregion

                #region 商务技术开标时间
                // All three times are written in the offline channel, even when their rows are
                // hidden, using a four-digit year and seconds.
                this._bulletinOpenInfo.TechnicalOpenBidStartTime = this.dtpTechnicalOpenBidStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                #endregion

                #region 经济开标时间
                this._bulletinOpenInfo.EconomicOpenBidStartTime = this.dtpEconomicOpenBidStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                #endregion

                #region 开标时间
                this._bulletinOpenInfo.OpenBidStartTime = this.dtpOpenTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                #endregion

                #region 具体时间地址
                // txtAddress is read-only and is filled from the init info's detail address, so
                // this sends that text back.
                this._bulletinOpenInfo.OpenBidDetailAddress = this.txtAddress.Text;
                #endregion
            }
            else if (this._bidDocumentSubmitChannel.SubmitChannel == "01") // 线上递交
            {
                #region 开标时间
                this._bulletinOpenInfo.OpenBidStartTime = this.dtpOpenTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                #endregion

                #region 开标地点
                // The area name and code come either from the loaded record or from the last OK in
                // the address dialog.
                this._bulletinOpenInfo.OpenBidAddress = this.txtAddress2.Text;
                // A Tag that was never set is sent as a null code rather than an empty string.
                this._bulletinOpenInfo.OpenBidAddressCode = this.txtAddress2.Tag == null ? null : this.txtAddress2.Tag.ToString();
                #endregion

                #region 具体时间地址
                this._bulletinOpenInfo.OpenBidDetailAddress = this.txtAddress3.Text;
                #endregion
            }
            #endregion

            #region 其他数据赋值
            // These two fields are set for either channel, and also when the channel is neither
            // "00" nor "01"; in that case only they change before sending.
            this._bulletinOpenInfo.TenderId = Constants.tenderProjectInfo.Id;
            this._bulletinOpenInfo.RequestSource = this.requestSource;
            #endregion

            string strSaveBulletinOpenInfoError = string.Empty;
            // The service writes its error text into the local by ref when it reports failure.
            bool isSaveBulletinOpenInfoSuccess = FrmMainControl.Manager.SaveBulletinOpenInfo(this._bulletinOpenInfo, ref strSaveBulletinOpenInfoError);

            // On failure the edited values stay in _bulletinOpenInfo, so a second Save sends them
            // again.
            if (!isSaveBulletinOpenInfoSuccess)
            {
                LogHelper.WriteLog("保存开标时间及地点信息失败，" + strSaveBulletinOpenInfoError);
                FrmMessage.Show("保存开标时间及地点信息失败，" + strSaveBulletinOpenInfoError);
                return false;
            }

            LogHelper.WriteLog("保存开标时间及地点信息成功");
            return true;
        }

        /// <summary>
        /// 开标地点-选择事件
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            FrmSelectProjectArea myForm = new FrmSelectProjectArea();
            myForm.Text = "请选择开标地点";

            // Opens the dialog modally, owned by this control. Cancelling leaves the current text
            // and code unchanged.
            if (myForm.ShowDialog(this) == DialogResult.OK)
            {
                this.txtAddress2.Text = myForm.ConfirmString;
                // The code goes into the Tag so that Save can send it next to the displayed name.
                this.txtAddress2.Tag = myForm.ConfirmAreaCode;
            }
            // Runs after both OK and cancel, because a form shown with ShowDialog is not disposed
            // when it closes.
            myForm.Dispose();
        }
    }
}
