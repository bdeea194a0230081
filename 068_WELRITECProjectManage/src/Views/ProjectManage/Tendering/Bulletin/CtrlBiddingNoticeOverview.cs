using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Newtonsoft.Json;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 公告制作第二步：项目概况与招标范围（公告拓展信息：建设地点、计划工期、招标规模、招标范围）
    /// </summary>
    public class CtrlBiddingNoticeOverview : UserControl, IOperate
    {
        private BulletinExpandInfoVo _expandInfo;
        private TextBox txtBuildAddress;
        private TextBox txtPlanConstructionPeriod;
        private TextBox txtTenderScale;
        private TextBox txtTenderingArea;

        public CtrlBiddingNoticeOverview()
        {
            BackColor = Color.White;
            Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            txtBuildAddress = AddField("建设地点", "txtBuildAddress", 20, false);
            txtPlanConstructionPeriod = AddField("计划工期", "txtPlanConstructionPeriod", 60, false);
            txtTenderScale = AddField("招标规模", "txtTenderScale", 100, true);
            txtTenderingArea = AddField("招标范围", "txtTenderingArea", 200, true);
            Load += (s, e) => RefreshData();
        }

        private TextBox AddField(string title, string name, int top, bool multiline)
        {
            Controls.Add(new Label { Text = title, AutoSize = true, Location = new Point(30, top + 3) });
            TextBox txt = new TextBox { Name = name, Location = new Point(120, top), Size = new Size(500, multiline ? 80 : 24), Multiline = multiline };
            Controls.Add(txt);
            return txt;
        }

        public void RefreshData()
        {
            string lInfo = string.Empty;
            _expandInfo = FrmMainControl.Manager.QueryTenderBulletinExpandInfo(Constants.bulletinId, Constants.BulletinType, Constants.tenderProjectInfo.Id, ref lInfo);
            if (_expandInfo == null)
            {
                LogHelper.WriteLog("查询公告拓展信息异常，" + lInfo);
                _expandInfo = new BulletinExpandInfoVo();
            }
            txtBuildAddress.Text = _expandInfo.BuildAddress;
            txtPlanConstructionPeriod.Text = _expandInfo.PlanConstructionPeriod;
            txtTenderScale.Text = _expandInfo.TenderScale;
            txtTenderingArea.Text = _expandInfo.TenderingArea;
        }

        public bool IsValid()
        {
            if (string.IsNullOrEmpty(txtTenderingArea.Text.Trim()))
            {
                FrmMessage.Show("请填写招标范围");
                return false;
            }
            return true;
        }

        public bool Save()
        {
            try
            {
                string lInfo = string.Empty;
                _expandInfo.BulletinId = Constants.bulletinId;
                _expandInfo.BuildAddress = txtBuildAddress.Text.Trim();
                _expandInfo.PlanConstructionPeriod = txtPlanConstructionPeriod.Text.Trim();
                _expandInfo.TenderScale = txtTenderScale.Text.Trim();
                _expandInfo.TenderingArea = txtTenderingArea.Text.Trim();
                bool result = FrmMainControl.Manager.SaveTenderBulletinExpandInfo(JsonConvert.SerializeObject(_expandInfo), ref lInfo);
                if (!result)
                {
                    FrmMessage.Show("保存项目概况失败，" + lInfo);
                    LogHelper.WriteLog("保存项目概况失败，" + lInfo);
                }
                return result;
            }
            catch (Exception e)
            {
                FrmMessage.Show("保存项目概况失败，" + e.Message);
                LogHelper.WriteLog("保存项目概况失败，", e);
                return false;
            }
        }
    }
}
