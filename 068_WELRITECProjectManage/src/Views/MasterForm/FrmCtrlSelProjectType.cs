using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.MasterForm
{
    /// <summary>
    /// 项目登记第一步：选择招标项目类型（平台字典 queryTenderProjectInitInfo 的项目分类）。选中项的名称为
    /// _projectClassficationName，代码为 _projectClassficationCode；字典同时存入 Constants 供后续各步使用
    /// </summary>
    public class FrmCtrlSelProjectType : Form
    {
        public string _projectClassficationName = string.Empty;
        public string _projectClassficationCode = string.Empty;

        private readonly FlowLayoutPanel pnlTypes = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "pnlTypes", Padding = new Padding(40) };

        public FrmCtrlSelProjectType()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Controls.Add(pnlTypes);
            Controls.Add(new Label { Text = "请选择招标项目类型", Dock = DockStyle.Top, Height = 40, Padding = new Padding(40, 12, 0, 0) });
            Load += (sender, e) => LoadTypes();
        }

        /// <summary>
        /// 读平台的项目字典，每个项目分类一个选项
        /// </summary>
        private void LoadTypes()
        {
            string lInfo = string.Empty;
            Types types = FrmMainControl.Manager.QueryTenderProjectInitInfo(ref lInfo);
            if (types == null)
            {
                FrmMessage.Show("查询项目类型失败，" + lInfo);
                return;
            }
            Constants.ProjectClassification = types.ProjectClassification;
            Constants.ProjectNature = types.ProjectNature;
            Constants.PurchaseContentClass = types.PurchaseContentClass;
            Constants.PurchaseLevel = types.purchaseLevel;
            Constants.ProjectIndustry = types.ProjectIndustry;
            Constants.Currencies = types.Currencies;
            pnlTypes.Controls.Clear();
            if (types.ProjectClassification == null || types.ProjectClassification.TypeList == null)
                return;
            foreach (ProjectClassificationSub item in types.ProjectClassification.TypeList)
            {
                RadioButton rb = new RadioButton { Text = item.Typename, Tag = item, AutoSize = true, Margin = new Padding(0, 0, 60, 0), Name = "rb" + item.Typecode };
                rb.CheckedChanged += (sender, e) =>
                {
                    if (!rb.Checked) return;
                    _projectClassficationName = item.Typename;
                    _projectClassficationCode = item.Typecode;
                };
                pnlTypes.Controls.Add(rb);
            }
        }
    }
}
