using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 公告制作第八步：监督部门（公告的监督部门名称，读取、保存于平台）
    /// </summary>
    public class CtrlMonitorDepartment : UserControl, IOperate
    {
        private Label lblMonitorDepName;
        private TextBox txtMonitorDepName;

        public CtrlMonitorDepartment()
        {
            lblMonitorDepName = new Label { Text = "监督部门", AutoSize = true, Location = new Point(82, 35) };
            txtMonitorDepName = new TextBox { Name = "txtMonitorDepName", Location = new Point(160, 32), Size = new Size(469, 24) };
            Controls.Add(lblMonitorDepName);
            Controls.Add(txtMonitorDepName);
            BackColor = Color.White;
            Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Load += (s, e) => RefreshData();
        }

        public void RefreshData()
        {
            string lInfo = string.Empty;
            txtMonitorDepName.Text = FrmMainControl.Manager.QueryBulletinMonitorDepName(Constants.bulletinId, ref lInfo);
            LogHelper.WriteLog("查询公告监督部门结果：" + lInfo);
        }

        public bool Save()
        {
            try
            {
                string lInfo = string.Empty;
                bool result = FrmMainControl.Manager.SaveBulletinMonitorDepName(Constants.bulletinId, txtMonitorDepName.Text.Trim(), ref lInfo);
                if (!result)
                {
                    FrmMessage.Show("保存监督部门失败，" + lInfo);
                    LogHelper.WriteLog("保存监督部门失败，" + lInfo);
                }
                return result;
            }
            catch (Exception e)
            {
                FrmMessage.Show("保存公告监督部门失败，" + e.Message);
                LogHelper.WriteLog("保存公告监督部门失败，", e);
                return false;
            }
        }

        public bool IsValid()
        {
            if (string.IsNullOrEmpty(txtMonitorDepName.Text.Trim()))
            {
                FrmMessage.Show("请录入监督部门信息");
                return false;
            }
            return true;
        }
    }
}
