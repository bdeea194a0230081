using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    partial class CtrlPackInfo
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblHeader;
        private Button btnCopy;
        private Button btnDelete;
        public TextBox txtPackNo;
        private TextBox txtPackName;
        private TextBox txtPackContent;
        private TextBox txtIndustryCategory;
        private Button btnIndustryCategory;
        public TextBox txtProjectAreaName;
        private Button btnSelectArea;
        private ComboBox cmbTenderMode;
        private TextBox txtContractReckonPrice;
        private TextBox txtTenderCompetency;
        private TextBox txtCreateTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 一行：左侧标题，右侧输入控件（可带一个选择按钮）
        /// </summary>
        private int AddRow(int top, string caption, Control input, int height, Button button)
        {
            Label label = new Label();
            label.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.ForeColor = Color.FromArgb(85, 85, 85);
            label.Location = new Point(10, top + 4);
            label.Size = new Size(150, 20);
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            input.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            input.Location = new Point(170, top);
            input.Size = new Size(button == null ? 600 : 520, height);
            this.Controls.Add(label);
            this.Controls.Add(input);
            if (button != null)
            {
                button.Location = new Point(700, top);
                button.Size = new Size(70, 26);
                button.Text = "选择";
                this.Controls.Add(button);
            }
            return top + height + 8;
        }

        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.btnCopy = new Button();
            this.btnDelete = new Button();
            this.txtPackNo = new TextBox();
            this.txtPackName = new TextBox();
            this.txtPackContent = new TextBox();
            this.txtIndustryCategory = new TextBox();
            this.btnIndustryCategory = new Button();
            this.txtProjectAreaName = new TextBox();
            this.btnSelectArea = new Button();
            this.cmbTenderMode = new ComboBox();
            this.txtContractReckonPrice = new TextBox();
            this.txtTenderCompetency = new TextBox();
            this.txtCreateTime = new TextBox();
            this.SuspendLayout();
            this.lblHeader.BackColor = Color.FromArgb(235, 241, 250);
            this.lblHeader.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblHeader.Location = new Point(0, 0);
            this.lblHeader.Size = new Size(800, 30);
            this.lblHeader.Text = "  标段（包）信息";
            this.lblHeader.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new Point(630, 2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(70, 26);
            this.btnCopy.Text = "复制";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnDelete.Location = new Point(710, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(70, 26);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblHeader);
            this.txtPackNo.Name = "txtPackNo";
            this.txtPackName.Name = "txtPackName";
            this.txtPackContent.Multiline = true;
            this.txtPackContent.Name = "txtPackContent";
            this.txtIndustryCategory.Name = "txtIndustryCategory";
            this.txtIndustryCategory.ReadOnly = true;
            this.btnIndustryCategory.Name = "btnIndustryCategory";
            this.btnIndustryCategory.Click += new System.EventHandler(this.btnIndustryCategory_Click);
            this.txtProjectAreaName.Name = "txtProjectAreaName";
            this.txtProjectAreaName.ReadOnly = true;
            this.btnSelectArea.Name = "btnSelectArea";
            this.btnSelectArea.Click += new System.EventHandler(this.btnSelectArea_Click);
            this.cmbTenderMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTenderMode.Name = "cmbTenderMode";
            this.txtContractReckonPrice.Name = "txtContractReckonPrice";
            this.txtTenderCompetency.Multiline = true;
            this.txtTenderCompetency.Name = "txtTenderCompetency";
            this.txtCreateTime.Name = "txtCreateTime";
            this.txtCreateTime.ReadOnly = true;
            int top = 40;
            top = AddRow(top, "标段（包）编号", this.txtPackNo, 26, null);
            top = AddRow(top, "标段（包）名称", this.txtPackName, 26, null);
            top = AddRow(top, "标段（包）内容", this.txtPackContent, 52, null);
            top = AddRow(top, "所属行业分类", this.txtIndustryCategory, 26, this.btnIndustryCategory);
            top = AddRow(top, "所属行政区域", this.txtProjectAreaName, 26, this.btnSelectArea);
            top = AddRow(top, "招标方式", this.cmbTenderMode, 26, null);
            top = AddRow(top, "合同估算价（万元）", this.txtContractReckonPrice, 26, null);
            top = AddRow(top, "投标人资格要求", this.txtTenderCompetency, 52, null);
            top = AddRow(top, "创建时间", this.txtCreateTime, 26, null);
            this.BackColor = Color.White;
            this.Name = "CtrlPackInfo";
            this.Size = new Size(800, top + 8);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
