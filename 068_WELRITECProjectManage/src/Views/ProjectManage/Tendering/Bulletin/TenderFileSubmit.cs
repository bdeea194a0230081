/*
 * A form section where bidders set how tender files are submitted, the two deadlines and the
 * submission address. RefreshData starts a background thread that loads the channel dictionary and
 * the current submission record. The thread then returns to the UI thread to build one radio
 * button per channel, fill the pickers and address boxes, and check a default button. The checked
 * button decides which of pnlAddress1 or pnlAddress2 gets height 40, and IsValid and Save read
 * that height to learn which address mode is active. IsValid checks dates and address, Save copies
 * the form into the loaded record and posts it, and both read shared values on Constants.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using System.Threading;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public class TenderFileSubmit : UserControl, IOperate
    {
        /// <summary>
        /// Holds the channel type list and the shared detail address. It stays null until the
        /// worker thread in AsyncGetData assigns it.
        /// </summary>
        private BidDocumentSubmitChannelInitInfo _bidDocumentSubmitChannelInitInfo;
        /// <summary>
        /// The submission record loaded by AsyncGetData, then changed in place and sent by Save.
        /// While it is null, Save returns true without contacting the service.
        /// </summary>
        private BidFileSubmitInfo _bidFileSubmitInfo;
        private PanelEx panelEx1;
        private PanelEx pnlDecryptContent;
        private Label label51;
        private Label lblPurchaserName;
        private PanelEx pnlDecryptType;
        private PanelEx panelPartTwoHeader;
        private PanelEx pnlAddress1;
        private Label label6;
        private PanelEx panelEx4;
        private Label label3;
        private Label label4;
        private PanelEx panelEx2;
        private Label label1;
        private Label label2;
        private DateTimePicker dtpAcceptAnsweringQuestionsEndTime;
        private DateTimePicker dtpSubmitEndTime;
        private PanelEx panelEx25;
        private TextBox txtAddress;
        private PanelEx pnlAddress2;
        private Label label13;
        private PanelEx panelEx3;
        private TextBox txtAddress3;
        private Button btnAddress;
        private PanelEx panelEx5;
        private TextBox txtAddress2;
        private Label label5;
        private PictureBox picLoading;
        //投标人提交投标文件途径
        string requestSource = string.Empty;
        private IContainer components = null;

        public TenderFileSubmit()
        {
            InitializeComponent();

            //投标人提交投标文件途径（报名和不报名）请求来源（00电子标报名，01电子标不报名，03：纸质标报名，04.纸质标不报名）
            if (Constants.tenderProjectInfo.TenderMethod == "00")
            {
                // Maps tender method and qualification method to a request source code that Save
                // sends. For example, TenderMethod "01" with QualificationMethod "00" gives "03".
                // Any other combination leaves the code empty.
                if (Constants.tenderProjectInfo.QualificationMethod == "01") //报名
                    requestSource = "01";

                if (Constants.tenderProjectInfo.QualificationMethod == "00") //未报名
                    requestSource = "00";
            }
            else if (Constants.tenderProjectInfo.TenderMethod == "01")
            {
                if (Constants.tenderProjectInfo.QualificationMethod == "01") //报名
                    requestSource = "04";

                if (Constants.tenderProjectInfo.QualificationMethod == "00") //未报名
                    requestSource = "03";
            }
        }

        public void RefreshData()
        {
            // Returns at once; the fields and controls are filled later, once the worker thread
            // has finished.
            AsyncGetData();
        }

        /// <summary>
        /// 异步获取数据
        /// </summary>
        private void AsyncGetData()
        {
            // These strings are captured by both lambdas: the service calls write them by ref on
            // the worker thread, and the UI continuation reads them for the error messages.
            string strErrorInfo1 = String.Empty;
            string strErrorInfo2 = String.Empty;

            picLoading.Visible = true;
            // Both address rows stay collapsed until a channel radio button becomes checked and
            // its handler expands one of them.
            pnlAddress1.Height = 0;
            pnlAddress2.Height = 0;
            // Disposes the radio buttons from the previous refresh, walking from the end so that
            // each index stays valid as the collection shrinks.
            for (int i = pnlDecryptType.Controls.Count - 1; i > -1; i--)
                pnlDecryptType.Controls[i].Dispose();
            pnlDecryptType.Controls.Clear();

            // Runs the service calls off the UI thread. IsBackground means this thread does not
            // keep the process alive if the application exits.
            new Thread(() =>
            {
                //获取投标文件递交字典初始化信息
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    // The bulletin path uses Constants.bulletinId; every other tender method takes
                    // the invitation calls with Constants.invitationId.
                    _bidDocumentSubmitChannelInitInfo = FrmMainControl.Manager.GetBidDocumentSubmitChannelInitInfo(ref strErrorInfo1);
                    _bidFileSubmitInfo = FrmMainControl.Manager.QueryBidFileSubmitInfo(Constants.bulletinId, ref strErrorInfo2);
                }
                else
                {
                    _bidDocumentSubmitChannelInitInfo = FrmMainControl.Manager.GetBidDocumentSubmitChannelInitInfoInvitation(ref strErrorInfo1);
                    _bidFileSubmitInfo = FrmMainControl.Manager.QueryBidFileSubmitInfoInvitation(Constants.invitationId , ref strErrorInfo2);
                }

                // This continuation touches controls, so it must run on the UI thread through
                // Invoke.
                MethodInvoker method = new MethodInvoker(() =>
                {
                    picLoading.Visible = false;

                    // The dictionary is checked first, so when both calls fail only the dictionary
                    // error is shown and logged.
                    if (_bidDocumentSubmitChannelInitInfo == null)
                    {
                        FrmMessage.Show("获取投标文件递交字典初始化信息异常，" + strErrorInfo1);
                        LogHelper.WriteLog("获取投标文件递交字典初始化信息异常，" + strErrorInfo1);
                        return;
                    }
                    else if (_bidFileSubmitInfo == null)
                    {
                        FrmMessage.Show("获取投标文件递交信息异常，" + strErrorInfo2);
                        LogHelper.WriteLog("获取投标文件递交信息异常，" + strErrorInfo2);
                        return;
                    }
                    //初始化投标文件解开方式
                    if (_bidDocumentSubmitChannelInitInfo.BidFileSubmitMethod != null && _bidDocumentSubmitChannelInitInfo.BidFileSubmitMethod.TypeList != null)
                    {
                        // Buttons are added in reverse with left docking, which lays them out so
                        // that TypeList[0] ends up leftmost. As a result, Controls[0] holds the
                        // last type in the list.
                        for (int i = _bidDocumentSubmitChannelInitInfo.BidFileSubmitMethod.TypeList.Count - 1; i > -1; i--)
                        {
                            RadioButton rdoProjectPhase = new RadioButton();
                            // The handler is attached before any button is checked, so the later
                            // Checked assignments also resize the address rows.
                            rdoProjectPhase.CheckedChanged += new EventHandler(ReceiveMethod_CheckedChanged);
                            rdoProjectPhase.AutoSize = true;
                            // The Tag carries the TypeItem that the handler, the selection loops
                            // and Save all read back.
                            rdoProjectPhase.Tag = _bidDocumentSubmitChannelInitInfo.BidFileSubmitMethod.TypeList[i];
                            rdoProjectPhase.Font = pnlDecryptType.Font;
                            rdoProjectPhase.Text = _bidDocumentSubmitChannelInitInfo.BidFileSubmitMethod.TypeList[i].Typename;
                            rdoProjectPhase.Dock = DockStyle.Left;

                            pnlDecryptType.Controls.Add(rdoProjectPhase);
                        }
                    }
                    else
                    {
                        // No return here: the dates and addresses are still filled even when there
                        // are no channel buttons.
                        FrmMessage.Show("初始化投标文件递交途径异常，接口中获取的信息为空");
                        LogHelper.WriteLog("初始化投标文件递交途径异常，接口中获取的信息为空");
                    }

                    //开标地点（电子保证金-省平台统一）
                    this.txtAddress.Text = _bidFileSubmitInfo == null ? "" : _bidDocumentSubmitChannelInitInfo.BidDocumentSubmitDetailAddress;
                    //接收截至时间
                    if (_bidFileSubmitInfo != null && !string.IsNullOrEmpty(_bidFileSubmitInfo.AcceptAnsweringQuestionsEndTime))
                    {
                        DateTime acceptAnswerQuestionEndDateTime = DateTime.Now;
                        // A string that fails to parse falls back to the current time rather than
                        // leaving the picker unchanged.
                        if (!DateTime.TryParse(_bidFileSubmitInfo.AcceptAnsweringQuestionsEndTime, out acceptAnswerQuestionEndDateTime))
                            acceptAnswerQuestionEndDateTime = DateTime.Now;
                        this.dtpAcceptAnsweringQuestionsEndTime.Value = acceptAnswerQuestionEndDateTime;
                    }

                    //投标截止时间
                    if (_bidFileSubmitInfo != null && !string.IsNullOrEmpty(_bidFileSubmitInfo.SubmitEndTime))
                    {
                        DateTime submitEndDateTime = DateTime.Now;
                        if (!DateTime.TryParse(_bidFileSubmitInfo.SubmitEndTime, out submitEndDateTime))
                            submitEndDateTime = DateTime.Now;
                        this.dtpSubmitEndTime.Value = submitEndDateTime;
                        // Publishes the loaded deadline to the shared Constants value that other
                        // screens read. Save updates it again after a successful post.
                        Constants.BidSubmitEndTime = submitEndDateTime;
                    }

                    //投标人文件递交地址（可多选（电子保证金-省平台统一时为文件递交地-省平台统一））
                    if (_bidFileSubmitInfo != null)
                    {
                        this.txtAddress2.Text = _bidFileSubmitInfo.BidDocumentSubmitAddress == null ? "" : _bidFileSubmitInfo.BidDocumentSubmitAddress;
                        // The area code is kept in Tag and defaults to "" here, because Save calls
                        // Tag.ToString().
                        this.txtAddress2.Tag = _bidFileSubmitInfo.BidDocumentSubmitAddressCode == null ? "" : _bidFileSubmitInfo.BidDocumentSubmitAddressCode;

                        this.txtAddress3.Text = _bidFileSubmitInfo.BidDocumentSubmitDetailAddress == null ? "" : _bidFileSubmitInfo.BidDocumentSubmitDetailAddress;
                    }

                    //投标人文件递交方式
                    if (_bidFileSubmitInfo != null && !string.IsNullOrEmpty(_bidFileSubmitInfo.BidDocumentSubmitChannel))
                    {
                        // Checks the first button whose type code matches the saved channel. If
                        // nothing matches, no button is checked and both address rows stay at
                        // height 0.
                        foreach (RadioButton ctl in pnlDecryptType.Controls)
                        {
                            TypeItem type = ctl.Tag as TypeItem;
                            if (type == null)
                            {
                                ctl.Checked = true;
                                break;
                            }
                            else if (type.Typecode == _bidFileSubmitInfo.BidDocumentSubmitChannel)
                            {
                                ctl.Checked = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With no saved channel, the button with type code "00" becomes the
                        // default.
                        foreach (RadioButton ctl in pnlDecryptType.Controls)
                        {
                            TypeItem type = ctl.Tag as TypeItem;
                            if (type == null)
                            {
                                ctl.Checked = true;
                                break;
                            }
                            else if (type.Typecode == "00")
                            {
                                ctl.Checked = true;
                                break;
                            }
                        }
                    }
                });
                // Invoke needs a window handle, so the thread loops until the handle exists, runs
                // the UI work synchronously once, and then ends.
                while (true)
                {
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 投标文件递交途径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReceiveMethod_CheckedChanged(object sender, EventArgs e)
        {
            // This fires for the button being unchecked as well as the one being checked; only the
            // newly checked button changes the layout.
            RadioButton ctl = sender as RadioButton;

            if (ctl.Checked)
            {
                TypeItem type = ctl.Tag as TypeItem;

                // Type code "01" shows the row with the selectable address and the free-text
                // detail address. Any other code shows the read-only dictionary address instead.
                if (type != null && type.Typecode == "01")
                {
                    this.pnlAddress2.Height = 40;
                    this.pnlAddress1.Height = 0;
                }
                else
                {
                    this.pnlAddress2.Height = 0;
                    this.pnlAddress1.Height = 40;
                }
            }
        }

        /// <summary>
        /// 检验数据有效性
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            //接收答疑截至时间要小于投标截止时间
            //投标截止时间要大于标书发售截至时间
            if (!CompareDateTime(dtpAcceptAnsweringQuestionsEndTime.Value, dtpSubmitEndTime.Value))
            {
                // Checks run in order and stop at the first failure, moving focus to the picker
                // that needs changing.
                FrmMessage.Show("【接收答疑截止时间】应小于【投标截止时间】");
                dtpAcceptAnsweringQuestionsEndTime.Focus();
                return false;
            }

            // Both tender document receive times are shared values on Constants, set outside this
            // control.
            if (!CompareDateTime(Constants.TenderDocumentReceiveStartTime, dtpAcceptAnsweringQuestionsEndTime.Value))
            {
                FrmMessage.Show("【接收答疑截止时间】应大于【标书获取开始时间】");
                dtpAcceptAnsweringQuestionsEndTime.Focus();
                return false;
            }

            if (!CompareDateTime(Constants.TenderDocumentReceiveEndTime, dtpSubmitEndTime.Value))
            {
                FrmMessage.Show("【投标截止时间】应大于【标书获取截止时间】");
                dtpSubmitEndTime.Focus();
                return false;
            }

            // Requires a gap of at least 15 days. For example, a submit deadline 14.5 days after
            // the answering deadline gives TotalDays 14.5, which is less than 15, so validation
            // fails.
            if (!CompareDateTime(dtpAcceptAnsweringQuestionsEndTime.Value, dtpSubmitEndTime.Value, 15))
            {
                FrmMessage.Show("【投标截止时间】应大于【接收答疑截止时间】至少15天");
                dtpSubmitEndTime.Focus();
                return false;
            }

            // The address is only required when the selectable-address row is showing.
            if (this.pnlAddress2.Height > 0 && this.txtAddress2.Text == "")
            {
                FrmMessage.Show("请选择开标地点！");
                this.btnAddress.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 比较日期大小
        /// </summary>
        /// <param name="dateFrm"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        private bool CompareDateTime(DateTime dateFrm, DateTime dateEnd, int reduceDayOfMonth = 0)
        {
            // Returns true when dateEnd is not earlier than dateFrm, and, if reduceDayOfMonth is
            // positive, the gap is at least that many whole days. Equal times pass because a
            // TotalMinutes of 0 is not negative.
            DateTime dtFrm, dtEd;
            TimeSpan ts;

            //统一转换为标准时间
            dtFrm = Convert.ToDateTime(dateFrm.ToUniversalTime());
            // Both values are converted with ToUniversalTime before subtracting, so the difference
            // is measured in UTC.
            dtEd = Convert.ToDateTime(dateEnd.ToUniversalTime());

            //获取结束时间和开始时间的时间差
            ts = dtEd.Subtract(dtFrm);
            if (ts.TotalMinutes < 0)
            {
                return false;
            }
            else if (reduceDayOfMonth > 0 && reduceDayOfMonth > ts.TotalDays)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool Save()
        {
            try
            {
                //获取投标人提交投标文件地址信息
                if (_bidFileSubmitInfo == null)
                {
                    // Nothing was loaded, so there is nothing to send, and the save is reported as
                    // successful.
                    return true;
                }

                //投标人提交投标文件途径
                foreach (RadioButton ctl in pnlDecryptType.Controls)
                {
                    if (ctl.Checked)
                    {
                        TypeItem type = ctl.Tag as TypeItem;
                        // If no button is checked, the loop changes nothing and the channel keeps
                        // the value that was loaded.
                        _bidFileSubmitInfo.BidDocumentSubmitChannel = type.Typecode;
                        break;
                    }
                }

                //接收答疑截止时间
                _bidFileSubmitInfo.AcceptAnsweringQuestionsEndTime = dtpAcceptAnsweringQuestionsEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                //投标截止时间
                _bidFileSubmitInfo.SubmitEndTime = dtpSubmitEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

                // The address fields are overwritten only in selectable-address mode; otherwise
                // they keep the values that were loaded.
                if (this.pnlAddress2.Height > 0)
                {
                    _bidFileSubmitInfo.BidDocumentSubmitAddress = txtAddress2.Text;
                    _bidFileSubmitInfo.BidDocumentSubmitAddressCode = this.txtAddress2.Tag.ToString();
                    _bidFileSubmitInfo.BidDocumentSubmitDetailAddress = this.txtAddress3.Text;
                }
                _bidFileSubmitInfo.TenderId = Constants.tenderProjectInfo.Id;
                _bidFileSubmitInfo.RequestSource = requestSource;
                string strErrorInfo = "";
                bool result;
                // Uses the same TenderMethod split as loading, so a record is saved through the
                // path it was read from.
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                    result = FrmMainControl.Manager.SaveBidFileSubmitInfo(_bidFileSubmitInfo, ref strErrorInfo);
                else
                    result = FrmMainControl.Manager.SaveBidFileSubmitInfoInvitation(_bidFileSubmitInfo, ref strErrorInfo);
                if (!result)
                {
                    LogHelper.WriteLog("保存投标文件递交信息失败，" + strErrorInfo);
                    FrmMessage.Show("保存投标文件递交信息失败，" + strErrorInfo);
                    return false;
                }
                else
                {
                    LogHelper.WriteLog("保存投标文件递交信息成功");
                }

                // The shared deadline changes only after the service reports success.
                Constants.BidSubmitEndTime = dtpSubmitEndTime.Value;
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged but no message box is shown; the caller only sees false.
                LogHelper.WriteLog("保存投标文件递交信息异常，", ex);
                return false;
            }
        }

        private void btnAddress_Click(object sender, EventArgs e)
        {
            //选择地区
            FrmSelectProjectArea frmSelectProjectArea = new FrmSelectProjectArea();
            frmSelectProjectArea.Text = "请选择开标地点";
            // Only an OK result updates the address: the display text goes to Text and the area
            // code to Tag, which Save reads.
            if (frmSelectProjectArea.ShowDialog(this) == DialogResult.OK)
            {
                this.txtAddress2.Text = frmSelectProjectArea.ConfirmString;
                this.txtAddress2.Tag = frmSelectProjectArea.ConfirmAreaCode;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmSelectProjectArea.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of stacked top-docked rows. The two address rows start at 40 pixels
        /// and are resized at runtime, and the loading image starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TenderFileSubmit));
            TBorderRenderStyle borderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle11 = new TBorderRenderStyle();
            this.panelEx1 = new PanelEx();
            this.picLoading = new PictureBox();
            this.pnlAddress2 = new PanelEx();
            this.label13 = new Label();
            this.panelEx3 = new PanelEx();
            this.txtAddress3 = new TextBox();
            this.btnAddress = new Button();
            this.panelEx5 = new PanelEx();
            this.txtAddress2 = new TextBox();
            this.label5 = new Label();
            this.pnlAddress1 = new PanelEx();
            this.panelEx25 = new PanelEx();
            this.txtAddress = new TextBox();
            this.label6 = new Label();
            this.panelEx4 = new PanelEx();
            this.label4 = new Label();
            this.dtpSubmitEndTime = new DateTimePicker();
            this.label3 = new Label();
            this.panelEx2 = new PanelEx();
            this.dtpAcceptAnsweringQuestionsEndTime = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pnlDecryptContent = new PanelEx();
            this.label51 = new Label();
            this.lblPurchaserName = new Label();
            this.pnlDecryptType = new PanelEx();
            this.panelPartTwoHeader = new PanelEx();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlAddress2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlAddress1.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlDecryptContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.pnlAddress2);
            this.panelEx1.Controls.Add(this.pnlAddress1);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.pnlDecryptContent);
            this.panelEx1.Controls.Add(this.panelPartTwoHeader);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(1005, 365);
            this.panelEx1.TabIndex = 0;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(486, 166);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 146;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlAddress2
            // 
            this.pnlAddress2.BackColor = Color.White;
            borderRenderStyle2.LineColor = Color.Transparent;
            borderRenderStyle2.LineWidth = 0.5F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlAddress2.BorderRenderStyle = borderRenderStyle2;
            this.pnlAddress2.Controls.Add(this.label13);
            this.pnlAddress2.Controls.Add(this.panelEx3);
            this.pnlAddress2.Controls.Add(this.btnAddress);
            this.pnlAddress2.Controls.Add(this.panelEx5);
            this.pnlAddress2.Controls.Add(this.label5);
            this.pnlAddress2.Dock = DockStyle.Top;
            this.pnlAddress2.Location = new Point(0, 182);
            this.pnlAddress2.Margin = new Padding(4);
            this.pnlAddress2.Name = "pnlAddress2";
            this.pnlAddress2.Size = new Size(1005, 40);
            this.pnlAddress2.TabIndex = 145;
            this.pnlAddress2.TabStop = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label13.ForeColor = Color.Red;
            this.label13.Location = new Point(74, 11);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(19, 19);
            this.label13.TabIndex = 146;
            this.label13.Text = "* ";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = AnchorStyles.Left;
            this.panelEx3.BackColor = Color.White;
            borderRenderStyle3.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle3.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = borderRenderStyle3;
            this.panelEx3.Controls.Add(this.txtAddress3);
            this.panelEx3.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = Color.FromArgb(179, 187, 205);
            this.panelEx3.Location = new Point(502, 4);
            this.panelEx3.Margin = new Padding(4, 6, 4, 6);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(387, 32);
            this.panelEx3.TabIndex = 116;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAddress3.BackColor = Color.White;
            this.txtAddress3.BorderStyle = BorderStyle.None;
            this.txtAddress3.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtAddress3.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtAddress3.Location = new Point(4, 7);
            this.txtAddress3.Margin = new Padding(4, 6, 4, 6);
            this.txtAddress3.MaxLength = 500;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new Size(379, 18);
            this.txtAddress3.TabIndex = 4;
            // 
            // btnAddress
            // 
            this.btnAddress.BackColor = Color.White;
            this.btnAddress.Cursor = Cursors.Hand;
            this.btnAddress.FlatAppearance.BorderColor = Color.FromArgb(70, 102, 219);
            this.btnAddress.FlatStyle = FlatStyle.Flat;
            this.btnAddress.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAddress.ForeColor = Color.FromArgb(85, 85, 85);
            this.btnAddress.Location = new Point(431, 6);
            this.btnAddress.Margin = new Padding(1);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new Size(66, 27);
            this.btnAddress.TabIndex = 115;
            this.btnAddress.Text = "请选择";
            this.btnAddress.UseVisualStyleBackColor = false;
            this.btnAddress.Click += new EventHandler(this.btnAddress_Click);
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = AnchorStyles.Left;
            this.panelEx5.BackColor = Color.White;
            borderRenderStyle4.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle4.LineWidth = 0.5F;
            this.panelEx5.BorderRenderStyle = borderRenderStyle4;
            this.panelEx5.Controls.Add(this.txtAddress2);
            this.panelEx5.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx5.ForeColor = Color.FromArgb(179, 187, 205);
            this.panelEx5.Location = new Point(213, 4);
            this.panelEx5.Margin = new Padding(4, 6, 4, 6);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(214, 32);
            this.panelEx5.TabIndex = 1;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAddress2.BackColor = Color.White;
            this.txtAddress2.BorderStyle = BorderStyle.None;
            this.txtAddress2.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtAddress2.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtAddress2.Location = new Point(4, 7);
            this.txtAddress2.Margin = new Padding(4, 6, 4, 6);
            this.txtAddress2.MaxLength = 100;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new Size(206, 18);
            this.txtAddress2.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(85, 85, 85);
            this.label5.Location = new Point(92, 11);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(113, 19);
            this.label5.TabIndex = 114;
            this.label5.Text = "投标文件递交地址";
            // 
            // pnlAddress1
            // 
            this.pnlAddress1.BackColor = Color.White;
            borderRenderStyle5.LineColor = Color.Transparent;
            borderRenderStyle5.LineWidth = 0.5F;
            borderRenderStyle5.ShowBottomLine = false;
            borderRenderStyle5.ShowLeftLine = false;
            borderRenderStyle5.ShowRightLine = false;
            borderRenderStyle5.ShowTopLine = false;
            this.pnlAddress1.BorderRenderStyle = borderRenderStyle5;
            this.pnlAddress1.Controls.Add(this.panelEx25);
            this.pnlAddress1.Controls.Add(this.label6);
            this.pnlAddress1.Dock = DockStyle.Top;
            this.pnlAddress1.Location = new Point(0, 142);
            this.pnlAddress1.Margin = new Padding(4);
            this.pnlAddress1.Name = "pnlAddress1";
            this.pnlAddress1.Size = new Size(1005, 40);
            this.pnlAddress1.TabIndex = 144;
            this.pnlAddress1.TabStop = true;
            // 
            // panelEx25
            // 
            this.panelEx25.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx25.BackColor = Color.White;
            borderRenderStyle6.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle6.LineWidth = 0.5F;
            borderRenderStyle6.ShowBottomLine = false;
            borderRenderStyle6.ShowLeftLine = false;
            borderRenderStyle6.ShowRightLine = false;
            borderRenderStyle6.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = borderRenderStyle6;
            this.panelEx25.Controls.Add(this.txtAddress);
            this.panelEx25.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx25.ForeColor = Color.FromArgb(179, 187, 205);
            this.panelEx25.Location = new Point(213, 4);
            this.panelEx25.Margin = new Padding(4, 6, 4, 6);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new Size(776, 32);
            this.panelEx25.TabIndex = 120;
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtAddress.BackColor = Color.White;
            this.txtAddress.BorderStyle = BorderStyle.None;
            this.txtAddress.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtAddress.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtAddress.Location = new Point(4, 7);
            this.txtAddress.Margin = new Padding(4, 6, 4, 6);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new Size(768, 18);
            this.txtAddress.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.FromArgb(85, 85, 85);
            this.label6.Location = new Point(92, 11);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(113, 19);
            this.label6.TabIndex = 114;
            this.label6.Text = "投标文件递交方式";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = Color.White;
            borderRenderStyle7.LineColor = Color.Transparent;
            borderRenderStyle7.LineWidth = 0.5F;
            borderRenderStyle7.ShowBottomLine = false;
            borderRenderStyle7.ShowLeftLine = false;
            borderRenderStyle7.ShowRightLine = false;
            borderRenderStyle7.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = borderRenderStyle7;
            this.panelEx4.Controls.Add(this.label4);
            this.panelEx4.Controls.Add(this.dtpSubmitEndTime);
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Location = new Point(0, 102);
            this.panelEx4.Margin = new Padding(4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(1005, 40);
            this.panelEx4.TabIndex = 143;
            this.panelEx4.TabStop = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(85, 85, 85);
            this.label4.Location = new Point(118, 11);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(87, 19);
            this.label4.TabIndex = 114;
            this.label4.Text = "投标截止时间";
            // 
            // dtpSubmitEndTime
            // 
            this.dtpSubmitEndTime.CalendarForeColor = Color.FromArgb(85, 85, 85);
            this.dtpSubmitEndTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpSubmitEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpSubmitEndTime.Location = new Point(213, 8);
            this.dtpSubmitEndTime.Name = "dtpSubmitEndTime";
            this.dtpSubmitEndTime.Size = new Size(164, 25);
            this.dtpSubmitEndTime.TabIndex = 124;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(100, 11);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(19, 19);
            this.label3.TabIndex = 119;
            this.label3.Text = "* ";
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.White;
            borderRenderStyle8.LineColor = Color.Transparent;
            borderRenderStyle8.LineWidth = 0.5F;
            borderRenderStyle8.ShowBottomLine = false;
            borderRenderStyle8.ShowLeftLine = false;
            borderRenderStyle8.ShowRightLine = false;
            borderRenderStyle8.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderRenderStyle8;
            this.panelEx2.Controls.Add(this.dtpAcceptAnsweringQuestionsEndTime);
            this.panelEx2.Controls.Add(this.label1);
            this.panelEx2.Controls.Add(this.label2);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Location = new Point(0, 62);
            this.panelEx2.Margin = new Padding(4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(1005, 40);
            this.panelEx2.TabIndex = 142;
            this.panelEx2.TabStop = true;
            // 
            // dtpAcceptAnsweringQuestionsEndTime
            // 
            this.dtpAcceptAnsweringQuestionsEndTime.CalendarForeColor = Color.FromArgb(85, 85, 85);
            this.dtpAcceptAnsweringQuestionsEndTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpAcceptAnsweringQuestionsEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpAcceptAnsweringQuestionsEndTime.Location = new Point(213, 8);
            this.dtpAcceptAnsweringQuestionsEndTime.Name = "dtpAcceptAnsweringQuestionsEndTime";
            this.dtpAcceptAnsweringQuestionsEndTime.Size = new Size(164, 25);
            this.dtpAcceptAnsweringQuestionsEndTime.TabIndex = 124;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(73, 11);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(19, 19);
            this.label1.TabIndex = 119;
            this.label1.Text = "* ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(85, 85, 85);
            this.label2.Location = new Point(92, 11);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 19);
            this.label2.TabIndex = 114;
            this.label2.Text = "接收答疑截止时间";
            // 
            // pnlDecryptContent
            // 
            this.pnlDecryptContent.BackColor = Color.White;
            borderRenderStyle9.LineColor = Color.Transparent;
            borderRenderStyle9.LineWidth = 0.5F;
            borderRenderStyle9.ShowBottomLine = false;
            borderRenderStyle9.ShowLeftLine = false;
            borderRenderStyle9.ShowRightLine = false;
            borderRenderStyle9.ShowTopLine = false;
            this.pnlDecryptContent.BorderRenderStyle = borderRenderStyle9;
            this.pnlDecryptContent.Controls.Add(this.label51);
            this.pnlDecryptContent.Controls.Add(this.lblPurchaserName);
            this.pnlDecryptContent.Controls.Add(this.pnlDecryptType);
            this.pnlDecryptContent.Dock = DockStyle.Top;
            this.pnlDecryptContent.Location = new Point(0, 22);
            this.pnlDecryptContent.Margin = new Padding(4);
            this.pnlDecryptContent.Name = "pnlDecryptContent";
            this.pnlDecryptContent.Size = new Size(1005, 40);
            this.pnlDecryptContent.TabIndex = 140;
            this.pnlDecryptContent.TabStop = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label51.ForeColor = Color.Red;
            this.label51.Location = new Point(73, 11);
            this.label51.Margin = new Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new Size(19, 19);
            this.label51.TabIndex = 119;
            this.label51.Text = "* ";
            // 
            // lblPurchaserName
            // 
            this.lblPurchaserName.AutoSize = true;
            this.lblPurchaserName.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPurchaserName.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblPurchaserName.Location = new Point(92, 11);
            this.lblPurchaserName.Margin = new Padding(4, 0, 4, 0);
            this.lblPurchaserName.Name = "lblPurchaserName";
            this.lblPurchaserName.Size = new Size(113, 19);
            this.lblPurchaserName.TabIndex = 114;
            this.lblPurchaserName.Text = "投标文件递交途径";
            // 
            // pnlDecryptType
            // 
            this.pnlDecryptType.Anchor = AnchorStyles.Left;
            this.pnlDecryptType.BackColor = Color.White;
            borderRenderStyle10.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle10.LineWidth = 0.5F;
            borderRenderStyle10.ShowBottomLine = false;
            borderRenderStyle10.ShowLeftLine = false;
            borderRenderStyle10.ShowRightLine = false;
            borderRenderStyle10.ShowTopLine = false;
            this.pnlDecryptType.BorderRenderStyle = borderRenderStyle10;
            this.pnlDecryptType.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlDecryptType.ForeColor = Color.FromArgb(85, 85, 85);
            this.pnlDecryptType.Location = new Point(213, 9);
            this.pnlDecryptType.Margin = new Padding(4, 6, 4, 6);
            this.pnlDecryptType.Name = "pnlDecryptType";
            this.pnlDecryptType.Size = new Size(720, 23);
            this.pnlDecryptType.TabIndex = 0;
            // 
            // panelPartTwoHeader
            // 
            this.panelPartTwoHeader.BackColor = Color.Transparent;
            borderRenderStyle11.LineColor = Color.Transparent;
            borderRenderStyle11.LineWidth = 0F;
            borderRenderStyle11.ShowBottomLine = false;
            borderRenderStyle11.ShowLeftLine = false;
            borderRenderStyle11.ShowRightLine = false;
            borderRenderStyle11.ShowTopLine = false;
            this.panelPartTwoHeader.BorderRenderStyle = borderRenderStyle11;
            this.panelPartTwoHeader.Cursor = Cursors.Arrow;
            this.panelPartTwoHeader.Dock = DockStyle.Top;
            this.panelPartTwoHeader.Location = new Point(0, 0);
            this.panelPartTwoHeader.Margin = new Padding(4);
            this.panelPartTwoHeader.Name = "panelPartTwoHeader";
            this.panelPartTwoHeader.Size = new Size(1005, 22);
            this.panelPartTwoHeader.TabIndex = 141;
            this.panelPartTwoHeader.TabStop = true;
            this.panelPartTwoHeader.Tag = "panelPartTwoBody";
            // 
            // TenderFileSubmit
            // 
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TenderFileSubmit";
            this.Size = new Size(1005, 365);
            this.panelEx1.ResumeLayout(false);
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlAddress2.ResumeLayout(false);
            this.pnlAddress2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.pnlAddress1.ResumeLayout(false);
            this.pnlAddress1.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlDecryptContent.ResumeLayout(false);
            this.pnlDecryptContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
