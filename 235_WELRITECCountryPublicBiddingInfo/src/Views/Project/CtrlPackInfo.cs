using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    /// <summary>
    /// 一个标段（包）的信息：编号、名称、内容、行业、地区、招标方式、合同估算价、资格要求、创建时间；
    /// 可复制与删除（由所在窗体处理）。
    /// </summary>
    public partial class CtrlPackInfo : UserControl, ICloneable
    {
        public delegate void PackHandle(CtrlPackInfo thisPack);

        /// <summary>
        /// 高度变化后通知所在面板刷新
        /// </summary>
        public EventHandler RefreshPanelBody;
        public PackHandle CopyPackEvent;
        public PackHandle DelPackHandle;

        private readonly bool _isNewCreate;

        public CtrlPackInfo(bool isNewCreate)
        {
            InitializeComponent();
            _isNewCreate = isNewCreate;
            cmbTenderMode.DataSource = TenderModes();
            cmbTenderMode.DisplayMember = "Key";
            cmbTenderMode.ValueMember = "Value";
            if (isNewCreate)
            {
                txtCreateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 招标方式（与项目的招标方式相同的取值）
        /// </summary>
        internal static List<KeyValuePairItem> TenderModes()
        {
            return new List<KeyValuePairItem>
            {
                new KeyValuePairItem { Key = "邀请招标", Value = "2" },
                new KeyValuePairItem { Key = "国内公告公开招标", Value = "3" },
                new KeyValuePairItem { Key = "国际公告公开招标", Value = "4" },
                new KeyValuePairItem { Key = "国内竞争性招标", Value = "5" },
                new KeyValuePairItem { Key = "国际竞争性招标", Value = "6" },
                new KeyValuePairItem { Key = "其它方式", Value = "9" }
            };
        }

        public string BidSectionCode { get { return txtPackNo.Text.Trim(); } set { txtPackNo.Text = value; } }
        public string BidSectionName { get { return txtPackName.Text.Trim(); } set { txtPackName.Text = value; } }
        public string BidSectionContent { get { return txtPackContent.Text.Trim(); } set { txtPackContent.Text = value; } }
        public string BidSectionIndustriesCodeName { get { return txtIndustryCategory.Text; } set { txtIndustryCategory.Text = value; } }
        public string BidSectionIndustriesCode { get { return txtIndustryCategory.Tag as string; } set { txtIndustryCategory.Tag = value; } }
        public string RegionCodeName { get { return txtProjectAreaName.Text; } set { txtProjectAreaName.Text = value; } }
        public string RegionCode { get { return txtProjectAreaName.Tag as string; } set { txtProjectAreaName.Tag = value; } }
        public string ContractReckonPrice { get { return txtContractReckonPrice.Text.Trim(); } set { txtContractReckonPrice.Text = value; } }
        public string TenderCompetency { get { return txtTenderCompetency.Text.Trim(); } set { txtTenderCompetency.Text = value; } }
        public string CreateTime { get { return txtCreateTime.Text; } set { txtCreateTime.Text = value; } }

        public string TenderMode
        {
            get { return cmbTenderMode.SelectedValue as string; }
            set { if (!string.IsNullOrEmpty(value)) cmbTenderMode.SelectedValue = value; }
        }

        public string TenderModeName
        {
            get { return cmbTenderMode.Text; }
            set { if (!string.IsNullOrEmpty(value) && string.IsNullOrEmpty(TenderMode)) cmbTenderMode.Text = value; }
        }

        /// <summary>
        /// 必填项不能为空，合同估算价须为数字。
        /// </summary>
        public bool CheckData()
        {
            var required = new List<KeyValuePair<string, Control>>
            {
                new KeyValuePair<string, Control>("标段（包）编号", txtPackNo),
                new KeyValuePair<string, Control>("标段（包）名称", txtPackName),
                new KeyValuePair<string, Control>("标段（包）内容", txtPackContent),
                new KeyValuePair<string, Control>("所属行业分类", txtIndustryCategory),
                new KeyValuePair<string, Control>("所属行政区域", txtProjectAreaName),
                new KeyValuePair<string, Control>("合同估算价", txtContractReckonPrice)
            };
            foreach (var item in required)
            {
                if (string.IsNullOrEmpty(item.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", item.Key));
                    item.Value.Focus();
                    return false;
                }
            }
            decimal price;
            if (!decimal.TryParse(ContractReckonPrice, out price) || price < 0)
            {
                FrmMessage.ShowModal("合同估算价内容不正确，请重新填写");
                txtContractReckonPrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(TenderMode))
            {
                FrmMessage.ShowModal("请选择招标方式");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一个新的标段（包），内容与本标段相同（编号由所在窗体另给）。
        /// </summary>
        public object Clone()
        {
            CtrlPackInfo copy = new CtrlPackInfo(true);
            copy.BidSectionName = BidSectionName;
            copy.BidSectionContent = BidSectionContent;
            copy.BidSectionIndustriesCodeName = BidSectionIndustriesCodeName;
            copy.BidSectionIndustriesCode = BidSectionIndustriesCode;
            copy.RegionCodeName = RegionCodeName;
            copy.RegionCode = RegionCode;
            copy.ContractReckonPrice = ContractReckonPrice;
            copy.TenderCompetency = TenderCompetency;
            copy.TenderMode = TenderMode;
            return copy;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (CopyPackEvent != null) CopyPackEvent(this);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DelPackHandle != null) DelPackHandle(this);
        }

        private void btnSelectArea_Click(object sender, EventArgs e)
        {
            FrmSelectProjectArea frm = new FrmSelectProjectArea();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                txtProjectAreaName.Text = frm.ConfirmString;
                txtProjectAreaName.Tag = frm.ConfirmAreaCode;
            }
        }

        private void btnIndustryCategory_Click(object sender, EventArgs e)
        {
            FrmSelectProjectIndustryCategory frm = new FrmSelectProjectIndustryCategory("01");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                txtIndustryCategory.Text = frm.confirmString;
                txtIndustryCategory.Tag = frm.confirmCodeString;
            }
        }
    }
}
