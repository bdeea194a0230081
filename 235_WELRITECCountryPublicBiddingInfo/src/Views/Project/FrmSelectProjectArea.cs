using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Comm.Library;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    /// <summary>
    /// 选择项目所在的行政区域：省、市、区县的树（程序目录下 Template/FormBase/ProvincesCities/district.xml），
    /// 确认的是所选地区的全称（省市区相连）和它的区域代码。
    /// </summary>
    public class FrmSelectProjectArea : SkinForm.FormUI.FrmSkin
    {
        private TreeView areaTree;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 确认地区
        /// </summary>
        public string ConfirmString { get; private set; } = string.Empty;

        /// <summary>
        /// 确认区域代码
        /// </summary>
        public string ConfirmAreaCode { get; private set; } = string.Empty;

        public FrmSelectProjectArea()
        {
            InitializeComponent();
            LoadAreaTree();
        }

        /// <summary>
        /// 地区文件：dis_level 1 省 / 2 市 / 3 区县，district_parent_id 为上一级的 district_code。
        /// </summary>
        private void LoadAreaTree()
        {
            string file = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStarupPath(), "Template", "FormBase", "ProvincesCities", "district.xml");
            if (!File.Exists(file))
            {
                LogHelper.WriteLog("没有找到地区文件：" + file);
                return;
            }
            var records = XDocument.Load(file).Root.Elements("RECORD").Select(r => new
            {
                Name = (string)r.Element("district_name"),
                Code = (string)r.Element("district_code"),
                Parent = (string)r.Element("district_parent_id")
            }).ToList();
            var nodes = new Dictionary<string, TreeNode>();
            foreach (var record in records)
            {
                nodes[record.Code] = new TreeNode(record.Name) { Tag = record.Code, Name = record.Code };
            }
            foreach (var record in records)
            {
                TreeNode parent;
                if (nodes.TryGetValue(record.Parent ?? "", out parent))
                    parent.Nodes.Add(nodes[record.Code]);
                else
                    areaTree.Nodes.Add(nodes[record.Code]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TreeNode node = areaTree.SelectedNode;
            if (node == null)
            {
                FrmMessage.ShowModal("请选择项目所在地区");
                return;
            }
            // 省市区相连，市与省同名（直辖市）时只写一次
            List<string> names = new List<string>();
            for (TreeNode n = node; n != null; n = n.Parent)
            {
                if (names.Count == 0 || names[0] != n.Text)
                    names.Insert(0, n.Text);
            }
            ConfirmString = string.Join("", names);
            ConfirmAreaCode = (string)node.Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.areaTree = new TreeView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.areaTree.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.areaTree.HideSelection = false;
            this.areaTree.Location = new Point(16, 40);
            this.areaTree.Name = "areaTree";
            this.areaTree.Size = new Size(368, 330);
            this.areaTree.NodeMouseDoubleClick += (s, e) => { if (e.Node.Nodes.Count == 0) btnOK_Click(s, e); };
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
            this.Controls.Add(this.areaTree);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectProjectArea";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择项目所在地区";
            this.ResumeLayout(false);
        }
    }
}
