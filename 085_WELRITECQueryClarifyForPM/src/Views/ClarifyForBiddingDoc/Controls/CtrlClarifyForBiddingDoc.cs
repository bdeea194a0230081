/*
 * Shows a bidding-document page with two tabs, questions and clarification addenda, each loaded on
 * a background thread into its own flow panel. Clicking a tab label shows a centred loading panel
 * and marks the label through its Tag, which the shared Paint handler turns into an underline. It
 * then starts the loader for that label. Each loader takes a shared lock, reads its list through
 * BiddingDocController using the ids stored by SendMessage, sorts it newest first and builds the
 * rows on the UI thread through Invoke. Init must run before any load, because it sets the shared
 * tender pack that every request reads. Refresh, the retry link and the delete event all go
 * through RefreshData, which reloads the current tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC;
using Comm;
using System.Threading;
using Comm.Library.Log;
using Comm.Library;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.FormBase.Controls;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.BaseLibrary;
using System.Drawing;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    public partial class CtrlClarifyForBiddingDoc : UserControl, IProjectDetails
    {
        /// <summary>
        /// 属性文件Id
        /// </summary>
        private string _fileId = "";
        /// <summary>
        /// Stage id taken from a "bidClarify" message; both loaders pass it to the controller.
        /// </summary>
        private string _stageId = "";
        /// <summary>
        /// Read only in the Load handler, so a SendMessage that changes it after Load has no effect
        /// until the control is loaded again.
        /// </summary>
        private string _formType = "00";//00投标文件答疑，01开标答疑

        /// <summary>
        /// label控件
        /// </summary>
        private Label _label;
        /// <summary>
        /// Replaced on every InitData without waiting for the previous thread; the loaders
        /// serialize themselves on _loadLock instead.
        /// </summary>
        private Thread loadTd = null;
        /// <summary>
        /// Shared by both loaders, so a load started while another runs waits for it, then clears
        /// its list before adding rows, which keeps rows from being added twice.
        /// </summary>
        private readonly object _loadLock = new object();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlClarifyForBiddingDoc()
        {
            InitializeComponent();
            // Starts as the addendum tab so RefreshData has a label even before any tab was
            // clicked.
            _label = lblClarifyAddendum;
        }

        /// <summary>
        /// 设置当前选中的label
        /// </summary>
        /// <param name="label"></param>
        void InitData(Label label)
        {
            // The choice rests on the control's Name, not on the Label instance; any other label
            // falls through to the question loader.
            if (label.Name == "lblClarifyAddendum")
            {
                pnlButon.Visible = false;
                loadTd = new Thread(LoadClarifyAddendumData);
            }
            else if (label.Name == "lblObjection")
            {
                pnlButon.Visible = true;
                loadTd = new Thread(LoadObjectionData);
            }
            else
            {
                pnlButon.Visible = true;
                loadTd = new Thread(LoadObjectionData);
            }
            // Background so a load still blocked in the controller call does not keep the process
            // alive on exit.
            loadTd.IsBackground = true;
            loadTd.Start();
        }

        /// <summary>
        /// 加载问题列表数据
        /// </summary>
        private void LoadObjectionData()
        {
          lock (_loadLock)
          {
            // Invoke needs a created window handle, so the load is dropped when the control is
            // disposed or not yet shown.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            CtrlNetWarn.Clear(panelEx3);
            // Invoke blocks this thread until the UI thread has reset the panels, so the list is
            // empty before the request starts.
            this.Invoke(new MethodInvoker(() =>
            {
                flowLayoutClarifyAddendumList.Visible = false;
                flowLayoutObjectionList.Visible = true;
                flowLayoutObjectionList.Dock = DockStyle.Fill;
                flowLayoutObjectionList.Controls.Clear();
                this.paneNoData.Visible = false;
            }));
            string msgError = string.Empty;
            MessageInfo messageInfo = new MessageInfo();
            // Needs Consts._tenderProjectPacks set by Init; _fileId and _stageId come from
            // SendMessage and stay empty until such a message arrives.
            List<Question> obList = BiddingDocController.Instance.GetQuestionListForBiddingDocument(Consts._tenderProjectPacks.TenderNoNumber, _fileId, _stageId, "", "10000", "1", ref msgError, ref messageInfo);
            if (obList != null)
            {
                // The lambda names its parameters (y, x) and compares x to y, so a later
                // CreateTime sorts first, giving newest-first order.
                obList.Sort((Question y, Question x) => { return Convert.ToDateTime(x.CreateTime).CompareTo(Convert.ToDateTime(y.CreateTime)); });
            }
            // Checked again because the control may have been closed while the request ran.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                if (obList != null && obList.Count > 0)
                {
                    foreach (Question ques in obList)
                    {
                        CtrlQuestionItemForBiddingDoc ctrlQuestionItemForBiddingDoc = new CtrlQuestionItemForBiddingDoc(ques);
                        flowLayoutObjectionList.Controls.Add(ctrlQuestionItemForBiddingDoc);
                    }
                    // Every row is added before the loading panel is hidden.
                    pnlFormLoading.Visible = false;
                }
                else
                {
                    flowLayoutObjectionList.Visible = false;
                    paneNoData.Visible = true;
                    pnlFormLoading.Visible = false;
                    paneNoData.Dock = DockStyle.Fill;
                    // The localized no-data text is placed before whatever description the
                    // controller returned in messageInfo.
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyouwentixinxi", "没有问题信息！")
                        + messageInfo.MessageDesc;
                    // Retry calls this.Refresh, which the override below turns into a reload of
                    // the current tab.
                    CtrlNetWarn.NewInstance(panelEx3, messageInfo, this.Refresh);
                }
            }));
          }
        }

        /// <summary>
        /// 加载答疑列表数据
        /// </summary>
        private void LoadClarifyAddendumData()
        {
          lock (_loadLock)
          {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            CtrlNetWarn.Clear(panelEx3);
            this.Invoke(new MethodInvoker(() =>
            {
                flowLayoutObjectionList.Visible = false;
                flowLayoutClarifyAddendumList.Visible = true;
                flowLayoutClarifyAddendumList.Dock = DockStyle.Fill;
                flowLayoutClarifyAddendumList.Controls.Clear();
                this.paneNoData.Visible = false;
            }));
            string msgError = string.Empty;
            LogHelper.WriteLog("GetClarifyAddendumListForBiddingDocument:获取澄清答疑");
            MessageInfo messageInfo = new MessageInfo();
            // Passes an empty string where the question loader passes _fileId, so addenda are
            // filtered by tender and stage only.
            List<ClarifyAddendum> obList = BiddingDocController.Instance.GetClarifyAddendumListForBiddingDocument(Consts._tenderProjectPacks.TenderNoNumber, "", _stageId, "", "10000", "1", ref msgError, ref messageInfo);
            if (obList != null)
            {
                obList.Sort((ClarifyAddendum y, ClarifyAddendum x) => { return Convert.ToDateTime(x.CreateTime).CompareTo(Convert.ToDateTime(y.CreateTime)); });
            }
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                if (obList != null && obList.Count > 0)
                {
                    foreach (ClarifyAddendum ob in obList)
                    {
                        var ctrlClarifyItemForBiddingDoc = new CtrlClarifyItemForBiddingDoc(ob, null);
                        // Deleting an item raises this event, and the handler reloads the whole
                        // tab.
                        ctrlClarifyItemForBiddingDoc.DelResDataEvent += ctrlClarifyItem_DelResDataEvent;
                        flowLayoutClarifyAddendumList.Controls.Add(ctrlClarifyItemForBiddingDoc);
                    }
                    // The tab caption is reset to its localized text on both branches.
                    lblClarifyAddendum.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingbuyi", "澄清补遗");
                    pnlFormLoading.Visible = false;
                }
                else
                {
                    // Unlike the question branch, this leaves paneNoData hidden and shows only the
                    // warning.
                    lblClarifyAddendum.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingbuyi", "澄清补遗");
                    flowLayoutClarifyAddendumList.Visible = false;
                    pnlFormLoading.Visible = false;
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyoubuyixinxi", "没有补遗信息！")
                        + messageInfo.MessageDesc;
                    CtrlNetWarn.NewInstance(panelEx3, messageInfo, this.Refresh);
                }
            }));
          }
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        void FormLoading()
        {
            // Clicks arrive on the UI thread, so Invoke runs the body at once. Example: a 319x442
            // panel and a 205x48 loading box give a location of (57, 197).
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    pnlFormLoading.Location = new Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        /// <summary>
        /// 设置当前选中控件样式
        /// </summary>
        /// <param name="sender"></param>
        void ActiveLabel(object sender)
        {
            // Only Label senders are expected; the cast throws for any other control.
            Label ctrl = (Label)sender;
            _label = ctrl;
            Control p = ctrl.Parent;
            foreach (Control item in p.Controls)
            {
                if (item is Label && item != ctrl)
                {
                    // Tag 0 or 1 is what the Paint handler reads to decide whether to draw the
                    // underline.
                    item.Tag = 0;
                    item.ForeColor = Color.Black;
                    // Invalidate forces a repaint so the old underline disappears and the new one
                    // is drawn.
                    item.Invalidate();
                }
            }
            ctrl.Tag = 1;
            ctrl.ForeColor = Color.FromArgb(10, 65, 134);
            ctrl.Invalidate();
            // Starting the load last means the tab already looks selected while the data is
            // fetched.
            InitData(ctrl);
        }

        /// <summary>
        /// 切换内容
        /// </summary>
        private void lblQuestion_Click(object sender, EventArgs e)
        {
            // The loading panel is shown before the thread starts, and the loader hides it again
            // on both branches.
            FormLoading();
            ActiveLabel(sender);
        }

        /// <summary>
        /// 绘制底部横线
        /// </summary>
        private void lblClarifyAddendum_Paint(object sender, PaintEventArgs e)
        {
            Label lblQuestion = (Label)sender;
            // Tag is compared as text, so both the int 1 set by ActiveLabel and the string "1"
            // match.
            if (lblQuestion.Tag != null && lblQuestion.Tag.ToString() == "1")
            {
                // The width follows the text length. "问题" gives 2*40-10 = 70 px and "澄清补遗" gives
                // 150 px. Starting at Height-2, only the bottom 2 px fall inside the label.
                Rectangle rect = new Rectangle(4, lblQuestion.Height - 2, lblQuestion.Text.Length * 40 - 10, lblQuestion.Height);
                using (SolidBrush brush = new SolidBrush(lblQuestion.ForeColor))
                    e.Graphics.FillRectangle(brush, rect);
            }
        }

        private void CtrlClarifyForBiddingDoc_Load(object sender, EventArgs e)
        {
            try
            {
                // Mode "00" shows both tabs and opens questions, while any other mode hides the
                // tab bar and opens addenda.
                if (_formType == "00")//投标文件答疑
                {
                    pnlTop.Visible = true;
                    lblQuestion_Click(lblObjection, new EventArgs());
                }
                else//开标答疑
                {
                    pnlTop.Visible = false;
                    lblQuestion_Click(lblClarifyAddendum, new EventArgs());
                }

                // The localized captions are applied after the first load has started, and the
                // addendum loader also sets its caption when it finishes.
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    InitializeLanguage();
                }
            }
            catch (Exception ex)
            {
                // Any exception during start-up is logged and swallowed, so the control still
                // appears.
                LogHelper.WriteLog(ex.Message, ex);
            }

        }

        void InitializeLanguage()
        {
            lblSubmitObjection.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuwenti", "提出问题");
            lblLoadingText.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
            lblClarifyAddendum.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingbuyi", "澄清补遗");
            lblObjection.Text = Consts.GetLangHelperInstance().GetValueByKey("wenti", "问题");
        }

        /// <summary>
        /// 提出问题
        /// </summary>
        private void lblSubmitQuestion_Click(object sender, EventArgs e)
        {
            FrmAskQuestions ctrlAskQuestion = new FrmAskQuestions(Consts._tenderProjectPacks);
            // Removing before adding keeps the handler from being attached twice to this dialog.
            ctrlAskQuestion.UploadOver -= new EventHandler(UploadOverClick);
            ctrlAskQuestion.UploadOver += new EventHandler(UploadOverClick);
            // The dialog is modal, so it is disposed only after it closes.
            ctrlAskQuestion.ShowDialog();
            ctrlAskQuestion.Dispose();
        }

        private void UploadOverClick(object sender, EventArgs e)
        {
            // The dialog reports a finished submission by a sender whose text is "SubmitQuestion";
            // only then is the question list reloaded.
            if (sender.ToString().Equals("SubmitQuestion"))
            {
                InitData(lblObjection);
            }
        }

        private void ctrlAskQuestionForBiddingDoc_GoBackEvent()
        {
            // Clearing and re-adding leaves panList as the only child of pnlMain.
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(panList);
        }

        public void Init(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            // Stored in a shared static that both loaders and the ask-question dialog read.
            Consts._tenderProjectPacks = tenderProjectPacks;
            string clarificationForBidUrl = SettingConfig.SystemConfigManager().GetClarificationForBidUrl();
            // In config mode "00" only the addendum tab remains, centred in its parent, and the
            // question tab, separator and submit button are hidden.
            if (clarificationForBidUrl == "00") //视频会议
            {
                this.lblObjection.Visible = false;
                this.pnlCenter.Visible = false;
                this.panelEx2.Visible = false;
                this.pnlButon.Visible = false;
                this.lblClarifyAddendum.Location = new Point((this.lblClarifyAddendum.Parent.Width - this.lblClarifyAddendum.Width) / 2, this.lblClarifyAddendum.Location.Y);
            }
        }

        /// <summary>
        /// 删除响应文件
        /// </summary>
        private void ctrlClarifyItem_DelResDataEvent()
        {
            RefreshData();
        }

        #region IProjectDetails 成员
        public string PluginName
        {
            get { return "CtrlClarifyForBiddingDoc"; }
        }
        public event ReceviceMessageHandle ReceviceMessage;
        public bool IsBusy
        {
            get { return false; }
        }
        /// <summary>
        /// Every reload path (Refresh, retry, item delete) ends here and reloads whichever tab was
        /// last activated.
        /// </summary>
        public void RefreshData()
        {
            InitData(this._label);
        }
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                // Data selects which id Extras carries; messages with other Data values change no
                // id.
                if (msg.Data == "fileId")
                {
                    _fileId = msg.Extras;
                }
                else if (msg.Data == "bidClarify")//投标答疑
                {
                    _stageId = msg.Extras;
                }
                // SenderName is checked independently of Data, so one message may set both an id
                // and the form type.
                if (msg.SenderName == "bid")
                {
                    _formType = "00";//投标答疑
                }
                else if (msg.SenderName == "bulletin")
                {
                    _formType = "01";//开标答疑
                }
            }
        }
        public ProjectDetailInfoNavi NaviInfo
        {
            // No navigation info is provided, and assignments are ignored.
            get { return null; }
            set { }
        }
        #endregion

        private void paneNoData_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overriding Refresh makes every Refresh call reload the data instead of only repainting, except while the
        /// enabled state changes (a repaint then).
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            RefreshData();
        }

        /// <summary>
        /// True only while base.OnEnabledChanged runs, through the try/finally below.
        /// </summary>
        private bool enabledChanging;

        /// <summary>
        /// Mono repaints a control whose Enabled changes through Refresh (Windows invalidates it): a modal dialog over
        /// the page (提出问题, a question's window) disables it, and a reload then would run beside a load under way and
        /// add the rows once per load. That repaint stays a repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }
    }
}
