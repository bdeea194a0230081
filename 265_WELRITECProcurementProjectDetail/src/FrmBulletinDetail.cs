/*
 * Shows one procurement invitation bulletin and its change bulletins to a supplier, as a strip of
 * clickable titles, an HTML body, countdown times and an attachment strip. Init stores the project
 * pack. The Shown event starts a background thread that runs GetBulletinList, which fetches the
 * bulletin through ProcurementProjectDetailController, builds one title control and one menu item
 * per bulletin, selects a title and fills the page. SetTitleStyle records the selection in
 * _currentBulletinInfo, _currentChangedBulletinInfo, _isChanged and conIndex, and
 * ShowBiddingContext, InitTime and ShowAttachments read those fields afterwards. Title clicks and
 * menu picks both end in ShowBiddingInfo, and nearly all control work is marshalled onto the
 * window's thread through FormController.Instance.ControlInvoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using Comm.Controls;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.Attachment;
using System.Security.Policy;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectManager.NonTender.Context;
using WELRITEC.ProcurementProjectDetail.Common;
using WELRITEC.ProcurementProjectDetail.Controller;
using WELRITEC.ProcurementProjectDetail.View.Controls;
using static WELRITEC.BaseModel.BiddingInfo;
using WELRITEC.Membership.Controls;
using WELRITEC.CountdownTime;
using Comm.Controls.VCL;
using System.Drawing.Drawing2D;

namespace WELRITEC.ProcurementProjectDetail.View
{
    public partial class FrmBulletinDetail : FrmMain
    {
        #region 属性
        /// <summary>
        /// Project pack passed to Init. Its TenderType and PackId drive the bulletin query and its
        /// TenderMethod picks the plugin set in JoinTender; it stays null unless Init received a
        /// non-null pack.
        /// </summary>
        NonTenderTenderProjectPacks _tenderProjectPacks;

        #region 供应商-采购邀请招标公告相关

        /// <summary>
        /// Bulletin returned by the latest fetch. Its ChangeInfoList supplies the change bulletins
        /// that follow it as extra titles.
        /// </summary>
        NonTenderBulletinInfo _bulletinInfo;

        /// <summary>
        /// Main bulletin of the selected title. Every title control is given the same fetched
        /// bulletin, so after a selection this holds the fetched bulletin whichever title was
        /// picked; attachments and the change popup read from it.
        /// </summary>
        NonTenderBulletinInfo _currentBulletinInfo;
        /// <summary>
        /// Change bulletin of the selected title, set only when the matched title's IsChanged is
        /// not "00". InitTime and ShowBiddingContext read it only when _isChanged is not "00".
        /// </summary>
        ChangeInfo _currentChangedBulletinInfo;

        #endregion

        /// <summary>
        /// BizId of the inherited TenderInfo.TenderProjectInfo, taken in Init. The first load
        /// selects the title with this name and then empties it, so later reloads select the main
        /// bulletin instead.
        /// </summary>
        string _homeBizid;

        /// <summary>
        /// Written only by SetTitleStyle, copied from the matched title's IsChanged; any value
        /// other than "00" makes the content and time views use the change bulletin.
        /// </summary>
        string _isChanged = "00";//判断公告是否变更 00-没变更 01-发生了变更
        #endregion

        /// <summary>
        /// Raised after a successful join in JoinTender and used by ReceviceMessages to pass on the
        /// refresh request from the contact-info plugin.
        /// </summary>
        public override event ReceviceMessagesHandle ReceviceMessage;

        #region 初始化
        public FrmBulletinDetail()
        {
            InitializeComponent();
        }

        #region IProjectDetails接口实现

        /// <summary>
        /// 插件名称
        /// </summary>
        public override string PluginName
        {
            // Fixed name under which this form acts as a project detail plugin.
            get { return "BiddingDetail"; }
        }

        /// <summary>
        /// 跟据项目初始化项目信息
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public override void Init(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            // Read from the inherited TenderInfo rather than from tenderProjectPacks, and taken
            // before the null check below.
            _homeBizid = TenderInfo.TenderProjectInfo.BizId;

            // The main panel stays hidden until HideLoading shows it at the end of a load.
            pnlMain.Visible = false;

            #region 项目对象为空
            // With no pack the user is told the project could not be loaded, both panels are
            // hidden and the no-data panel is shown.
            if (tenderProjectPacks == null)
            {
                MessageBox.Show(this, "初始化失败，没有获取到项目信息");
                FormController.Instance.ControlInvoke(this, delegate
                {
                    pnlFormLoading.Visible = false;
                    pnlMain.Visible = false;
                });
                ShowNoData();
                return;
            }
            #endregion
            #region 处理项目对象
            else
            {
                isExit = false;
                _tenderProjectPacks = tenderProjectPacks;

                // CategoryType "00" shows the left detail panel, which also hosts the change-list
                // popup built by ShowChangeItem.
                if (tenderProjectPacks.CategoryType == "00")
                {
                    pnlBiddingDetailLeft.Visible = true;
                }

                // TenderType "01" relabels the participate button as accepting the invitation.
                if (tenderProjectPacks.TenderType == "01")
                {
                    //供应商-邀请招标
                    btnParticipate.Text = "接受邀请";
                }
                //供应商进入此处
                InitPage();
            }
            #endregion
        }

        /// <summary>
        /// 是否正忙
        /// </summary>
        public override bool IsBusy
        {
            // Always reports idle, so callers never wait on this form.
            get { return false; }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
        }

        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="msg"></param>
        public override void SendMessage(BroadcastMsgForPM msg)
        {
            // A null message is ignored. Data is matched as a string, and any value other than the
            // three listed does nothing.
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "Exit":
                        //退出
                        isExit = true;
                        // Stops the most recent background load started by InitDataList;
                        // threadInit is null until the first load.
                        if (threadInit != null)
                        { threadInit.Abort(); }
                        break;
                    // "01" only reveals the left detail panel, while "02" also relabels the
                    // participate button as in Init.
                    case "01":
                        pnlBiddingDetailLeft.Visible = true;
                        break;
                    case "02"://供应商进入
                        btnParticipate.Text = "接受邀请";
                        pnlBiddingDetailLeft.Visible = true;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// 导航信息
        /// </summary>
        public override ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // The getter always returns null, and the setter stores nothing: for a non-null
                // value it only invokes an empty delegate on the window's thread.
                return null;
            }
            set
            {
                if (value != null)
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                    });
                }
            }
        }
        #endregion

        #endregion

        #region 初始化以及事件

        /// <summary>
        /// Paging state handed by reference to the controller, which may replace it. InitPage
        /// resets it with empty page size and current page strings.
        /// </summary>
        PageInfo pageInfo = new PageInfo();
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitDataList()
        {
            /*
             * 获取项目列表等
             */
            threadInit = new System.Threading.Thread(GetBulletinList);
            // A background thread does not keep the process alive on exit. Each call starts a
            // fresh thread and replaces threadInit, so the Exit message aborts the most recent
            // one.
            threadInit.IsBackground = true;
            threadInit.Start();
        }

        /// <summary>
        /// Hides the loading overlay and centres the no-data panel inside pnlShow; if pnlNoData
        /// were 200 by 100 inside the designer's 788 by 583 pnlShow, it lands at (294, 241).
        /// </summary>
        private void ShowNoData()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlFormLoading.Visible = false;
                pnlNoData.Visible = true;
                pnlNoData.Refresh();
                // Integer division centres the panel; it is placed after Refresh, so the panel has
                // already been repainted at its old position.
                pnlNoData.Location = new System.Drawing.Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
                pnlNoData.BringToFront();
            });
        }

        /// <summary>
        /// An empty message keeps whatever text the label already shows, so the ShowLoading("")
        /// calls made on title switches keep the text set by the last load.
        /// </summary>
        private void ShowLoading(string mes = "")
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                if (!string.IsNullOrEmpty(mes))
                    lblLoadingText.Text = mes;
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Refresh();
                // Centres on the outer form size; for a 1130-wide form and a 300-wide overlay the
                // X position is (1130 - 300) / 2 = 415.
                pnlFormLoading.Location = new System.Drawing.Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
            });
        }

        /// <summary>
        /// Ends the loading state and reveals the page. It runs from ShowBiddingContext and again
        /// at the end of GetBulletinList, so a full load calls it twice.
        /// </summary>
        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlFormLoading.Visible = false;
                pnlBiddingDetailMain.Visible = true;
                pnlMain.Visible = true;
                pnlMain.BringToFront();
            });
        }

        /// <summary>
        /// Prefixes the caller's MessageInfo text in place with a no-project-information notice and
        /// shows a network warning on control whose retry action is this form's Refresh, which
        /// reloads everything.
        /// </summary>
        private void ShowError(MessageInfo commonMessage, Control control)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlFormLoading.Visible = false;
                commonMessage.MessageDesc = "没有项目信息！" + commonMessage.MessageDesc;

                CtrlNetWarn.NewInstance(control, commonMessage, new Action(Refresh));
            });
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // Overrides Control.Refresh, so any Refresh call on this form, including the warning's
            // retry, starts a new background load instead of a repaint.
            InitDataList();
        }

        /// <summary>
        /// Empties the attachment strip, the countdown items and the attachment menu. The title
        /// strip is left alone, so switching titles keeps the titles; GetBulletinList clears those
        /// separately.
        /// </summary>
        private void ResetListForm()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                flpAttachments.Controls.Clear();
                pnlTimeItem.Controls.Clear();
                cmsAttachmentList.Items.Clear();
            });
        }

        private void InitPage()
        {
            // Replaces pageInfo with empty page size and current page values before the first
            // fetch.
            pageInfo = new PageInfo();
            pageInfo.PageSize = "";
            pageInfo.CurrentPage = "";
        }

        /// <summary>
        /// Loading starts on Shown, so the window exists before the background thread marshals work
        /// onto it.
        /// </summary>
        private void FrmBulletinDetail_Shown(object sender, EventArgs e)
        {
            try
            {
                // Only failures in starting the thread are caught here; errors inside the load are
                // logged by GetBulletinList.
                InitDataList();
            }
            catch (Exception ex)
            {
                // Logged only; the form keeps whatever state it reached.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        #region 获取数据

        /// <summary>
        /// Static lock shared by all instances of this form. It serialises the queued layout work
        /// in SetTitleStyle's main-bulletin branch.
        /// </summary>
        readonly static object obj = new object();
        /// <summary>
        /// 供应商获取采购邀请公告信息（包含了变更公告）
        /// </summary>
        void GetBulletinList()
        {
            try
            {
                // Runs on the background thread: overlay first, then the old warning and strips
                // are cleared before the fetch.
                ShowLoading("加载数据中...");
                CtrlNetWarn.Clear(pnlShow);
                ResetListForm();
                // A reload lists the titles again (each title's ControlIndex is its place in the list); a title
                // clicked keeps them.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    flpBiddingList.Controls.Clear();
                    cmsBiddingListMore.Items.Clear();
                });

                // Receives the controller's failure details by reference; ShowError shows them
                // when no bulletin comes back.
                MessageInfo msg = new MessageInfo();
                // Queries by the pack's TenderType and PackId and returns the main bulletin with
                // its change bulletins attached.
                _bulletinInfo = ProcurementProjectDetailController.Instance.GetSupplierBulletinListByTenderNoNumber(_tenderProjectPacks.TenderType, _tenderProjectPacks.PackId, ref pageInfo, ref msg);
                // On a failed fetch the page is hidden and the warning with its retry is shown;
                // the loading overlay is hidden by ShowError.
                if (_bulletinInfo == null)
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        pnlMain.Visible = false;
                    });
                    ShowError(msg, this);
                    return;
                }

                // Resets the selection to the fetched bulletin before SetTitleStyle picks a title.
                _currentBulletinInfo = _bulletinInfo;

                // Counts titles as they are added, so each title's ControlIndex equals its
                // position in flpBiddingList.Controls; SetTitleStyle and pnlShow_SizeChanged index
                // Controls by it.
                int controlIndex = 0;

                #region 添加公告
                FormController.Instance.ControlInvoke(this, delegate
                {
                    try
                    {
                        // Cleared again on the window's thread right before adding, so the strip
                        // and the menu end up with only this load's titles.
                        flpBiddingList.Controls.Clear();
                        cmsBiddingListMore.Items.Clear();
                        ToolStripMenuItem item = new ToolStripMenuItem();
                        // Removing before adding keeps exactly one subscription of this handler
                        // however many loads run.
                        this.cmsBiddingListMore.ItemClicked -= cmsBiddingListMore_ItemClicked;
                        this.cmsBiddingListMore.ItemClicked += cmsBiddingListMore_ItemClicked;
                        item.Text = _bulletinInfo.Title;
                        // The menu item's Name is the bulletin id that SwitchToBidding matches and
                        // that a menu pick passes to ShowBiddingInfo.
                        item.Name = _bulletinInfo.BizId;
                        cmsBiddingListMore.Items.Add(item);

                        CtrlBiddingName ctrBidInfoName = new CtrlBiddingName();
                        // The title's Name is the id SetTitleStyle searches for; ReturnName is
                        // handled by RefreshBiddingNameStyle, which treats its argument as a
                        // bulletin id.
                        ctrBidInfoName.Name = _bulletinInfo.BizId;
                        ctrBidInfoName.ReturnName += RefreshBiddingNameStyle;
                        ctrBidInfoName.ControlIndex = controlIndex;

                        // The main bulletin is always the first title at index 0 and is marked
                        // "00".
                        ctrBidInfoName.IsChanged = "00";//没变更
                        ctrBidInfoName.BulletinInfo = _bulletinInfo;

                        ctrBidInfoName.Init(_bulletinInfo.Title);
                        ttBidInfoName.SetToolTip(ctrBidInfoName, _bulletinInfo.Title);

                        flpBiddingList.Controls.Add(ctrBidInfoName);
                        controlIndex++;

                        // Change bulletins follow in list order, each with a menu item and a title
                        // marked "01"; with two changes the titles get indexes 0, 1 and 2 and the
                        // menu holds three items.
                        if (_bulletinInfo.ChangeInfoList != null && _bulletinInfo.ChangeInfoList.Count > 0)
                        {
                            foreach (ChangeInfo itemSub in _bulletinInfo.ChangeInfoList)
                            {
                                ToolStripMenuItem itemChange = new ToolStripMenuItem();
                                this.cmsBiddingListMore.ItemClicked -= cmsBiddingListMore_ItemClicked;
                                this.cmsBiddingListMore.ItemClicked += cmsBiddingListMore_ItemClicked;
                                itemChange.Text = itemSub.Title;
                                itemChange.Name = itemSub.BizId;
                                cmsBiddingListMore.Items.Add(itemChange);

                                CtrlBiddingName ctrChangeBidInfoName = new CtrlBiddingName();
                                ctrChangeBidInfoName.Name = itemSub.BizId;
                                ctrChangeBidInfoName.ReturnName += RefreshBiddingNameStyle;
                                ctrChangeBidInfoName.ControlIndex = controlIndex;

                                // Change titles also carry the main bulletin, so attachments and
                                // the change popup always come from the main bulletin while the
                                // body and times come from the change.
                                ctrChangeBidInfoName.BulletinInfo = _bulletinInfo;
                                ctrChangeBidInfoName.ChangeInfo = itemSub;
                                ctrChangeBidInfoName.IsChanged = "01";//有变更

                                ctrChangeBidInfoName.Init(itemSub.Title);
                                ttBidInfoName.SetToolTip(ctrChangeBidInfoName, itemSub.Title);

                                flpBiddingList.Controls.Add(ctrChangeBidInfoName);
                                controlIndex++;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged and leaves whatever titles were added before
                        // it.
                        Comm.Library.Log.LogHelper.WriteLog("采购-初始化公告列表失败", ex);
                    }
                });
                #endregion

                if (!string.IsNullOrEmpty(_homeBizid))//跳转到未变更之前公告
                {
                    // Selects the title named after the project's bizId once, then empties
                    // _homeBizid so reloads fall through to the main bulletin.
                    SetTitleStyle(_homeBizid);
                    _homeBizid = "";
                }
                else
                {
                    // Without a remembered id the main bulletin, at index 0, is selected.
                    SetTitleStyle(_currentBulletinInfo.BizId);
                }
                // Body, countdown times and attachments follow the selection, each reading the
                // fields SetTitleStyle recorded.
                ShowBiddingContext();
                //设置时间
                GetChangeItem();

                //如果没有附件不显示
                ShowAttachments();
                // HideLoading itself marshals onto the window's thread, so this wraps one invoke
                // in another.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    HideLoading();
                });
            }
            catch (Exception ex)
            {
                // Any failure in the load is logged and not shown to the user.
                Comm.Library.Log.LogHelper.WriteLog("采购--初始化采购公告列表失败！", ex);
            }
        }

        /// <summary>
        /// Static lock for the queued layout work in SetTitleStyle's change-bulletin branch; it is
        /// separate from obj, so the two branches do not block each other.
        /// </summary>
        readonly static object objOth = new object();
        /// <summary>
        /// 设置标题样式，该方法将对标题进行切割
        /// </summary>
        /// <param name="name"></param>
        private void SetTitleStyle(string name)
        {
            // The first pass finds the title whose Name equals name and records its index, its
            // bulletin and its change state. If no title matches, conIndex stays 0 and _isChanged
            // and _currentChangedBulletinInfo keep their earlier values.
            conIndex = 0;
            #region 获取选中的index
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    foreach (Control con in flpBiddingList.Controls)
                    {
                        CtrlBiddingName conn = con as CtrlBiddingName;
                        if (conn != null)
                        {
                            if (conn.Name == name)
                            {
                                conIndex = conn.ControlIndex;
                                _currentBulletinInfo = conn.BulletinInfo;
                                if (conn.IsChanged == "00")
                                {
                                    _isChanged = "00";
                                }
                                else
                                {
                                    // Only a change title stores its change bulletin; selecting
                                    // the main bulletin leaves the previous change bulletin in the
                                    // field, unread while _isChanged is "00".
                                    _currentChangedBulletinInfo = conn.ChangeInfo;
                                    _isChanged = "01";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        pnlFormLoading.Visible = false;
                    });
                    Comm.Library.Log.LogHelper.WriteLog("切换公告失败", ex);
                }
            });
            #endregion

            // Index 0 means the main bulletin or no match; this branch walks every title, widens
            // the one named name and lays the others out at the default width.
            if (conIndex == 0)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(
                   xm =>
                   {
                       lock (obj)
                       {
                           FormController.Instance.ControlInvoke(this, delegate
                           {
                               foreach (Control control in flpBiddingList.Controls)
                               {
                                   CtrlBiddingName ctrlBidding = control as CtrlBiddingName;
                                   if (ctrlBidding != null)
                                   {
                                       if (ctrlBidding.Name == name)
                                       {
                                           ctrlBidding.SetStyle(true);
                                           conIndex = ctrlBidding.ControlIndex;
                                           // The selected title gets its full RealWidth unless
                                           // that exceeds the space left after every other title
                                           // takes Consts.BiddingInfoTitleDefaultWidth plus a
                                           // margin of 20. If that constant were 243 with three
                                           // titles in the 1076-wide strip, the space is 1076 - 2
                                           // * 243 - 20 = 570, so a 700-wide title is cut to 570
                                           // and a 400-wide one keeps 400; when the space is zero
                                           // or negative the full width is used.
                                           int width = ctrlBidding.RealWidth;
                                           //当展示空间足够大，能容下所有名称都
                                           if ((flpBiddingList.Width - (flpBiddingList.Controls.Count - 1) * Consts.BiddingInfoTitleDefaultWidth - 20) > 0 &&
                                                width > (flpBiddingList.Width - (flpBiddingList.Controls.Count - 1) * Consts.BiddingInfoTitleDefaultWidth - 20))
                                           {
                                               flpBiddingList.Controls[conIndex].Width = flpBiddingList.Width - (flpBiddingList.Controls.Count - 1) * Consts.BiddingInfoTitleDefaultWidth - 20;
                                           }
                                           else
                                           {
                                               flpBiddingList.Controls[conIndex].Width = width;
                                           }
                                           // Scrolls to the last title first and then back to the
                                           // selected one, so the final scroll toward the selected
                                           // title starts from the far end of the strip.
                                           flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[flpBiddingList.Controls.Count - 1]);
                                           flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[ctrlBidding.ControlIndex]);
                                       }
                                       else
                                       {
                                           // Unselected titles are set 243 wide and placed at the
                                           // right edge of the title before them, looked up by
                                           // ControlIndex; the title at index 0 goes to X = 0.
                                           ctrlBidding.Width = 243;
                                           if (flpBiddingList.Controls.Count > 1 && ctrlBidding.ControlIndex > 0)
                                           {
                                               ctrlBidding.Location = new Point(flpBiddingList.Controls[ctrlBidding.ControlIndex - 1].Location.X + flpBiddingList.Controls[ctrlBidding.ControlIndex - 1].Width, ctrlBidding.Location.Y);
                                           }
                                           else
                                           {
                                               ctrlBidding.Location = new Point(0, ctrlBidding.Location.Y);
                                           }
                                           ctrlBidding.SetStyle(false);
                                       }
                                   }
                               }
                           });
                       }
                   }));
            }
            else
            {
                // Copies the index now, because the queued work runs later and a following
                // SetTitleStyle call resets conIndex to 0.
                int selIndex = conIndex;
                ThreadPool.QueueUserWorkItem(new WaitCallback(
                        xm =>
                        {
                            lock (objOth)
                            {
                                FormController.Instance.ControlInvoke(this, delegate
                                {
                                    //把选中之前的所有name都设置为可见
                                    for (int i = 0; i < selIndex; i++)
                                    {
                                        // Titles before the selection are reset to 243 wide and
                                        // chained from X = 0, each starting at the right edge of
                                        // the one before.
                                        CtrlBiddingName ctrlBidding = flpBiddingList.Controls[i] as CtrlBiddingName;
                                        if (ctrlBidding != null)
                                        {
                                            ctrlBidding.Width = 243;
                                            if (i == 0)
                                            {
                                                ctrlBidding.Location = new Point(0, ctrlBidding.Location.Y);
                                            }
                                            else
                                            {
                                                ctrlBidding.Location = new Point(flpBiddingList.Controls[i - 1].Location.X + flpBiddingList.Controls[i - 1].Width, ctrlBidding.Location.Y);
                                            }
                                            ctrlBidding.SetStyle(false);
                                        }
                                    }

                                    // selIndex is at least 1 in this branch, so the previous title
                                    // always exists; the selected title is chained after it and
                                    // styled as selected.
                                    flpBiddingList.Controls[selIndex].Location = new Point(flpBiddingList.Controls[selIndex - 1].Location.X + flpBiddingList.Controls[selIndex - 1].Width, flpBiddingList.Controls[selIndex].Location.Y);
                                    ((CtrlBiddingName)flpBiddingList.Controls[selIndex]).SetStyle(true);

                                    // Restores conIndex to the selected position, which
                                    // pnlShow_SizeChanged reads on the next line.
                                    conIndex = ((CtrlBiddingName)flpBiddingList.Controls[selIndex]).ControlIndex;

                                    // Called directly to fit the selected title's width to
                                    // pnlShow, as in a real resize.
                                    pnlShow_SizeChanged(pnlShow, new EventArgs());

                                    // Same end-then-selection scroll as in the main-bulletin
                                    // branch.
                                    flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[flpBiddingList.Controls.Count - 1]);
                                    flpBiddingList.ScrollControlIntoView(flpBiddingList.Controls[((CtrlBiddingName)flpBiddingList.Controls[selIndex]).ControlIndex]);
                                    //把选中之后都name都设置为不可见
                                    for (int i = selIndex + 1; i < flpBiddingList.Controls.Count; i++)
                                    {
                                        //遍历几个控件
                                        CtrlBiddingName ctrlBidding = flpBiddingList.Controls[i] as CtrlBiddingName;
                                        if (ctrlBidding != null)
                                        {
                                            // Titles after the selection are chained the same way
                                            // at 243 wide with the unselected style; only width,
                                            // position and style change, and they stay visible.
                                            ctrlBidding.Width = 243;
                                            ctrlBidding.Location = new Point(flpBiddingList.Controls[i - 1].Location.X + flpBiddingList.Controls[i - 1].Width, ctrlBidding.Location.Y);
                                            ctrlBidding.SetStyle(false);
                                        }
                                    }
                                });
                            }
                        }));
            }
        }

        /// <summary>
        /// Static lock, so only one InitTime at a time clears and refills the countdown panel, even
        /// when several are queued by quick title switches.
        /// </summary>
        readonly static object objTime = new object();
        /// <summary>
        /// 初始化时间
        /// </summary>
        private void InitTime()
        {
            // The lock covers the clearing and all the adds, which are themselves marshalled onto
            // the window's thread.
            lock (objTime)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    pnlTimeItem.Controls.Clear();
                });

                // Decides whether the countdown item offers the link that opens the change list.
                bool hasChange = false;//能否有查看变更

                if (_isChanged == "00")
                {//公告本身
                    #region 报价截至时间
                    // For the main bulletin only the quote deadline is shown, and only when it is
                    // not empty; the link is offered only when the main bulletin's ChangeType is
                    // "01".
                    if (!string.IsNullOrEmpty(_currentBulletinInfo.QuoteEndTime))
                    {
                        if (_currentBulletinInfo.ChangeType == "01")//有变更时可以查看变更信息
                        {
                            hasChange = true;
                        }
                        AddNormalTimeToCountDown(ChangeBulletinType.报价截至时间, "报价截止时间：", "距报价截止时间剩余：", _currentBulletinInfo.QuoteEndTime, true, hasChange);
                    }
                    #endregion

                }
                else
                {//变更公告
                    #region 报价截至时间时间
                    // For a change bulletin its own quote deadline is shown with the defaults, so
                    // no change-list link is offered.
                    if (!string.IsNullOrEmpty(_currentChangedBulletinInfo.QuoteEndTime))
                    {
                        AddNormalTimeToCountDown(ChangeBulletinType.报价截至时间, "报价截止时间：", "距报价截止时间剩余：", _currentChangedBulletinInfo.QuoteEndTime);
                    }
                    #endregion

                }
            }
        }


        /// <summary>
        /// 参与项目
        /// </summary>
        internal override void JoinTender()
        {
            try
            {
                // Loads the plugin set for the pack's TenderMethod before asking for the
                // contact-info plugin.
                NonTenderPlugins.Instance.InitPlugins(_tenderProjectPacks.TenderMethod);
                // Continues only when the plugin is both the operation interface and a Form;
                // otherwise nothing happens.
                var plugin = NonTenderPlugins.Instance.GetPlugin("ContactInfo", _tenderProjectPacks) as IProjectOperationNonTender;
                if (plugin != null)
                {
                    var form = plugin as Form;
                    if (form != null)
                    {
                        plugin.Init(_tenderProjectPacks);
                        plugin.ReceviceMessage += ReceviceMessages;
                        // Shown modally over this form; only an OK result raises the success
                        // broadcast below.
                        var ret = form.ShowDialog(this);
                        if (ret == DialogResult.OK)
                        {
                            BroadcastMsgForPM msg = new BroadcastMsgForPM();
                            // Notifies listeners through ReceviceMessage that joining the project
                            // succeeded.
                            msg.Action = BroadcastMsgForPM.BroadcaseActionType.参与项目成功;
                            if (ReceviceMessage != null)
                            {
                                ReceviceMessage(msg);
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure in loading or showing the plugin is logged, and the user sees no
                // message.
                Comm.Library.Log.LogHelper.WriteLog("参与项目失败", ex);
            }
        }

        private void ReceviceMessages(BroadcastMsgForPM msg)
        {
            // Every plugin message becomes a "refreshNonTenderInfo" request. When the message
            // carries a project pack its PackId and TenderMethod go into Extras and Flags;
            // otherwise the request is sent without them.
            BroadcastMsgForPM m = new BroadcastMsgForPM();
            m.Data = "refreshNonTenderInfo";

            var info = msg.ObjectData as NonTenderTenderProjectPacks;
            if (info != null)
            {
                m.Extras = info.PackId;
                m.Flags = info.TenderMethod;

            }
            if (ReceviceMessage != null)
            {
                ReceviceMessage(m);
            }
        }
        /// <summary>
        /// 倒计时加入变更公告时间
        /// </summary>
        /// <param name="changeBulletinType"></param>
        /// <param name="name"></param>
        /// <param name="time"></param>
        private void AddNormalTimeToCountDown(ChangeBulletinType changeBulletinType, string name, string descName, string time, bool showLine = true, bool hasChange = false)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    // Each countdown item sits in a bordered panel with one pixel of bottom
                    // padding, so the bottom border line shows as a divider below the item.
                    PanelEx pe = new PanelEx();
                    pe.Padding = new Padding(0, 0, 0, 1);
                    pe.BorderRenderStyle.LineColor = Color.FromArgb(228, 234, 241);
                    pe.Dock = DockStyle.Bottom;

                    CtrlTimeItem itemU = new CtrlTimeItem();
                    CountdownTimeItem item = new CountdownTimeItem();
                    // The item's change-list link opens ShowChangeItem; Tag keeps the deadline
                    // type.
                    itemU.ShowChangeList += ShowChangeItem;

                    itemU.Tag = changeBulletinType;
                    itemU.Width = pnlTimeItem.Width;

                    item.Name = name;
                    item.DeadTime = time;
                    item.Desc = descName;
                    // One pixel taller than the item, taken before Init, to make room for the
                    // bottom padding line.
                    pe.Height = itemU.Height + 1;
                    itemU.Init(item, hasChange);
                    pe.Controls.Add(itemU);
                    pnlTimeItem.Controls.Add(pe);
                }
                catch (Exception ex)
                {
                    // A failed item is logged and left out of the countdown panel.
                    Comm.Library.Log.LogHelper.WriteLog("采购公告-添加倒计时失败", ex);
                }
            });
        }

        /// <summary>
        /// 展示变更信息
        /// </summary>
        /// <param name="name"></param>
        private void ShowChangeItem(string name, ChangeBulletinType e)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                // A new popup is built on every call and listed under pnlBiddingDetailLeft with
                // the name "changeList", which is the key used to drop the previous popup and the
                // name WndProc searches for.
                pnlChangeList = new FlowLayoutPanel();
                pnlChangeList.BackColor = Color.FromArgb(245, 245, 245);
                pnlChangeList.BorderStyle = BorderStyle.FixedSingle;
                pnlChangeList.Name = "changeList";

                // Lists every change bulletin of the main bulletin; picking one goes through
                // SwitchToBidding.
                foreach (ChangeInfo item in this._currentBulletinInfo.ChangeInfoList)
                {
                    CtrlChangeInfoList ctl = new CtrlChangeInfoList();
                    ctl.Name = item.BizId;
                    ctl.SwitchBiddingById += SwitchToBidding;
                    ctl.Init(item, item.ChangeType, _currentBulletinInfo);
                    pnlChangeList.Controls.Add(ctl);
                }

                // Positions the popup just below the countdown panel whose Name equals name, if
                // one matches.
                foreach (Control con in this.pnlTimeItem.Controls)
                {
                    if (con.Name == name)
                    {
                        pnlChangeList.Location = new Point(con.Location.X, con.Location.Y + con.Height);
                        break;
                    }
                }

                // Removes the previous popup so only the new one stays in the left panel.
                if (pnlBiddingDetailLeft.Controls.ContainsKey(pnlChangeList.Name))
                {
                    pnlBiddingDetailLeft.Controls.RemoveByKey(pnlChangeList.Name);
                }

                pnlChangeList.AutoScroll = true;
                pnlChangeList.Width = pnlBiddingDetailLeft.Width - 2;
                // More than five changes get a fixed 400-high scrolling list; otherwise the height
                // is (first item height + 20) times the count, so three items 50 high give 210,
                // and an empty list gets 0.
                if (_currentBulletinInfo.ChangeInfoList.Count > 5)
                {
                    pnlChangeList.Height = 400;
                }
                else
                {
                    pnlChangeList.Height = pnlChangeList.Controls.Count > 0 ? ((pnlChangeList.Controls[0].Height + 20) * _currentBulletinInfo.ChangeInfoList.Count) : 0;
                }
                // Setting Parent is what adds the popup to the left panel.
                pnlChangeList.Parent = pnlBiddingDetailLeft;
                pnlChangeList.Visible = true;
                pnlChangeList.BringToFront();
            });

        }

        private void SwitchToBidding(string id)
        {
            bool hasFound = false;
            // Finds the menu item whose Name is the chosen id and reuses the menu click handler,
            // so a switch from the change list takes the same path as a menu pick.
            foreach (ToolStripItem bidName in cmsBiddingListMore.Items)
            {
                if (bidName.Name == id)
                {
                    cmsBiddingListMore_ItemClicked(bidName, new ToolStripItemClickedEventArgs(bidName));
                    hasFound = true;
                    break;
                }
            }

            if (!hasFound)
            {
                // Shown when no title carries that id, for example when the change list and the
                // fetched titles differ.
                MessageBox.Show(this, "未找到对应的变更公告!");
            }
        }

        /// <summary>
        /// 显示变更，邀请招标和，竞争性谈判
        /// </summary>
        private void GetChangeItem()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Shows the time panel before filling it; it is hidden again below if no items
                // were added.
                this.pnlTime.Visible = true;
            });
            // Runs on the calling thread, which is the background load thread when called from
            // GetBulletinList.
            InitTime();

            // Each time panel loses its side and top lines. Only the last one also loses its
            // bottom line, so the stack has dividers between items but not below the last. One pass
            // on the window's thread, where an overlapping load rebuilds the panels.
            FormController.Instance.ControlInvoke(this, delegate
            {
                for (int i = 0; i < pnlTimeItem.Controls.Count; i++)
                {
                    // Every child of pnlTimeItem is a PanelEx, because AddNormalTimeToCountDown is
                    // the only code shown that adds to it.
                    PanelEx pel = pnlTimeItem.Controls[i] as PanelEx;
                    pel.BorderRenderStyle.ShowLeftLine = false;
                    pel.BorderRenderStyle.ShowRightLine = false;
                    pel.BorderRenderStyle.ShowTopLine = false;
                    if (i == pnlTimeItem.Controls.Count - 1)
                    {
                        pel.BorderRenderStyle.ShowBottomLine = false;
                    }
                    else
                    {
                        pel.BorderRenderStyle.ShowBottomLine = true;
                    }
                }
            });

            // Sizes the time panel to the item count times the first panel's height; two panels 41
            // high give 82.
            if (pnlTimeItem.Controls.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlTime.Height = pnlTimeItem.Controls.Count * pnlTimeItem.Controls[0].Height;
                });
            }
            else
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlTime.Visible = false;
                });
            }
        }

        /// <summary>
        /// 展示公告内容
        /// </summary>
        private void ShowBiddingContext()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                if (_isChanged == "00")
                {
                    // Puts the selected bulletin's HTML into the browser, choosing the change
                    // bulletin when _isChanged is not "00".
                    webBrowser1.DocumentText = _currentBulletinInfo.ContentText;
                }
                else
                {
                    webBrowser1.DocumentText = _currentChangedBulletinInfo.ContentText;
                }
            });
            // Ends the loading overlay; on a title switch, where this runs on a pool thread, it is
            // the only call that ends it.
            HideLoading();
        }

        /// <summary>
        /// 展示附件
        /// </summary>
        private void ShowAttachments()
        {
            // Nothing happens for a null or empty list, and pnlAttachments keeps whatever
            // visibility it had.
            if (this._currentBulletinInfo.AttachmentList != null && this._currentBulletinInfo.AttachmentList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    try
                    {
                        pnlAttachments.Visible = true;

                        // From ten attachments on, the title label is made 90 wide before
                        // centring, as the count in its text gains a second digit.
                        if (this._currentBulletinInfo.AttachmentList.Count > 9)
                        {
                            lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                        }
                        // Centred before the new text is set, using the label's current size.
                        lblAttachmentTitle.Location = new System.Drawing.Point((this.pnlAttachmentTitle.Width - this.lblAttachmentTitle.Width) / 2, (this.pnlAttachmentTitle.Height - this.lblAttachmentTitle.Height) / 2);
                        lblAttachmentTitle.Text = string.Format("附件({0}个)", this._currentBulletinInfo.AttachmentList.Count.ToString());

                        foreach (var item in this._currentBulletinInfo.AttachmentList)
                        {
                            CtrlAttachmentItem attachmentItem = new CtrlAttachmentItem();
                            // The control and the menu item are both named by the attachment Id,
                            // and the menu item keeps the attachment in Tag.
                            attachmentItem.Name = item.Id;

                            attachmentItem.Init(item);
                            // Vertically centred in the 40-high attachment strip; an item 30 high
                            // lands at Y = 5.
                            attachmentItem.Location = new Point(attachmentItem.Location.X, (this.pnlAttachments.Height - attachmentItem.Height) / 2);
                            flpAttachments.Controls.Add(attachmentItem);


                            ToolStripMenuItem itemMe = new ToolStripMenuItem();

                            // The menu shows the system icon for the attachment's file extension.
                            itemMe.Image = GetSystemIcon(item.Ext);
                            itemMe.Text = item.Name;
                            itemMe.Name = item.Id;
                            itemMe.Tag = item;
                            cmsAttachmentList.Items.Add(itemMe);
                        }
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("采购公告-附件链表失败", ex);
                    }
                    finally
                    {
                    }
                });
            }
        }

        /// <summary>
        /// 获取图标
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        private Image GetSystemIcon(string fileExtension)
        {
            // Converts the extension's icon into a bitmap so it can be used as a menu image.
            return Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(fileExtension, false, false).ToBitmap();
        }
        #endregion

        #region 加载数据
        #region 右键菜单

        /// <summary>
        /// 项目名称右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            // Opens the title menu at the clicked "more" label.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsBiddingListMore);
        }

        /// <summary>
        /// 附件右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Opens the attachment menu at the clicked "more" label.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        /// <summary>
        /// 切换项目名称【右键菜单】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // SwitchToBidding calls this directly with the item as sender. Anything other than a
            // menu item is ignored.
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            ResetListForm();

            ShowLoading("");
            // Recording the id here means a later click on the same title is ignored by
            // RefreshBiddingNameStyle.
            currentId = item.Name;
            ShowBiddingInfo(item.Name);
        }

        /// <summary>
        /// 展示公告信息
        /// </summary>
        /// <param name="name"></param>
        private void ShowBiddingInfo(string name)
        {
            // The selection runs first; the countdown times and the body then load on pool
            // threads, and the attachments are added from the calling thread. This calls InitTime
            // rather than GetChangeItem, so pnlTime's borders, height and visibility are not
            // recomputed on a switch.
            SetTitleStyle(name);
            ThreadPool.QueueUserWorkItem(new WaitCallback(x => InitTime()));
            ShowAttachments();
            ThreadPool.QueueUserWorkItem(new WaitCallback(x => ShowBiddingContext()));
        }
        /// <summary>
        /// Id of the last title chosen by a click or a menu pick. It starts empty and is not set by
        /// a load, so the first click switches even onto the title already shown.
        /// </summary>
        string currentId = "";
        /// <summary>
        /// 刷新公告名称的样式
        /// </summary>
        /// <param name="bulletinId">当前选中公告名称</param>
        private void RefreshBiddingNameStyle(string bulletinId)
        {
            // A second click on the title already selected does nothing.
            if (currentId == bulletinId)
            {
                return;
            }
            currentId = bulletinId;
            ShowLoading("");
            ResetListForm();
            ShowBiddingInfo(bulletinId);
        }
        /// <summary>
        /// 大小发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Re-centres the loading and no-data panels inside pnlShow.
                pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
                pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
            });

            try
            {
                // Guards the index, as conIndex can point past an emptied or shorter title list.
                if (flpBiddingList.Controls.Count > conIndex)
                {
                    // A selected title wider than pnlShow is cut to pnlShow's width; otherwise its
                    // width is reset to RealWidth, still capped at pnlShow. With pnlShow 788 wide,
                    // a RealWidth of 900 gives 788 and one of 500 gives 500.
                    if (flpBiddingList.Controls[conIndex].Width > pnlShow.Width)
                    {
                        flpBiddingList.Controls[conIndex].Width = pnlShow.Width;
                    }
                    else
                    {
                        CtrlBiddingName ctrlBidding = flpBiddingList.Controls[conIndex] as CtrlBiddingName;
                        if (ctrlBidding != null)
                        {
                            if (ctrlBidding.RealWidth > pnlShow.Width)
                            {
                                ctrlBidding.Width = pnlShow.Width;
                            }
                            else
                            {
                                ctrlBidding.Width = ctrlBidding.RealWidth;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A layout failure is logged and the title keeps its width.
                Comm.Library.Log.LogHelper.WriteLog("采购公告-pnlMain改变大小失败", ex);
            }
        }
        #endregion
        #endregion

        #region 鼠标悬停显示倒计时详情

        protected override void WndProc(ref Message m)
        {
            if (m.HWnd == this.Handle)
            {
                // A child window sends this notification to its parent on a mouse-button press, so
                // a click anywhere on the form reaches this check.
                if (m.Msg == 0x0210)//WM_PARENTNOTIFY
                {
                    FlowLayoutPanel fpl = null;
                    // Searches all nested controls of the left panel for the popup by its fixed
                    // name.
                    Control[] list = pnlBiddingDetailLeft.Controls.Find("changeList", true);

                    if (list != null && list.Length > 0)
                    {
                        fpl = list[0] as FlowLayoutPanel;
                        // Hides the popup when the mouse is outside its screen rectangle, so a
                        // click inside it keeps it open.
                        if (!(list[0].RectangleToScreen(list[0].ClientRectangle).Contains(MousePosition)))
                        {
                            fpl.Visible = false;
                        }
                    }
                }
            }
            // The message is always passed on to the base handler, whether or not the popup was
            // hidden.
            base.WndProc(ref m);
        }
        #endregion

        private void FrmBulletinDetail_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the loading overlay centred on the whole form when the window is resized.
            pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
        }

        /// <summary>
        /// Set by the "Exit" message and cleared by Init.
        /// </summary>
        private bool isExit = false;//是否退出
        /// <summary>
        /// Position of the selected title in flpBiddingList.Controls. SetTitleStyle and its queued
        /// work write it, and pnlShow_SizeChanged reads it.
        /// </summary>
        private int conIndex = 0;
        /// <summary>
        /// Thread of the latest load, started by InitDataList and aborted on the "Exit" message.
        /// </summary>
        private Thread threadInit = null;
        /// <summary>
        /// Latest change-list popup, replaced with a new panel on every ShowChangeItem call.
        /// </summary>
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
    }
}
