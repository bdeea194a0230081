/*
 * Shows the fields of one BusinessLicense record in a borderless dialog and lets the user page
 * through its scanned certificate images one at a time. On Load it builds the image folder path
 * from Frmain.strpath. InitializeDesign then fills the labels and creates one FileControl and one
 * BarControl per scan, in list order. The up and down handlers share _index: each click swaps the
 * single FileControl shown in filePanel and recolors the bars so only the current one is green.
 * Pressing the mouse on panel3 moves the window through a system move command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidLibrary.View.controls;


namespace WELRITEC.BidLibrary.View
{
    public class FrmViewBusinessLicense : Form
    {
        /// <summary>
        /// Both lists run parallel to ScanCertificateList, so entry i of each belongs to scan i.
        /// The bars are added to flowLayoutPanel in the same order, which lets the handlers use
        /// flowLayoutPanel.Controls[i] as bar i.
        /// </summary>
        private List<FileControl> fileControlList = new List<FileControl>();
        private List<BarControl> barControlList = new List<BarControl>();
        private string BusinessLicenseImgPath;
        private BusinessLicense _BusinessLicense;
        /// <summary>
        /// Position of the scan now shown; the handlers keep it within 0..Count-1, and
        /// InitializeDesign resets it to 0.
        /// </summary>
        private int _index;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public FrmViewBusinessLicense(BusinessLicense businessLicense)
        {            
            InitializeComponent();
            // The record is only stored here and first read in the Load handler.
            _BusinessLicense = businessLicense;
        }

        private void FrmViewBusinessLicense_Load(object sender, EventArgs e)
        {
            // The path ends with a separator so each FullFileName can be appended directly; for
            // example, strpath "C:\data" gives "C:\data\BusinessLicense\Images\" plus the file
            // name.
            BusinessLicenseImgPath = Frmain.strpath + "\\BusinessLicense\\Images\\";
            InitializeDesign();
        }

        private void InitializeDesign()
        {
            _index = 0;
            //信息详情
            labNum.Text = _BusinessLicense.RegisterNumber;
            labName.Text = _BusinessLicense.CompanyName;
            labType.Text = _BusinessLicense.CompanyType;
            labAddress.Text = _BusinessLicense.CompanyAddress;
            labRepresentative.Text = _BusinessLicense.LegalRepresentative;
            labCapital.Text = _BusinessLicense.RegisterCapital;
            labInstitution.Text = _BusinessLicense.RegisterInstitution;
            labBusinessScope.Text = _BusinessLicense.BusinessScope;
            labEestablish.Text = _BusinessLicense.EstablishDate;
            // The term is shown as the start date, the separator "至", then the end date.
            labTermDate.Text = _BusinessLicense.BusnissTermStartDate + "至" + _BusinessLicense.BusnissTermEndtDate;
            //图片
            for (int i = 0; i < _BusinessLicense.ScanCertificateList.Count; i++)
            {
                FileControl line = new FileControl(BusinessLicenseImgPath + _BusinessLicense.ScanCertificateList[i].FullFileName, _BusinessLicense.ScanCertificateList[i].FileName);
                fileControlList.Add(line);
                // Each bar gets the panel width and an equal integer share of its height. At the
                // designer height of 57, three scans give bars 19 high, and four give 14, leaving
                // 1 pixel. The division only runs inside the loop, so it never runs with a count
                // of zero.
                BarControl bar = new BarControl(flowLayoutPanel.Width, flowLayoutPanel.Height / _BusinessLicense.ScanCertificateList.Count);
                barControlList.Add(bar);
            }

            //图片展示与序列条绑定
            if (fileControlList.Count > 0)
            {
                //默认加载第一张图片
                filePanel.Controls.Add(fileControlList[0]);
            }
            for (int i = 0; i < barControlList.Count; i++)
            {
                // Every pass paints bar i red and then repaints bar 0 green, so after the loop
                // only the first bar is green. With no scans nothing is added and filePanel stays
                // empty.
                barControlList[i].BackColor = Color.Red;
                barControlList[0].BackColor = Color.LimeGreen;
                flowLayoutPanel.Controls.Add(barControlList[i]);
            }
        }

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void labdown_Click(object sender, EventArgs e)
        {
            // With 3 scans, _index 2 fails this test, so clicking on the last image does nothing.
            if (_index < _BusinessLicense.ScanCertificateList.Count - 1)
            {
                //1.清除filePanel里的控件
                filePanel.Controls.Clear();

                // The index is incremented before the recolor loop, so the loop highlights the new
                // position, not the old one.
                _index++;

                for (int i = 0; i < _BusinessLicense.ScanCertificateList.Count; i++)
                {
                    //2.当前下标的条颜色加深
                    flowLayoutPanel.Controls[i].BackColor = Color.Red;
                    flowLayoutPanel.Controls[_index].BackColor = Color.LimeGreen;
                }
                //3.把当前下标的控件添加进filePanel
                filePanel.Controls.Add(fileControlList[_index]);
            }
        }

        private void labup_Click(object sender, EventArgs e)
        {
            // Stops at the first scan, so _index never goes below 0.
            if (_index > 0)
            {
                //1.清除filePanel里的控件
                filePanel.Controls.Clear();

                //2.下标减一，当前下标的条颜色加深
                _index--;

                // Each pass paints bar i red and bar _index green, leaving only the current bar
                // green.
                for (int i = 0; i < _BusinessLicense.ScanCertificateList.Count; i++)
                {
                    flowLayoutPanel.Controls[i].BackColor = Color.Red;
                    flowLayoutPanel.Controls[_index].BackColor = Color.LimeGreen;
                }
                //3.把当前下标的控件添加进filePanel
                filePanel.Controls.Add(fileControlList[_index]);
            }
        }

        private void labup_MouseEnter(object sender, EventArgs e)
        {
            // Only labup sets the hand cursor; labdown keeps the default cursor.
            labup.Cursor = Cursors.Hand;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private IContainer components = null;

        /// <summary>
        /// Releases the designer-created components, which hold imageList1, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// filePanel fills panel2, while flowLayoutPanel, 10 pixels wide, is docked on its right
        /// and stacks the bars top-down without wrapping.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmViewBusinessLicense));
            this.panel4 = new Panel();
            this.labTermDate = new Label();
            this.labEestablish = new Label();
            this.labCapital = new Label();
            this.labRepresentative = new Label();
            this.labAddress = new Label();
            this.labType = new Label();
            this.labName = new Label();
            this.labNum = new Label();
            this.labInstitution = new Label();
            this.labBusinessScope = new Label();
            this.label12 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.labdown = new Label();
            this.imageList1 = new ImageList(this.components);
            this.labup = new Label();
            this.pictureBox2 = new PictureBox();
            this.confirmlab = new Label();
            this.panel3 = new Panel();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.filePanel = new Panel();
            this.panel2 = new Panel();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.labTermDate);
            this.panel4.Controls.Add(this.labEestablish);
            this.panel4.Controls.Add(this.labCapital);
            this.panel4.Controls.Add(this.labRepresentative);
            this.panel4.Controls.Add(this.labAddress);
            this.panel4.Controls.Add(this.labType);
            this.panel4.Controls.Add(this.labName);
            this.panel4.Controls.Add(this.labNum);
            this.panel4.Controls.Add(this.labInstitution);
            this.panel4.Controls.Add(this.labBusinessScope);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Location = new Point(12, 129);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(474, 461);
            this.panel4.TabIndex = 47;
            // 
            // labTermDate
            // 
            this.labTermDate.AutoSize = true;
            this.labTermDate.Location = new Point(132, 235);
            this.labTermDate.Name = "labTermDate";
            this.labTermDate.Size = new Size(0, 12);
            this.labTermDate.TabIndex = 83;
            // 
            // labEestablish
            // 
            this.labEestablish.AutoSize = true;
            this.labEestablish.Location = new Point(132, 204);
            this.labEestablish.Name = "labEestablish";
            this.labEestablish.Size = new Size(0, 12);
            this.labEestablish.TabIndex = 82;
            // 
            // labCapital
            // 
            this.labCapital.AutoSize = true;
            this.labCapital.Location = new Point(132, 173);
            this.labCapital.Name = "labCapital";
            this.labCapital.Size = new Size(0, 12);
            this.labCapital.TabIndex = 81;
            // 
            // labRepresentative
            // 
            this.labRepresentative.AutoSize = true;
            this.labRepresentative.Location = new Point(132, 142);
            this.labRepresentative.Name = "labRepresentative";
            this.labRepresentative.Size = new Size(0, 12);
            this.labRepresentative.TabIndex = 80;
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Location = new Point(132, 111);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new Size(0, 12);
            this.labAddress.TabIndex = 79;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new Point(132, 80);
            this.labType.Name = "labType";
            this.labType.Size = new Size(0, 12);
            this.labType.TabIndex = 78;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(132, 49);
            this.labName.Name = "labName";
            this.labName.Size = new Size(0, 12);
            this.labName.TabIndex = 77;
            // 
            // labNum
            // 
            this.labNum.AutoSize = true;
            this.labNum.Location = new Point(132, 18);
            this.labNum.Name = "labNum";
            this.labNum.Size = new Size(0, 12);
            this.labNum.TabIndex = 76;
            // 
            // labInstitution
            // 
            this.labInstitution.AutoSize = true;
            this.labInstitution.Location = new Point(132, 274);
            this.labInstitution.Name = "labInstitution";
            this.labInstitution.Size = new Size(0, 12);
            this.labInstitution.TabIndex = 75;
            // 
            // labBusinessScope
            // 
            this.labBusinessScope.Location = new Point(132, 303);
            this.labBusinessScope.Name = "labBusinessScope";
            this.labBusinessScope.Size = new Size(326, 144);
            this.labBusinessScope.TabIndex = 74;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(13, 18);
            this.label12.Name = "label12";
            this.label12.Size = new Size(113, 12);
            this.label12.TabIndex = 73;
            this.label12.Text = "统一社会信用代码：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(61, 303);
            this.label9.Name = "label9";
            this.label9.Size = new Size(65, 12);
            this.label9.TabIndex = 72;
            this.label9.Text = "经营范围：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(61, 204);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 70;
            this.label10.Text = "成立日期：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(61, 235);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 12);
            this.label8.TabIndex = 71;
            this.label8.Text = "营业期限：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(85, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(85, 111);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 68;
            this.label2.Text = "住所：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(85, 80);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 67;
            this.label4.Text = "类型：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(49, 142);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 12);
            this.label7.TabIndex = 66;
            this.label7.Text = "法定代表人：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(61, 173);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "注册资本：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(61, 264);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 64;
            this.label6.Text = "登记机关：";
            // 
            // labdown
            // 
            this.labdown.ImageIndex = 1;
            this.labdown.ImageList = this.imageList1;
            this.labdown.Location = new Point(446, 88);
            this.labdown.Name = "labdown";
            this.labdown.Size = new Size(35, 19);
            this.labdown.TabIndex = 44;
            this.labdown.Click += new EventHandler(this.labdown_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Theprevious.png");
            this.imageList1.Images.SetKeyName(1, "next.png");
            // 
            // labup
            // 
            this.labup.ImageIndex = 0;
            this.labup.ImageList = this.imageList1;
            this.labup.Location = new Point(446, 50);
            this.labup.Name = "labup";
            this.labup.Size = new Size(36, 22);
            this.labup.TabIndex = 45;
            this.labup.Click += new EventHandler(this.labup_Click);
            this.labup.MouseEnter += new EventHandler(this.labup_MouseEnter);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(469, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(28, 24);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // confirmlab
            // 
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new Font("Microsoft YaHei", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.confirmlab.ForeColor = Color.White;
            this.confirmlab.Location = new Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new Size(93, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "营业执照信息";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(0, 157, 217);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.confirmlab);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(500, 30);
            this.panel3.TabIndex = 46;
            this.panel3.MouseDown += new MouseEventHandler(this.panel3_MouseDown);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel.Dock = DockStyle.Right;
            this.flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new Point(418, 0);
            this.flowLayoutPanel.Margin = new Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(10, 57);
            this.flowLayoutPanel.TabIndex = 44;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // filePanel
            // 
            this.filePanel.BorderStyle = BorderStyle.FixedSingle;
            this.filePanel.Dock = DockStyle.Fill;
            this.filePanel.Location = new Point(0, 0);
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new Size(428, 57);
            this.filePanel.TabIndex = 43;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel);
            this.panel2.Controls.Add(this.filePanel);
            this.panel2.Location = new Point(12, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(428, 57);
            this.panel2.TabIndex = 43;
            // 
            // FrmViewBusinessLicense
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(500, 602);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.labdown);
            this.Controls.Add(this.labup);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmViewBusinessLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmViewBusinessLicense";
            this.Load += new EventHandler(this.FrmViewBusinessLicense_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel4;
        private Label labdown;
        private ImageList imageList1;
        private Label labup;
        private PictureBox pictureBox2;
        private Label confirmlab;
        private Panel panel3;
        private FlowLayoutPanel flowLayoutPanel;
        private Panel filePanel;
        private Panel panel2;
        private Label label12;
        private Label label9;
        private Label label10;
        private Label label8;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label7;
        private Label label5;
        private Label label6;
        private Label labTermDate;
        private Label labEestablish;
        private Label labCapital;
        private Label labRepresentative;
        private Label labAddress;
        private Label labType;
        private Label labName;
        private Label labNum;
        private Label labInstitution;
        private Label labBusinessScope;
    }
}
