/*
 * A user control that fetches the monitor department name for the current invitation on a
 * background thread, shows it in a text box, and lets its host validate and save it. A spinner
 * picture is shown while either the query or the save runs. The query result is marshalled back to
 * the UI thread before the text box is updated. Save calls the manager synchronously on the
 * caller's thread and reports failures through a message box and the log.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using System;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlMonitorDepartment : UserControl, IOperate
    {
        public CtrlMonitorDepartment()
        {
            InitializeComponent();
            // Loading starts in the constructor, possibly before the window handle exists, which
            // is why the worker waits on IsHandleCreated before invoking.
            InitializeMonitorDepNameDisplay();
        }

        public void RefreshData()
        {
            InitializeMonitorDepNameDisplay();
        }

        private void InitializeMonitorDepNameDisplay()
        {
            try
            {
                string lInfo = string.Empty;
                picLoadingMonitorDepName.Visible = true;
                // The manager query runs off the UI thread; lInfo is filled by ref here and read
                // later inside the UI delegate.
                Thread t = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                    var depName = FrmMainControl.Manager.QueryInvitationMonitorDepName(Constants.invitationId, ref lInfo);

                    MethodInvoker mi = new MethodInvoker(delegate
                    {
                        LogHelper.WriteLog("查询公告监督部门结果：" + lInfo);
                        txtMonitorDepName.Text = depName;
                        picLoadingMonitorDepName.Visible = false;
                    });

                    // Invoke needs a created handle, so the worker loops without pausing until one
                    // exists, then hands the update to the UI thread once.
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(mi);
                            break;
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("查询公告监督部门异常，", ex);
                    }
                }));
                // As a background thread it does not keep the process alive when the application
                // exits.
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("查询公告监督部门异常，", e);
            }
        }

        public bool Save()
        {
            try
            {
                string lInfo = string.Empty;
                picLoadingMonitorDepName.Visible = true;
                // Surrounding whitespace is trimmed before saving.
                bool result = FrmMainControl.Manager.SaveInvitationMonitorDepName(Constants.invitationId, txtMonitorDepName.Text.Trim(), ref lInfo);
                picLoadingMonitorDepName.Visible = false;
                if (!result)
                {
                    FrmMessage.Show("保存监督部门失败，" + lInfo);
                    LogHelper.WriteLog("保存监督部门失败，" + lInfo);
                }
                return result;
            }
            catch (Exception e)
            {
                // The spinner is hidden here too, since the normal hide step is skipped when the
                // call throws.
                picLoadingMonitorDepName.Visible = false;
                FrmMessage.Show("保存公告监督部门失败，" + e);
                LogHelper.WriteLog("保存公告监督部门失败，", e);
                return false;
            }
        }

        /// <summary>
        /// 验证数据的合法性
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Input made only of whitespace counts as empty.
            if (string.IsNullOrEmpty(txtMonitorDepName.Text.Trim()))
            {
                FrmMessage.Show("请录入监督部门信息");
                return false;
            }
            return true;
        }
    }
}
