using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;

namespace WELRITEC.BidBond.View.Controls
{
    /// <summary>
    /// 选择保函：列出可申请的保函系统（保证金配置 guaranteeSystems），向平台发起该标段的电子保函申请，
    /// 平台返回的保函订单页在浏览器中打开，申请成功后刷新保证金列表
    /// </summary>
    public class FrmChoseGuarantee : Form
    {
        public delegate void RefreshMainData();
        /// <summary>
        /// 申请成功后刷新保证金列表
        /// </summary>
        public event RefreshMainData refreshMainDataEvent;

        private readonly BidCashDepositInfo _bidCashDepositInfo;
        private readonly ComboBox cbxGuaranteeSystem;

        public FrmChoseGuarantee(BidCashDepositInfo bidCashDepositInfo)
        {
            _bidCashDepositInfo = bidCashDepositInfo;
            Text = Consts.GetLangHelperInstance().GetValueByKey("xuanzebaohan", "选择保函");
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 190);
            Label lblPack = new Label() { Text = Consts.GetLangHelperInstance().GetValueByKey("biaoduanmaohao", "标段：") + bidCashDepositInfo.PackName, AutoEllipsis = true, Location = new Point(20, 20), Size = new Size(380, 20) };
            Label lblPrice = new Label() { Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinjinemaohao", "保证金金额：") + bidCashDepositInfo.Price + Consts.PriceUnitStr(bidCashDepositInfo.BidPriceUnit), Location = new Point(20, 48), Size = new Size(380, 20) };
            Label lblEndTime = new Label() { Text = Consts.GetLangHelperInstance().GetValueByKey("jiezhi", "截止：") + bidCashDepositInfo.EndTime, Location = new Point(20, 76), Size = new Size(380, 20) };
            Label lblSystem = new Label() { Text = Consts.GetLangHelperInstance().GetValueByKey("baohanxitongmaohao", "保函系统："), AutoSize = true, Location = new Point(20, 109) };
            cbxGuaranteeSystem = new ComboBox() { Name = "cbxGuaranteeSystem", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 105), Size = new Size(290, 24) };
            // Each entry is "code:name"; an entry without a name shows its code.
            foreach (string item in Consts.Instance.GetGuaranteeSystems().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] codeName = item.Split(new[] { ':' }, 2);
                cbxGuaranteeSystem.Items.Add(new GuaranteeSystem { Code = codeName[0].Trim(), Name = (codeName.Length > 1 ? codeName[1] : codeName[0]).Trim() });
            }
            if (cbxGuaranteeSystem.Items.Count > 0)
            {
                cbxGuaranteeSystem.SelectedIndex = 0;
            }
            Button btnOK = new Button() { Name = "btnOK", Text = Consts.GetLangHelperInstance().GetValueByKey("shenqingbaohan", "申请保函"), Location = new Point(210, 148), Size = new Size(90, 28) };
            Button btnCancel = new Button() { Name = "btnCancel", Text = Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消"), Location = new Point(310, 148), Size = new Size(90, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Apply();
            Controls.AddRange(new Control[] { lblPack, lblPrice, lblEndTime, lblSystem, cbxGuaranteeSystem, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        private void Apply()
        {
            GuaranteeSystem system = cbxGuaranteeSystem.SelectedItem as GuaranteeSystem;
            if (system == null)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxuanzebaohanxitong", "请选择保函系统！"), MessageBoxButtons.OK);
                return;
            }
            MessageInfo messageInfo = new MessageInfo();
            string url = "";
            if (!SubmitCertController.Instance.ApplyLetterGuaranteeZN(Consts.TenderProjectPacks.TenderId, _bidCashDepositInfo.PackId, _bidCashDepositInfo.StageId, system.Code, ref url, ref messageInfo)
                || string.IsNullOrEmpty(url))
            {
                LogHelper.WriteLog("保函申请失败！" + messageInfo.MessageDesc);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请失败：") + messageInfo.MessageDesc, MessageBoxButtons.OK);
                return;
            }
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保函-打开浏览器失败", ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wufadakailianjie", "无法打开链接！") + url, MessageBoxButtons.OK);
            }
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The list is reloaded once the dialog is gone, so the row that opened it is not disposed under it.
            if (DialogResult == DialogResult.OK)
            {
                refreshMainDataEvent?.Invoke();
            }
        }

        private class GuaranteeSystem
        {
            public string Code;
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
