/*
 * Shows and edits which users of the current tender project may view it and operate on it. The
 * constructor builds the grid columns, and Load starts InitializeDataDisplay. That method fetches
 * the user list on a background thread, turns status codes into check-box flags and hands the list
 * to the grid on the UI thread. The check-box columns edit those flags in place on the shared
 * _tenderPrjUserList. Save writes the flags back as codes and sends the whole list; Add opens a
 * picker seeded with _userIdList; the delete link removes one record. Each successful change
 * reloads through InitializeDataDisplay.
 */
#region << 头文件引用 >>

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

#endregion

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ProjectGroupSetting
{
    public partial class FrmPrjGroupSetting : Form
    {
        #region << 成员声明 >>

        /// <summary>
        /// User ids already on the project, rebuilt on each successful load and passed to the add
        /// dialog; null until the first load succeeds, and left unchanged when a load fails.
        /// </summary>
        private List<string> _userIdList;
        /// <summary>
        /// The list bound to the grid; the check-box columns edit its IsCanCheck and IsCanOperate
        /// flags in place, and Save sends this same list.
        /// </summary>
        private List<ListTenderProjectUserListVo> _tenderPrjUserList;

        #endregion  << 成员声明 >>

        #region << 初始化定义 >>

        public FrmPrjGroupSetting()
        {
            InitializeComponent();
            InitializeDataContainer();

            // Overrides the colors set in InitializeComponent, so these assignments must stay
            // after that call.
            btnAdd.BackColor = Constants.Const_Color_Blue;
            btnSave.BackColor = Constants.Const_Color_Blue;
        }

        #endregion << 初始化定义 >>

        #region << 事件方法 >>

        private void FrmPrjGroupSetting_Load(object sender, EventArgs e)
        {
            InitializeDataDisplay();
        }

        #endregion << 事件方法 >>
        
        #region << 功能方法 >>

        /// <summary>
        /// 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {
            // Any failure while building columns is only logged, so the form can still open with
            // an incomplete grid.
            try
            {
                olvPermissionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
                olvPermissionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("姓名", "RealName", true, 100, HorizontalAlignment.Left, headerFormatStyle));

                // CheckBoxes binds the cell to the boolean IsCanCheck, so ticking a box changes
                // the row object directly; nothing is saved until Save is pressed.
                var c1 = new OLVColumn
                             {
                                 Text = "查看权限",
                                 AspectName = "IsCanCheck",
                                 FillsFreeSpace = false,
                                 Width = 150,
                                 TextAlign = HorizontalAlignment.Center,
                                 CheckBoxes = true,
                                 HeaderFormatStyle = headerFormatStyle
                             };
                olvPermissionList.Columns.Add(c1);

                var c2 = new OLVColumn
                             {
                                 Text = "操作权限",
                                 AspectName = "IsCanOperate",
                                 FillsFreeSpace = false,
                                 Width = 150,
                                 TextAlign = HorizontalAlignment.Center,
                                 CheckBoxes = true,
                                 HeaderFormatStyle = headerFormatStyle
                             };
                olvPermissionList.Columns.Add(c2);

                var c3 = new OLVColumn
                             {
                                 Text = "操作",
                                 Width = 120,
                                 MinimumWidth = 120,
                                 FillsFreeSpace = false,
                                 IsEditable = false,
                                 HeaderTextAlign = HorizontalAlignment.Center,
                                 HeaderFormatStyle = headerFormatStyle,
                                 TextAlign = HorizontalAlignment.Center
                             };
                // The flag renderer draws the delete text for any row whose aspect is
                // OperateTypeEnum.Delete and draws nothing for a null aspect.
                var flagRender = new FlagRendererEx();
                flagRender.Add(OperateTypeEnum.Delete, Properties.Resources.Transparent, @"[删除]", Constants.Const_BackColor_StepSelected);
                c3.Renderer = flagRender;
                c3.AspectGetter = delegate(object x)
                {
                    var m = x as ListTenderProjectUserListVo;
                    // Creator rows get a null aspect, so they show no delete action and cannot be
                    // removed from here.
                    if(m.IsCreator) return null;

                    return OperateTypeEnum.Delete;
                };
                olvPermissionList.Columns.Add(c3);

                FrmMainControl.Manager.SetOlvStyle(olvPermissionList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化项目用户列表容器异常，", ex);
            }
        }

        /// <summary>
        /// 初始化数据展示
        /// </summary>
        private void InitializeDataDisplay()
        {
            // Receives the service's error text through the ref parameter and is written to the
            // log when the query returns null.
            var lInfo = string.Empty;
            picLoading.Visible = true;
            // The background thread keeps the UI responsive during the query, and IsBackground
            // lets the process exit even if the query is still running.
            new Thread(delegate()
                           {
                               _tenderPrjUserList = FrmMainControl.Manager.ListTenderProjectUserList(Constants.tenderProjectInfo.Id, ref lInfo);
                               List<ListTenderProjectUserListVo> disabledList = null;
                               // A null result means the query failed; the message is shown from
                               // this worker thread, and the grid is still updated below with the
                               // null list.
                               if (_tenderPrjUserList == null)
                               {
                                   LogHelper.WriteLog("查询项目用户列表异常，" + lInfo);
                                   FrmMessage.Show("查询用户列表异常");
                               }
                               else
                               {
                                   // Row numbers start at 1 and follow list order: three users get
                                   // Order 1, 2 and 3.
                                   int order = 1;
                                   _userIdList = new List<string>();
                                   foreach (var userinfo in _tenderPrjUserList)
                                   {
                                       userinfo.Order = order++;
                                       // Only the code "01" counts as granted; any other value,
                                       // including null, makes the flag false.
                                       userinfo.IsCanCheck = userinfo.CheckStatus == "01";
                                       userinfo.IsCanOperate = userinfo.CanOperateStatus == "01";

                                       _userIdList.Add(userinfo.UserId);
                                   }
                                   // Creator rows are disabled in the grid so their check boxes
                                   // cannot be changed.
                                   disabledList = _tenderPrjUserList.FindAll(x=>x.IsCreator);
                               }

                               // Skips the UI update if the form was closed while the query ran,
                               // because Invoke on a disposed form would throw.
                               if (IsDisposed || Disposing) return;
                               try
                               {
                               // Invoke marshals the grid update onto the UI thread, since
                               // controls must not be touched from this worker thread.
                               Invoke(new MethodInvoker(delegate
                                                            {
                                                                olvPermissionList.SetObjects(_tenderPrjUserList);
                                                                olvPermissionList.DisableObjects(disabledList);
                                                                picLoading.Visible = false;
                                                            }));
                               }
                               catch (ObjectDisposedException)
                               {
                               }
                               catch (InvalidOperationException)
                               {
                                   // The form can still be disposed between the check above and
                                   // Invoke; that race is swallowed, while other invalid-operation
                                   // errors on a live form are rethrown.
                                   if (!IsDisposed && !Disposing) throw;
                               }
                           }){IsBackground = true}.Start();
        }

        /// <summary>
        /// 删除项目用户
        /// </summary>
        private void RemovePermissionInfo(string bizId)
        {
            // Nothing is deleted unless the user confirms with OK.
            if (FrmMessage.Show("确定要删除该记录？", FrmMessageType.Question) == DialogResult.OK)
            {
                string lInfo = string.Empty;
                // bizId is the record's Id, not its UserId; a failure is only logged and the user
                // sees no message.
                bool removeStatus = FrmMainControl.Manager.DeleteTenderProjectUser(bizId, ref lInfo);
                if (!removeStatus)
                {
                    LogHelper.WriteLog("删除项目用户异常，" + lInfo);
                }
                else
                {
                    this.InitializeDataDisplay();
                }
            }
        }

        #endregion
        
        #region << 控件相关 >>

        private void olvPermissionList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or on a header give no row object and are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            var item = e.Item.RowObject as ListTenderProjectUserListVo;
            // UserData is non-null only when the click hit a rendered flag; it is cast to
            // OperateTypeEnum, so any flag added to the renderer must use that enum.
            if (e.HitTest.UserData != null)
            {
                if ((OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Delete)
                {
                    this.RemovePermissionInfo(item.Id);
                }
            }
        }

        private void olvPermissionList_CellOver(object sender, CellOverEventArgs e)
        {
            // Uses the same UserData test as the click handler, so the hand cursor appears exactly
            // where a click would act.
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }

        private void btnAdd_Click_Event(object sender, MouseEventArgs e)
        {
            // Passes the current user ids, which are still null if no load has succeeded yet; the
            // list reloads only when the dialog returns OK.
            var frm = new FrmDistributionUserList(_userIdList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                InitializeDataDisplay();
            }
        }

        private void btnSave_Click_Event(object sender, MouseEventArgs e)
        {
            string lInfo = string.Empty;
            var item = new DistributionTenderProjectUserDto();
            item.TenderId = Constants.tenderProjectInfo.Id;
            // The DTO built above is discarded when no list has been loaded, so nothing is sent.
            if (_tenderPrjUserList == null) return;
            foreach (var userinfo in _tenderPrjUserList)
            {
                // Converts the flags back into the codes read at load time, so a row whose code
                // was neither "01" nor "00" is saved as "00" unless its box is ticked.
                userinfo.CheckStatus = userinfo.IsCanCheck ? "01" : "00";
                userinfo.CanOperateStatus = userinfo.IsCanOperate ? "01" : "00";
            }
            item.UserInfoList = _tenderPrjUserList;
            // Sends every row of the current list, including unchanged and creator rows; on
            // success the list is reloaded from the service.
            bool saveStatus = FrmMainControl.Manager.DistributionTenderProjectUser(item, ref lInfo);
            if (!saveStatus)
            {
                LogHelper.WriteLog("保存失败，" + lInfo);
                FrmMessage.Show("保存失败");
            }
            else
            {
                InitializeDataDisplay();
            }
        }

        #endregion << 控件相关 >>
    }
}
