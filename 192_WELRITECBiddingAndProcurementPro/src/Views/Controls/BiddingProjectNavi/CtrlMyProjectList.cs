/*
 * Shows the user's own projects as a compact list filled in two steps. Init hands OnGetData to the
 * loading helper; OnGetData fetches the rows and a message into fields. OnDataReady queues a
 * thread-pool item that waits on the shared auto-reset event and then binds those fields to
 * tlvList. The event is the only ordering between the two steps, and OnGetData signals it in
 * finally, so the binder runs even when the fetch failed. RefreshData repeats the whole cycle, and
 * EnterProject opens the selected project through the base class.
 */
using Comm.Library;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using WELRITEC.BiddingProject.BLL;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Common;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    public partial class CtrlMyProjectList : CtrlBaseDetail
    {

        public CtrlMyProjectList()
        {
            InitializeComponent();
            // Calls the base implementation directly, since this class overrides RemoveColumn with
            // an empty method. Index 1 is passed twice.
            base.RemoveColumn(1);
            base.RemoveColumn(1);
        }

        /// <summary>
        /// The getter ignores what the setter stores, so every fetch in OnGetData asks the
        /// controller for pages of size 5.
        /// </summary>
        public override string PageSize
        {
            get
            {
                return "5";
            }
            set
            {
                base.PageSize = value;
            }
        }

        #region 数据

        private MessageInfo messageInfo = null;
        private List<TenderProjectPacks> tenderProjectPacksList = null;
        /// <summary>
        /// Starts unsignaled. Each Set releases one WaitOne, and if Set comes first the signal is
        /// kept until the waiter arrives.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        #endregion

        #region 方法
        public override void Init()
        {
            WELRITEC.FormBase.Common.LoadHelper.ShowMsg(new Action<MsgStatus>(OnGetData), null);
            OnDataReady();
        }

        private void OnGetData(MsgStatus msg)
        {
            try
            {
                msg.Message = "加载参与项目列表信息中...";
                base.Init();
                ReSetColumnWidth(1, 80);
                string ErroCode = "";
                PageInfo objPageInfo = new PageInfo();
                messageInfo = new MessageInfo();
                // If this call throws, tenderProjectPacksList keeps whatever the previous fetch
                // stored, and OnDataReady binds that.
                tenderProjectPacksList = NaviOfMyProjectController.Instance.GetMyProjectList(PageNo, PageSize, this.KeyWords, this.StartTime, this.EndTime, ref objPageInfo, ref ErroCode, ref messageInfo);
                // Gives ShowNoData a fallback text when the controller returned none.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "没有已参与的项目.";
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("招采项目-获取我的项目失败", ex);
            }
            finally
            {
                this.autoResetEvent.Set();
            }
        }

        private void OnDataReady()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback((x) =>
            {
                // Blocks this pool thread until OnGetData has finished, whether it succeeded or
                // not.
                this.autoResetEvent.WaitOne();
                this.tlvList.ClearObjects();
                try
                {
                    // A null list and an empty list both lead to the no-data view with the stored
                    // message.
                    if (this.tenderProjectPacksList != null && this.tenderProjectPacksList.Count > 0)
                    {
                        this.tlvList.SetObjects(this.tenderProjectPacksList);
                        HideNoData();
                    }
                    else
                    {
                        ShowNoData("MyProject", messageInfo);
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("招标项目-获取我的项目，接口请求完成后展示失败", ex);
                }
            }));
        }
        public override void RefreshData()
        {
            this.Init();
        }

        public override void EnterProject()
        {
            if (this.tenderProjectPacks == null)
                return;
            EnterProjectDetail(this.tenderProjectPacks);
        }

        public override string PluginName { get => "我的项目"; set => base.PluginName = value; }

        #endregion

        #region 事件

        internal override void tlvList_FormatCell(object sender, FormatCellEventArgs e)
        {
            this.tlvList.Cursor = Cursors.Default;

            // Column 1 gets a 12-pixel font, a dark blue colour and a hand cursor. Every cell
            // first resets the cursor to the default.
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Font = new System.Drawing.Font(this.tlvList.Font.Name, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
                this.tlvList.Cursor = Cursors.Hand;
            }
        }


        #endregion


        /// <summary>
        /// Calls to RemoveColumn through this type do nothing; only the constructor's explicit base
        /// calls remove columns.
        /// </summary>
        internal override void RemoveColumn(int i)
        {
        }
    
        internal override List<OLVColumn> GetOLVColumns()
        {
            return base.GetOLVColumns();
        }
    }
}
