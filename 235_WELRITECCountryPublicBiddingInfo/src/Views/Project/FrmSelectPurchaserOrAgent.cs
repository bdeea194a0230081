using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    /// <summary>
    /// 选择招标人或招标代理机构：平台上该类型（orgType）的机构，按名称或代码查询、分页；
    /// 确认的是所选机构的名称、代码与联系人信息。
    /// </summary>
    public class FrmSelectPurchaserOrAgent : SkinForm.FormUI.FrmSkin
    {
        private const int PageSize = 10;
        private readonly string _orgType;
        private int _pageNo = 1;
        private int _totalPage = 1;

        private TextBox txtOrgName;
        private TextBox txtOrgCode;
        private Button btnFind;
        private ObjectListView olvOrgList;
        private OLVColumn olvColName;
        private OLVColumn olvColCode;
        private OLVColumn olvColLinker;
        private Label lblPage;
        private Button btnPrePage;
        private Button btnNextPage;
        private Button btnOK;
        private Button btnCancel;

        public string PurchaserOrOrgName { get; private set; }
        public string PurchaserOrOrgCode { get; private set; }
        public string LinkerAddress { get; private set; }
        public string LinkerEmail { get; private set; }
        public string LinkerName { get; private set; }
        public string LinkerTel { get; private set; }
        public string Fax { get; private set; }

        public FrmSelectPurchaserOrAgent(string orgType)
        {
            _orgType = orgType;
            InitializeComponent();
        }

        private void LoadOrgList()
        {
            string name = txtOrgName.Text.Trim(), code = txtOrgCode.Text.Trim();
            int pageNo = _pageNo;
            btnFind.Enabled = false;
            Thread thread = new Thread(() =>
            {
                string total = "0";
                List<SupplierInfo> list = FrmMainControl.Manager.GetOrgInfoList(_orgType, name, code, pageNo, PageSize, out total);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    btnFind.Enabled = true;
                    int count;
                    int.TryParse(total, out count);
                    _totalPage = Math.Max(1, (count + PageSize - 1) / PageSize);
                    olvOrgList.SetObjects(list ?? new List<SupplierInfo>());
                    lblPage.Text = string.Format("共{0}项  第{1}/{2}页", count, _pageNo, _totalPage);
                }));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            _pageNo = 1;
            LoadOrgList();
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            if (_pageNo <= 1) return;
            _pageNo--;
            LoadOrgList();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (_pageNo >= _totalPage) return;
            _pageNo++;
            LoadOrgList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SupplierInfo org = olvOrgList.SelectedObject as SupplierInfo;
            if (org == null)
            {
                FrmMessage.ShowModal("请选择机构");
                return;
            }
            PurchaserOrOrgName = org.Departname;
            PurchaserOrOrgCode = org.OrgCode;
            LinkerAddress = org.Address;
            LinkerEmail = org.Email;
            LinkerName = org.Linkname;
            LinkerTel = org.Linktel;
            Fax = org.Fax;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.txtOrgName = new TextBox();
            this.txtOrgCode = new TextBox();
            this.btnFind = new Button();
            this.olvOrgList = new ObjectListView();
            this.olvColName = new OLVColumn();
            this.olvColCode = new OLVColumn();
            this.olvColLinker = new OLVColumn();
            this.lblPage = new Label();
            this.btnPrePage = new Button();
            this.btnNextPage = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvOrgList)).BeginInit();
            this.SuspendLayout();
            this.txtOrgName.Location = new Point(16, 40);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.Size = new Size(240, 23);
            this.txtOrgCode.Location = new Point(266, 40);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.Size = new Size(200, 23);
            this.btnFind.Location = new Point(476, 38);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(80, 27);
            this.btnFind.Text = "查询";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.olvColName.AspectName = "Departname";
            this.olvColName.Text = "机构名称";
            this.olvColName.Width = 260;
            this.olvColCode.AspectName = "OrgCode";
            this.olvColCode.Text = "统一社会信用代码";
            this.olvColCode.Width = 180;
            this.olvColLinker.AspectName = "Linkname";
            this.olvColLinker.Text = "联系人";
            this.olvColLinker.Width = 100;
            this.olvOrgList.AllColumns.AddRange(new OLVColumn[] { this.olvColName, this.olvColCode, this.olvColLinker });
            this.olvOrgList.Columns.AddRange(new ColumnHeader[] { this.olvColName, this.olvColCode, this.olvColLinker });
            this.olvOrgList.FullRowSelect = true;
            this.olvOrgList.HideSelection = false;
            this.olvOrgList.Location = new Point(16, 74);
            this.olvOrgList.MultiSelect = false;
            this.olvOrgList.Name = "olvOrgList";
            this.olvOrgList.Size = new Size(560, 300);
            this.olvOrgList.View = View.Details;
            this.olvOrgList.DoubleClick += new EventHandler(this.btnOK_Click);
            this.lblPage.Location = new Point(16, 386);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(300, 20);
            this.btnPrePage.Location = new Point(416, 382);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new Size(76, 27);
            this.btnPrePage.Text = "上一页";
            this.btnPrePage.Click += new EventHandler(this.btnPrePage_Click);
            this.btnNextPage.Location = new Point(500, 382);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new Size(76, 27);
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
            this.btnOK.Location = new Point(200, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(300, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(592, 460);
            this.Controls.AddRange(new Control[] { this.txtOrgName, this.txtOrgCode, this.btnFind, this.olvOrgList, this.lblPage, this.btnPrePage, this.btnNextPage, this.btnOK, this.btnCancel });
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectPurchaserOrAgent";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择招标代理机构";
            this.Load += new EventHandler(this.btnFind_Click);
            ((System.ComponentModel.ISupportInitialize)(this.olvOrgList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
