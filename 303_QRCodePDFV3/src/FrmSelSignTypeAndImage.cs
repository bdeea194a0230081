using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxPDFViewerLib;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace QRCodePDF.V3
{
    /// <summary>
    /// 选择签章类型及签章图片（签章图片从扫码服务按登录用户或签名用户取得）
    /// 签章类型：1-单页签章 2-全部页面签章 3-骑缝章 4-关键字盖章 5-指定页码范围签章；取消为-1
    /// </summary>
    public class FrmSelSignTypeAndImage : Form
    {
        private readonly AxAxPDFViewer _axAxPDFViewer;
        private SignImage _selectedSignImage;
        private string _keyword = "";
        private int _keywordCount;

        private RadioButton rbCurrPage;
        private RadioButton rbAllPages;
        private RadioButton rbQiFeng;
        private RadioButton rbKeyWord;
        private RadioButton rbPageRange;
        private TextBox txtKeyWord;
        private NumericUpDown nudBeginPage;
        private NumericUpDown nudEndPage;
        private CheckBox cbContinuousSign;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnConfirm;
        private Button btnCancel;

        public static int ExecSelSignTypeAndImage(string userName, string password, string accessToken, string signUserId, string serviceUrl,
            AxAxPDFViewer axAxPDFViewer, out SignImage signImage, out string keyword, out int keywordCount, out int beginPage, out int endPage,
            string fixedKeyword, out bool isContinuousSign)
        {
            signImage = null;
            keyword = "";
            keywordCount = 0;
            beginPage = 0;
            endPage = 0;
            isContinuousSign = false;

            // 扫码服务V3的地址取自设置（QRCodeBaseServiceUrl）
            ISweepCodeServiceV3 sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
            string lInfo;
            List<SignImage> signImageList = sweepCodeService.GetSignaturePicListInfo(accessToken, out lInfo, signUserId);
            if (signImageList == null || signImageList.Count == 0)
            {
                MessageBox.Show(string.IsNullOrEmpty(lInfo) ? "没有可用的签章图片！" : "获取签章图片失败：" + lInfo);
                return -1;
            }

            using (FrmSelSignTypeAndImage frm = new FrmSelSignTypeAndImage(signImageList, axAxPDFViewer, fixedKeyword))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return -1;
                signImage = frm._selectedSignImage;
                keyword = frm._keyword;
                keywordCount = frm._keywordCount;
                beginPage = (int)frm.nudBeginPage.Value;
                endPage = (int)frm.nudEndPage.Value;
                isContinuousSign = frm.cbContinuousSign.Checked;
                return frm.GetSignType();
            }
        }

        private FrmSelSignTypeAndImage(List<SignImage> signImageList, AxAxPDFViewer axAxPDFViewer, string fixedKeyword)
        {
            _axAxPDFViewer = axAxPDFViewer;
            InitializeComponent();
            int pageCount = Math.Max(1, axAxPDFViewer.GetPageCount());
            nudBeginPage.Maximum = nudEndPage.Maximum = pageCount;
            nudEndPage.Value = pageCount;
            // 指定了关键字时按关键字盖章
            if (!string.IsNullOrEmpty(fixedKeyword))
            {
                txtKeyWord.Text = fixedKeyword;
                rbKeyWord.Checked = true;
            }
            foreach (SignImage signImage in signImageList)
            {
                RadioButton item = new RadioButton
                {
                    Appearance = Appearance.Button,
                    Size = new Size(124, 124),
                    Image = ToImage(signImage.SealImage),
                    Tag = signImage
                };
                item.CheckedChanged += (sender, e) => { if (item.Checked) _selectedSignImage = (SignImage)item.Tag; };
                flowLayoutPanel1.Controls.Add(item);
            }
            ((RadioButton)flowLayoutPanel1.Controls[0]).Checked = true;
        }

        private int GetSignType()
        {
            if (rbCurrPage.Checked) return 1;
            if (rbAllPages.Checked) return 2;
            if (rbQiFeng.Checked) return 3;
            if (rbKeyWord.Checked) return 4;
            if (rbPageRange.Checked) return 5;
            return -1;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (rbKeyWord.Checked)
            {
                _keyword = txtKeyWord.Text.Trim();
                if (string.IsNullOrEmpty(_keyword))
                {
                    MessageBox.Show("请输入关键字！");
                    return;
                }
                _keywordCount = _axAxPDFViewer.FindKeyword(_keyword, false);
                if (_keywordCount == 0)
                {
                    MessageBox.Show("没有找到关键字！");
                    return;
                }
            }
            else if (rbPageRange.Checked && nudBeginPage.Value > nudEndPage.Value)
            {
                MessageBox.Show("起始页码不能大于结束页码！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Base64（可带“data:image/...;base64,”前缀）转120×120的图片，不是图片时为null
        /// </summary>
        private static Image ToImage(string base64Str)
        {
            if (string.IsNullOrEmpty(base64Str)) return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64Str.Substring(base64Str.IndexOf(",") + 1))))
                using (Image img = Image.FromStream(ms))
                {
                    return new Bitmap(img, new Size(120, 120));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void InitializeComponent()
        {
            GroupBox signTypeGroupBox = new GroupBox { Text = "选择签章类型", Location = new Point(12, 12), Size = new Size(548, 110) };
            rbCurrPage = new RadioButton { Name = "rbCurrPage", Text = "单页签章", AutoSize = true, Location = new Point(20, 30) };
            rbAllPages = new RadioButton { Name = "rbAllPages", Text = "全部页面签章", AutoSize = true, Location = new Point(120, 30), Checked = true };
            rbQiFeng = new RadioButton { Name = "rbQiFeng", Text = "骑缝章", AutoSize = true, Location = new Point(250, 30) };
            rbKeyWord = new RadioButton { Name = "rbKeyWord", Text = "关键字盖章", AutoSize = true, Location = new Point(330, 30) };
            txtKeyWord = new TextBox { Name = "txtKeyWord", Location = new Point(440, 28), Size = new Size(95, 26) };
            rbPageRange = new RadioButton { Name = "rbPageRange", Text = "指定页码签章", AutoSize = true, Location = new Point(20, 70) };
            nudBeginPage = new NumericUpDown { Name = "nudBeginPage", Minimum = 1, Location = new Point(150, 68), Size = new Size(60, 26) };
            Label lblTo = new Label { Text = "至", AutoSize = true, Location = new Point(215, 72) };
            nudEndPage = new NumericUpDown { Name = "nudEndPage", Minimum = 1, Location = new Point(240, 68), Size = new Size(60, 26) };
            cbContinuousSign = new CheckBox { Name = "cbContinuousSign", Text = "连续签章", AutoSize = true, Location = new Point(330, 70) };
            signTypeGroupBox.Controls.AddRange(new Control[] { rbCurrPage, rbAllPages, rbQiFeng, rbKeyWord, txtKeyWord, rbPageRange, nudBeginPage, lblTo, nudEndPage, cbContinuousSign });
            txtKeyWord.GotFocus += (sender, e) => rbKeyWord.Checked = true;

            GroupBox imageGroupBox = new GroupBox { Text = "选择签章图片", Location = new Point(12, 130), Size = new Size(548, 175) };
            flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Dock = DockStyle.Fill, AutoScroll = true };
            imageGroupBox.Controls.Add(flowLayoutPanel1);

            btnConfirm = new Button { Name = "btnConfirm", Text = "确定", Location = new Point(381, 314), Size = new Size(88, 30), UseVisualStyleBackColor = true };
            btnConfirm.Click += btnConfirm_Click;
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(475, 314), Size = new Size(88, 30), UseVisualStyleBackColor = true, DialogResult = DialogResult.Cancel };

            this.AcceptButton = btnConfirm;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(575, 356);
            this.Controls.AddRange(new Control[] { signTypeGroupBox, imageGroupBox, btnConfirm, btnCancel });
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelSignTypeAndImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择签章类型及图片";
        }
    }
}
