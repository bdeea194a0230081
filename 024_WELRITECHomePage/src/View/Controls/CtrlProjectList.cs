/*
 * Lists projects in a tree list view with a name column that fills the free width and a fixed
 * "enter project" column, and passes a click on a row to the host as a broadcast message. The
 * cell-click handler reads the selected row as a non-tender or a tender project, depending on
 * PlatFormInfo.PlatFormType, and stores it in a field. It then calls EnterProject, which reads
 * that same field, so the field must be set before EnterProject runs. Other handlers center the
 * loading and no-data panels on resize, show a hand cursor over the two columns, and show a
 * tooltip when a name is wider than its column. The IPlatFormPlugin members let a host embed the
 * control as a plugin named MyProject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectListViewEx;
using System.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.HomePage.Common;
using WELRITEC.PlatFormPlugin;
using System.Threading;
using WELRITEC.AppFrame;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.Log;

namespace WELRITEC.HomePage.View.Controls
{
    public partial class CtrlProjectList : UserControl,IPlatFormPlugin
    {
        /// <summary>
        /// 通标项目集合信息
        /// </summary>
        protected TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// 非招标项目集合信息
        /// </summary>
        protected NonTenderTenderProjectPacks nonTenderProjectPacks = null;
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        public CtrlProjectList()
        {
            InitializeComponent();
            // Turning off glyphs and connecting lines makes the tree rows draw as a flat list.
            tlvList.TreeColumnRenderer.IsShowGlyphs = false;
            tlvList.TreeColumnRenderer.IsShowLines = false;
            // The column has no header text and reads each row's TenderName property by name;
            // FillsFreeSpace gives it all width left over by the 100-pixel operate column.
            OLVColumn columnEvent = new OLVColumn("", "TenderName");
            columnEvent.FillsFreeSpace = true;

            // The operate column's text and icon come from the getters rather than a property, so
            // every row shows the same "进入项目" label and enter.png image.
            OLVColumn column3 = new OLVColumn("查看详情", "");
            column3.ImageGetter = GetOperateImage;
            column3.AspectGetter = GetOpearteText;
            column3.Name = "operate";
            column3.Width = 100;

            // The order matters: the name column is index 0 and the operate column is index 1,
            // which tlvList_CellOver and tlvList_ItemMouseHover rely on.
            tlvList.Columns.AddRange(new ColumnHeader[] { columnEvent, column3 });
        }

        /// <summary>
        /// 项目进行状态
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetProcessInfo(object rowObject)
        {
            // Any row that is not a TenderProjectPacks, such as a non-tender row, yields an empty
            // string.
            var model = rowObject as TenderProjectPacks;
            if (model != null)
            {
                return TenderInfoController.Instance.GetCurrentProcessStr(model.CurrentProcess);
            }
            return "";
        }

        /// <summary>
        /// 采购方式
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public virtual Object GetProcessDesc(Object rowObject)
        {
            TenderProjectPacks model = rowObject as TenderProjectPacks;

            if (model != null)
            {
               return TenderInfoController.Instance.GetTenderMethodStr(model.TenderMethodHD);
            }
            return "";
        }

        /// <summary>
        /// 获取操作内容
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public virtual object GetOpearteText(object rowObject)
        {
            return "进入项目";
        }
        /// <summary>
        /// 项目信息初始化
        /// </summary>
        public virtual void Init()
        {
            // HideLoad sits in finally, so the loading state is cleared even if ShowLoad throws;
            // the exception is logged and not rethrown.
            try
            {
                this.ShowLoad("加载中...");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采项目-获取最近项目失败", ex);
            }
            finally
            {
                HideLoad();
            }
        }
             
        /// <summary>
        /// 显示加载中
        /// </summary>
        /// <param name="message"></param>
        protected void ShowLoad(string message)
        {
        }

        /// <summary>
        /// 隐藏加载信息
        /// </summary>
        protected void HideLoad()
        {
        }
        
        private void tlvList_CellClick(object sender, CellClickEventArgs e)
        {
            // Only the field for the current platform type is replaced; the other keeps whatever
            // it held before.
            switch (PlatFormInfo.PlatFormType)
            {
                case "01":
                    // 非招/自行采购
                    nonTenderProjectPacks = tlvList.SelectedObject as NonTenderTenderProjectPacks;
                    // Clicking where no row is selected returns before EnterProject, so
                    // EnterProject never reads a null field from this path.
                    if (nonTenderProjectPacks == null)
                        return;
                    break;
                default:
                    tenderProjectPacks = tlvList.SelectedObject as TenderProjectPacks;
                    if (tenderProjectPacks == null)
                        return;
                    break;
            }
           
            // 不同平台不同点击进入详情字段
            EnterProject();
        }

        /// <summary>
        /// 点击进入详情
        /// </summary>
        public virtual void EnterProject()
        {
            // Without a logged-in member and account, nothing is sent.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
            {
                return;
            }
            BroadcastMsg broadcastMsg = new BroadcastMsg();
            broadcastMsg.AccepterName = "welritec_projectmanager"; //接收平台名称
            broadcastMsg.SenderName = "welritec_homepage";
            // Data joins the platform app id and a label with "|", for example "<appId>|项目管理".
            broadcastMsg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
            switch (PlatFormInfo.PlatFormType)
            {
                case "01":
                    // 非招/自行采购
                    broadcastMsg.ObjectData = nonTenderProjectPacks;
                    broadcastMsg.ObjectData =nonTenderProjectPacks.TenderName;
                    break;
                default:
                    // 设置传入参数 招采项目编号  项目阶段
                    broadcastMsg.Extras = tenderProjectPacks.TenderNoNumber;
                    // The stage type is "00" only when QualificationMethod is "00"; any other
                    // value, including null, gives "01". Flags and ProjectContext.StageType both
                    // receive the same value.
                    string type = "01";
                    if (tenderProjectPacks.QualificationMethod == "00")
                    {
                        type = "00";
                    }
                    broadcastMsg.Flags = type;
                    ProjectContext.StageType = type;
                    break;
            }
               
            // The receiver named in AccepterName handles this message by its "enterDetail" action
            // together with the fields set above.
            broadcastMsg.Action = "enterDetail"; //执行动作名称

            Consts.Host.SendBroadcast(broadcastMsg);
        }

        /// <summary>
        /// 获取操作按钮图标
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public virtual object GetOperateImage(object rowObject)
        {
            // The key must match the name set on imgList in the designer.
            return imgList.Images["enter.png"];
        }

        /// <summary>
        /// 单元格触发鼠标滑动样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e == null || e.Item == null)
            {
                return;
            }

            // The cursor is assigned only when it differs, so repeated moves over the same area
            // don't reassign it. Column indexes other than 0 or 1 restore the default cursor.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                if (tlvList.Cursor != Cursors.Hand)
                {
                    tlvList.Cursor = Cursors.Hand;
                }
            }
            else if (tlvList.Cursor != Cursors.Default)
            {
                tlvList.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 窗口大小设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBaseDetail_SizeChanged(object sender, EventArgs e)
        {
            // Integer division centers each panel. For example, a 473 by 468 control and a 200 by
            // 117 no-data panel give (136, 175).
            this.pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);

            this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
        }

        /// <summary>
        /// 项目名称鼠标悬停显示完全信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                // The first subitem is the name column. Its text is measured in the list's font
                // and compared with that column's current width.
                var name = e.Item.SubItems[0].Text;
                float nameWidth;
                using (Graphics g = tlvList.CreateGraphics())
                {
                    nameWidth = g.MeasureString(name, tlvList.Font).Width;
                }
                if (nameWidth > e.Item.ListView.Columns[0].Width)
                {
                    ttInfo.SetToolTip(e.Item.ListView, name);
                }
                else
                {
                    // Clearing the text and hiding the tooltip stops the tooltip from an earlier
                    // long name from staying on a short one.
                    ttInfo.SetToolTip(e.Item.ListView, "");
                    ttInfo.Hide(tlvList);
                }
            }
            catch (Exception ex)
            {
                // A failed measurement is logged and swallowed, so a hover event never raises an
                // exception to the caller.
                LogHelper.WriteLog("招采信息-显示完全名失败", ex);
            }
        }
        #region IPlatFormPlugin接口实现



        private ProjectDetailInfoNavi naviInfo;

        public ProjectDetailInfoNavi NaviInfo
        {
            get { return naviInfo; }
            set { naviInfo = value; }
        }


        public event ReceviceMessageHandle ReceviceMessage;

        public event Action<string, string> RefreshCount;

        /// <summary>
        /// The getter always returns this control, and the setter ignores any value it is given.
        /// </summary>
        public Control MainControl
        {
            get { return this; }
            set
            {
            }
        }

        public void Init<T>(T tenderProjectPacks)
        {
        }

        public string PluginName
        {
            get
            {
                return "MyProject";
            }
        }

        public void RefreshData()
        {
        }

        /// <summary>
        /// The plugin always reports itself as not busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return false;
            }
        }

        public void SendMessage(BroadcastMsg msg)
        {}

        #endregion

    }
}
