using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    /// <summary>
    /// 选择所属行业分类：平台字典（字典类型为构造时给出的分类标准）按上下级组成的树；
    /// 确认的是所选分类的名称与编码。
    /// </summary>
    public class FrmSelectProjectIndustryCategory : SkinForm.FormUI.FrmSkin
    {
        private TreeView categoryTree;
        private Label lblLoading;
        private Button btnOK;
        private Button btnCancel;
        private readonly string _dictionaryType;

        /// <summary>
        /// 确认的行业分类名称
        /// </summary>
        public string confirmString = string.Empty;

        /// <summary>
        /// 确认的行业分类编码
        /// </summary>
        public string confirmCodeString = string.Empty;

        public FrmSelectProjectIndustryCategory(string dictionaryType)
        {
            _dictionaryType = dictionaryType;
            InitializeComponent();
        }

        private void FrmSelectProjectIndustryCategory_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                string lInfo = string.Empty;
                List<DictionaryData> list = PublicBiddingInfoServiceFactory.GetProjectService().GetDictionaryDataList(
                    Consts.MembershipApp.LoginAccount.LoginAccount, Consts.MembershipApp.LoginAccount.AccessToken,
                    Consts.MembershipApp.LoginAccount.LoginAccountPassword, _dictionaryType, "-1", "-1", ref lInfo);
                this.BeginInvoke((MethodInvoker)(() => ShowCategories(list, lInfo)));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void ShowCategories(List<DictionaryData> list, string lInfo)
        {
            lblLoading.Visible = false;
            if (list == null)
            {
                FrmMessage.ShowModal("获取行业分类失败！" + lInfo);
                return;
            }
            var nodes = list.ToDictionary(d => d.Id ?? d.Code, d => new TreeNode(d.Name) { Tag = d.Code });
            foreach (DictionaryData data in list.OrderBy(d => d.Sort))
            {
                TreeNode parent;
                if (!string.IsNullOrEmpty(data.ParentId) && nodes.TryGetValue(data.ParentId, out parent))
                    parent.Nodes.Add(nodes[data.Id ?? data.Code]);
                else
                    categoryTree.Nodes.Add(nodes[data.Id ?? data.Code]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (categoryTree.SelectedNode == null)
            {
                FrmMessage.ShowModal("请选择所属行业分类");
                return;
            }
            confirmString = categoryTree.SelectedNode.Text;
            confirmCodeString = (string)categoryTree.SelectedNode.Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.categoryTree = new TreeView();
            this.lblLoading = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.categoryTree.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.categoryTree.HideSelection = false;
            this.categoryTree.Location = new Point(16, 40);
            this.categoryTree.Name = "categoryTree";
            this.categoryTree.Size = new Size(368, 330);
            this.categoryTree.NodeMouseDoubleClick += (s, e) => { if (e.Node.Nodes.Count == 0) btnOK_Click(s, e); };
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new Point(24, 48);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Text = "正在加载...";
            this.btnOK.Location = new Point(110, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(210, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(400, 420);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.categoryTree);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectProjectIndustryCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择所属行业分类";
            this.Load += new EventHandler(this.FrmSelectProjectIndustryCategory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
