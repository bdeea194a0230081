using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.NonTenderQuotedPrice.Controller;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;

namespace WELRITEC.NonTenderQuotedPrice.View
{
    /// <summary>
    /// 报价记录：供应商本轮的报价记录（时间、状态、IP）
    /// </summary>
    public class FrmPriceRecords : Form
    {
        private readonly ListView lvRecords = new ListView();
        private readonly BasePriceInfo _basePriceInfo;

        public FrmPriceRecords(BasePriceInfo basePriceInfo)
        {
            _basePriceInfo = basePriceInfo;
            Text = "报价记录";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            Size = new System.Drawing.Size(640, 400);
            lvRecords.View = System.Windows.Forms.View.Details;
            lvRecords.FullRowSelect = true;
            lvRecords.Dock = DockStyle.Fill;
            lvRecords.Columns.Add("序号", 60);
            lvRecords.Columns.Add("报价时间", 180);
            lvRecords.Columns.Add("状态", 120);
            lvRecords.Columns.Add("报价IP", 140);
            Controls.Add(lvRecords);
            Load += (s, e) => new Thread(LoadRecords) { IsBackground = true }.Start();
        }

        private void LoadRecords()
        {
            try
            {
                string info = "";
                PageInfo pageInfo = new PageInfo();
                MessageInfo messageInfo = new MessageInfo();
                List<PriceRecords> records = NonTenderQuotedPriceController.Instance.GetOfferRecordBySupplierId(_basePriceInfo.stageId, _basePriceInfo.SupplierId, "100", "1", ref pageInfo, ref info, ref messageInfo);
                if (records == null || !IsHandleCreated || IsDisposed) return;
                Invoke(new MethodInvoker(() =>
                {
                    int index = 1;
                    foreach (PriceRecords record in records)
                    {
                        lvRecords.Items.Add(new ListViewItem(new[] { (index++).ToString(), record.CreateTime, record.UseStatusStr, record.OfferIp }));
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取报价记录异常：", ex);
            }
        }
    }
}
