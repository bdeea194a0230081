using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using ObjectListViewEx;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    /// <summary>
    /// 招标文件下载记录（listTenderDocDownloadPages）：下载单位、下载时间，分页；返回即关闭
    /// </summary>
    public class FrmDownloadRecord : Form
    {
        private readonly string _procfileId;
        private readonly ObjectListView olvDownloadList = new ObjectListView();
        private readonly CtrlPage ctrlPage = new CtrlPage();

        /// <param name="procfileId">招标文件 Id</param>
        /// <param name="bulletinType">公告类型（02：资审文件）</param>
        public FrmDownloadRecord(string procfileId, string bulletinType)
        {
            _procfileId = procfileId;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            LinkLabel llbReturn = new LinkLabel { Text = bulletinType == "02" ? "资审文件下载记录列表" : "招标文件下载记录列表", AutoSize = true, Location = new Point(20, 12) };
            llbReturn.LinkClicked += (sender, e) => Close();
            Panel pnlHead = new Panel { Dock = DockStyle.Top, Height = 44 };
            pnlHead.Controls.Add(llbReturn);
            olvDownloadList.Dock = DockStyle.Fill;
            olvDownloadList.HeaderFormatStyle = new HeaderFormatStyle();
            olvDownloadList.Columns.Add(new OLVColumn { Text = "序号", AspectName = "Order", Width = 60, TextAlign = HorizontalAlignment.Center });
            olvDownloadList.Columns.Add(new OLVColumn { Text = "下载单位", AspectName = "DownloadOrgName", Width = 360, FillsFreeSpace = true });
            olvDownloadList.Columns.Add(new OLVColumn { Text = "下载时间", AspectName = "DownloadTimeFormat", Width = 180, TextAlign = HorizontalAlignment.Center });
            FrmMainControl.Manager.SetOlvStyle(olvDownloadList);
            ctrlPage.Dock = DockStyle.Bottom;
            ctrlPage.Height = 40;
            ctrlPage.EventTurnPage += AsyncGetData;
            Controls.Add(olvDownloadList);
            Controls.Add(ctrlPage);
            Controls.Add(pnlHead);
            Load += (sender, e) => AsyncGetData();
        }

        private void AsyncGetData()
        {
            int pageNo = ctrlPage.CurrentPageNumber;
            int pageSize = ctrlPage.PageSize;
            new Thread(() =>
            {
                string totalCount = "0";
                string lInfo = string.Empty;
                List<TenderDocDownloadInfo> list = FrmMainControl.Manager.ListTenderDocDownloadPages("", "", _procfileId, pageNo, pageSize, out totalCount, ref lInfo);
                Invoke(new MethodInvoker(() =>
                {
                    if (list == null)
                    {
                        LogHelper.WriteLog("查询下载记录失败，" + lInfo);
                        FrmMessage.Show("查询下载记录失败，" + lInfo);
                        return;
                    }
                    int order = (pageNo - 1) * pageSize + 1;
                    foreach (TenderDocDownloadInfo item in list) item.Order = order++;
                    olvDownloadList.SetObjects(list);
                    int count;
                    ctrlPage.RecordCount = int.TryParse(totalCount, out count) ? count : list.Count;
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
