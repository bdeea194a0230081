using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ObjectListViewEx;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    public partial class CtrlClarificationList : UserControl
    {
        #region 1.0 Methods
        #region 1.1 Constructors
        /// <summary>
        /// 1.1.1 Constructor
        /// </summary>
        public CtrlClarificationList()
        {
            InitializeComponent();
            btnPublish.BackColor = Constants.Const_Color_Blue;
            InitializePageingItem();
            InitializeDataContainer();
        }
        #endregion

        #region 1.2 Event & Button Methods
        /// <summary>
        /// 1.2.1 刷新列表
        /// </summary>
        public void RefreshData()
        {
            Constants.clarificationId = string.Empty;
            InitializeClarificationListDisplay();
        }
        #endregion

        #region 1.3 Function Methods
        #region 1.3.1 Initialization Function
        #region 1.3.1.1 初始化数据容器
        /// <summary>
        /// 1.3.1.1 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("澄清标题", "ClarificationTitle", true, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNos", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("澄清发送时间", "ClarificationSendTime", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("有效投标人", "BidderNumber", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("已回购机构数", "ReplyDepartNumber", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("类型", "ClarificationTypeDesc", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvClarificationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "Status", false, 100, HorizontalAlignment.Center, headerFormatStyle));

            OLVColumn oolvTender = new OLVColumn();
            oolvTender.Text = "操作";
            oolvTender.Width = 150;
            oolvTender.MinimumWidth = 150;
            oolvTender.FillsFreeSpace = false;
            oolvTender.IsEditable = false;
            oolvTender.HeaderTextAlign = HorizontalAlignment.Center;
            oolvTender.HeaderFormatStyle = headerFormatStyle;
            oolvTender.TextAlign = HorizontalAlignment.Left;
            FlagRendererEx frTender = new FlagRendererEx();

            frTender.Add(OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            frTender.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            frTender.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            frTender.Add(OperateTypeEnum.Enter, Resources.Transparent, "[查看回执机构]", Constants.Const_BackColor_StepSelected);
            oolvTender.Renderer = frTender;

            oolvTender.AspectGetter = new AspectGetterDelegate(delegate(object x)
            {
                ListClarificationPagesVo item = x as ListClarificationPagesVo;
                if (item.UseStatus == "00")
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
                else
                {
                    return OperateTypeEnum.Preview | OperateTypeEnum.Enter;
                }
            });

            olvClarificationList.Columns.Add(oolvTender);
            FrmMainControl.Manager.SetOlvStyle(olvClarificationList);
        }
        #endregion

        #region 1.3.1.2 初始化分页其他控件
        /// <summary>
        /// 1.3.1.2 初始化分页其他控件
        /// </summary>
        private void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }
        #endregion
        #endregion

        #region 1.3.2 Other Functions
        #region 1.3.2.1 初始化列表
        /// <summary>
        /// 1.3.2.1 初始化列表
        /// </summary>
        private void InitializeClarificationListDisplay()
        {
            string totalNumber = string.Empty;
            string lInfo = string.Empty;
            picLoading.Visible = true;
            Thread thd = new Thread(() =>
            {
                List<ListClarificationPagesVo> clarificationList = FrmMainControl.Manager.ListClarificationPages(Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalNumber, ref lInfo);
                MethodInvoker mi = delegate
                {
                    if (clarificationList == null)
                    {
                        ctrlPage.RecordCount = 0;
                        LogHelper.WriteLog("获取澄清列表失败，原因：" + lInfo);
                        FrmMessage.Show("获取澄清列表失败，原因：" + lInfo);
                    }
                    else
                    {
                        ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                        int Order = 1;
                        foreach (var clarfication in clarificationList)
                        {
                            clarfication.Order = Order;
                            Order++;
                        }
                    }
                    picLoading.Visible = false;
                    olvClarificationList.SetObjects(clarificationList);
                };
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        Invoke(mi);
                        break;
                    }
                    else
                        continue;
                }
            });
            thd.IsBackground = true;
            thd.Start();
        }
        #endregion

        #region 1.3.2.2 编辑澄清
        /// <summary>
        /// 1.3.2.2 编辑澄清
        /// </summary>
        /// <param name="isNew">是否新建</param>
        private void DisplayClarificationRuleForm(bool isNew)
        {
            FrmClarificationMain frm = new FrmClarificationMain(isNew);
            frm.OnRefreshClarificationListForm = new EventHandler((o, e) =>
            {
                frm.Close();
                InitializeClarificationListDisplay();
            });
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = this;
            frm.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(frm);
            frm.BringToFront();
            frm.Show();
        }
        #endregion

        #region 1.3.2.3 删除澄清
        /// <summary>
        /// 1.3.2.3 删除澄清
        /// </summary>
        private void RemoveClarificationBulletin()
        {
            DialogResult dialogResult = FrmMessage.Show("确定删除该澄清记录？", "提示", FrmMessageType.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                string lInfo = string.Empty;
                Thread thd = new Thread(() =>
                {
                    bool isSuccess = FrmMainControl.Manager.RemoveClarificationInfo(Constants.clarificationId, ref lInfo);
                    this.Invoke(new MethodInvoker(delegate
                    {
                        if (isSuccess)
                        {
                            FrmMessage.Show("删除成功");
                            ctrlPage.CurrentPageNumber = 1;
                            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
                            InitializeClarificationListDisplay();
                        }
                        else
                        {
                            FrmMessage.Show("删除失败，原因：" + lInfo);
                        }
                    }));
                });
                thd.IsBackground = true;
                thd.Start();
            }
        }
        #endregion

        #region 1.3.2.4 预览公告
        /// <summary>
        /// 1.3.2.4 预览公告
        /// </summary>
        /// <param name="clarificationId">澄清ID</param>
        private void PreviewClarificationBulletin(string clarificationId)
        {
            //预览
            CtrlPreviewBulletin previewBulletin = new CtrlPreviewBulletin("澄清列表", clarificationId,"clarification_content", "clarification_attachment");
            previewBulletin.OnReturnBulletinListMainForm += new EventHandler((s, e) =>
            {
                this.BringToFront();
            });

            previewBulletin.Parent = this;
            previewBulletin.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(previewBulletin);
            previewBulletin.BringToFront();
            previewBulletin.Show();

            previewBulletin.RefreshData();
        }
        #endregion

        #region 1.3.3.5 查看回购机构
        private void DisplayReceiptListForm()
        {
            FrmReceiptOrganizationList formReceiptOrganization = new FrmReceiptOrganizationList();
            formReceiptOrganization.OnRefreshClarificationListForm = new EventHandler((o, e) =>
            {
                InitializeClarificationListDisplay();
            });
            formReceiptOrganization.TopLevel = false;
            formReceiptOrganization.FormBorderStyle = FormBorderStyle.None;
            formReceiptOrganization.Parent = this;
            formReceiptOrganization.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(formReceiptOrganization);
            formReceiptOrganization.BringToFront();
            formReceiptOrganization.Show();
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region 2.0 Event Watchers
        #region 2.1 Button Events
        /// <summary>
        /// 新建澄清
        /// </summary>
        private void btnPublish_Click_Event(object sender, MouseEventArgs e)
        {
            DisplayClarificationRuleForm(true);
        }
        #endregion

        #region 2.2 Object List View Events
        private void olvClarificationList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        private void olvClarificationList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null) return;
            ListClarificationPagesVo clarification = e.Item.RowObject as ListClarificationPagesVo;
            Constants.clarificationId = clarification.ClarificationId;

            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    //修改
                    case OperateTypeEnum.Edit:
                        DisplayClarificationRuleForm(false);
                        break;
                    //删除
                    case OperateTypeEnum.Delete:
                        RemoveClarificationBulletin();
                        break;
                    //预览
                    case OperateTypeEnum.Preview:
                        PreviewClarificationBulletin(clarification.ClarificationId);
                        break;
                    //查看回执机构
                    case OperateTypeEnum.Enter:
                        DisplayReceiptListForm();
                        break;
                    default: break;
                }
            }
        }
        #endregion

        #region 2.3 CtrlPage Events
        /// <summary>
        /// 翻页
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            InitializeClarificationListDisplay();
        }
        #endregion

        #region 2.4 combobox events
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString())) return;
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeClarificationListDisplay();
        }
        #endregion
        #endregion
    }
}
