using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    /// <summary>
    /// 中标结果（候选人）公示页的“问题”区（288 从文件加载）：本项目我提出的异议，每条一行
    /// CtrlComplaintsItemForCandidate（查看、撤回、修改），按 SortNo 排序；撤回或修改后重新加载，
    /// 并以 ReceviceMessage 告知宿主（288 随之刷新提出异议区）。其上的“提出异议”同样以 ReceviceMessage 告知宿主，
    /// 宿主（049、288）随之打开提出异议表 CtrlSubmitComplaintForCandidate。
    /// </summary>
    public class CtrlComplaintList : UserControl, IProjectDetails
    {
        private TenderProjectPacks _tenderProjectPacks;
        private readonly Panel pnlList;
        private readonly Label lblPutComplaint;

        public event ReceviceMessageHandle ReceviceMessage;

        public CtrlComplaintList()
        {
            this.Name = "CtrlComplaintList";
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlList = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            this.Controls.Add(this.pnlList);
            this.lblPutComplaint = new Label { Name = "lblPutComplaint", Dock = DockStyle.Top, Height = 30, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(0x1e, 0x7d, 0xe6) };
            this.lblPutComplaint.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuyiyi", "提出异议");
            this.lblPutComplaint.Click += (sender, e) => ReceviceMessage?.Invoke(null);
            this.Controls.Add(this.lblPutComplaint);
        }

        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            _tenderProjectPacks = tenderProjectPacks;
            Consts._tenderProjectPacks = tenderProjectPacks;
            RefData();
        }

        private void RefData()
        {
            CtrlNetWarn.Clear(pnlList);
            Control[] oldItems = pnlList.Controls.Cast<Control>().ToArray();
            pnlList.Controls.Clear();
            foreach (Control oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            string strTotals = "";
            PageInfo pageInfo = new PageInfo();
            MessageInfo messageInfo = new MessageInfo();
            List<ComplaintsObjectionInfo> lists = ComplaintsObjectionController.Instance.GetComplaintsObjectionList(_tenderProjectPacks.TenderNoNumber, "", "100", "1", ref pageInfo, ref strTotals, ref messageInfo);
            if (lists == null || lists.Count == 0)
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyouyiyixinxi", "没有异议信息！");
                }
                CtrlNetWarn.NewInstance(this.pnlList, messageInfo, RefData);
                return;
            }
            // 靠上停靠自最后一个控件排起：SortNo 大的先加入，显示时 SortNo 小的在上。
            lists.Sort((x, y) => y.SortNo.CompareTo(x.SortNo));
            List<Control> items = new List<Control>();
            foreach (ComplaintsObjectionInfo info in lists)
            {
                CtrlComplaintsItemForCandidate item = new CtrlComplaintsItemForCandidate(info, _tenderProjectPacks);
                item.RecallRaise += new EventHandler(Item_Changed);
                item.Dock = DockStyle.Top;
                items.Add(item);
            }
            pnlList.Controls.AddRange(items.ToArray());
            foreach (CtrlComplaintsItemForCandidate item in items)
            {
                item.Init();
            }
        }

        private void Item_Changed(object sender, EventArgs e)
        {
            RefData();
            ReceviceMessage?.Invoke(null);
        }

        public string PluginName
        {
            get { return "ComplaintList"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        public void RefreshData()
        {
            RefData();
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
        }
    }
}
