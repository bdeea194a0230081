using Comm.Library.Log;
using WELRITEC.FormBase.Common;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.SalesAgreement.Common;
using WELRITEC.SalesAgreement.Controller;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.SalesAgreement
{
    /// <summary>
    /// 订单支付页上的《产品及服务销售协议》（otherPluginsT.xml 的 SalesAgreementbtn）：点击查看并签章协议；
    /// 收到上传消息（UploadProductAndServiceSaleAgreement）时上传签章后的协议，结果以同一消息（Data 为 true/false）发回
    /// </summary>
    public class CtrlSalesAgreementBtn : UserControl, IProjectDetailsT
    {
        private readonly LinkLabel lblAgreement;

        public CtrlSalesAgreementBtn()
        {
            this.Size = new Size(200, 24);
            this.lblAgreement = new LinkLabel();
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Dock = DockStyle.Fill;
            this.lblAgreement.TextAlign = ContentAlignment.MiddleRight;
            this.lblAgreement.Text = Consts.GetLangHelperInstance().GetValueByKey("xsxy-title", "《产品及服务销售协议》");
            this.lblAgreement.Click += (s, e) => SaleAgreementController.Instance.ClickCtrl();
            this.Controls.Add(this.lblAgreement);
        }

        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get { return "SalesAgreementbtn"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        public Form MainForm
        {
            get { return null; }
        }

        /// <summary>
        /// 订单的协议（SaleAgreementModel）
        /// </summary>
        public void Init<T>(T t)
        {
            SaleAgreementModel model = t as SaleAgreementModel;
            SaleAgreementController.Instance.IniData();
            Consts.control = this;
            if (model == null)
                return;
            Consts._orderNo = model.OrderNo;
            Consts._goodsType = model.GoodsType;
            Consts._stageIds = model.StageIds;
            Consts._tenderNoNumber = model.TenderNoNumber;
        }

        public void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class
        {
            Init(t);
        }

        public void RefreshData()
        {
        }

        /// <summary>
        /// 上传消息在调用方的线程中处理，上传完成（或失败）后发回结果
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg == null || msg.Action != BroadcastMsgForPM.BroadcaseActionType.UploadProductAndServiceSaleAgreement)
                return;
            bool uploaded = false;
            try
            {
                if (SaleAgreementController.Instance.UploadSalesAgreementFile(new MsgStatus(text => LogHelper.WriteLog(text))))
                {
                    SaleAgreementController.Instance.uploadvoer.WaitOne();
                    uploaded = Consts.UploadOK;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传《产品及服务销售协议》失败", ex);
            }
            BroadcastMsgForPM result = new BroadcastMsgForPM();
            result.Action = BroadcastMsgForPM.BroadcaseActionType.UploadProductAndServiceSaleAgreement;
            result.SenderName = PluginName;
            result.Data = uploaded ? "true" : "false";
            ReceviceMessage?.Invoke(result);
        }
    }
}
