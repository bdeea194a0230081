/*
 * A single step in a navigation bar: an icon followed by a table-name label, whose look reflects
 * two flags, passed and selected. Setting IsPassCurrentNavi or IsSelect calls SetNaviState, which
 * picks the icon from the project resources by a key built from NaviNo and sets the label's font
 * and color. On Load the label text is taken from TableName and the width is fitted to the icon
 * plus the measured text. CtrlNaviContainer supplies NaviNo and TableName through the constructor
 * before the item loads.
 */
using Comm.Controls.VCL;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    public partial class CtrlNavi : UserControl
    {
        /// <summary>
        /// 是否通过了步骤
        /// </summary>
        private bool isPassCurrentNavi;
        /// <summary>
        /// 序号
        /// </summary>
        public int NaviNo { get; set; }
        /// <summary>
        /// 表格名称
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// The parameterized constructor overwrites this, with null when no table is passed.
        /// </summary>
        private WELRITEC.QualificationModels.BidFile.ViewModel.Table table = new WELRITEC.QualificationModels.BidFile.ViewModel.Table();

        /// <summary>
        /// 是否通过步骤
        /// </summary>
        public bool IsPassCurrentNavi
        {
            get
            {
                return isPassCurrentNavi;
            }
            // Each assignment refreshes icon and label, even when the value is unchanged.
            set
            {
                isPassCurrentNavi = value;

                SetNaviState();
            }
        }
        private bool isSelect;

        /// <summary>
        /// 设置导航项是被否选中
        /// </summary>
        public bool IsSelect
        {
            get { return isSelect; }
            // When both flags are true the passed look wins, see SetNaviState.
            set
            {
                isSelect = value;
                SetNaviState();
            }
        }

        /// <summary>
        /// 选中导航换字体颜色
        /// </summary>
        Color selectLabColor = Color.FromArgb(34, 118, 232);

        public CtrlNavi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() runs InitializeComponent first, so the designer's default text and icon remain
        /// until Load applies TableName and SetNaviState.
        /// </summary>
        public CtrlNavi(int naviNo, string tableName,WELRITEC.QualificationModels.BidFile.ViewModel.Table table=null)
            : this()
        {
            this.NaviNo = naviNo;
            this.table = table;
            this.TableName = tableName;

        }
        /// <summary>
        /// 设置当前导航信息(已通过)
        /// </summary>
        private void SetCurrentNavi()
        {
            // Passed items get the nvaiOk icon and bold black text; others get an icon numbered by
            // NaviNo, with numbers outside 1 to 5 falling back to nvai1.
            if (IsPassCurrentNavi)
            {
                this.picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvaiOk));

                labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
                labTableName.ForeColor = Color.Black;
            }
            else
            {
                labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                switch (this.NaviNo)
                {
                    case 1:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai1));
                        break;
                    case 2:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai2));
                        break;
                    case 3:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai3));
                        break;
                    case 4:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai4));
                        break;
                    case 5:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai5));
                        break;
                    default:
                        picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvai1));
                        break;
                }
            }
        }

        /// <summary>
        /// 设置当前导航信息字体颜色
        /// </summary>
        private void SetCurrentNaviLab()
        {
            //是否为选中项
            if (IsSelect)
            {
                // Selected items are bold in selectLabColor, the rest regular black.
                labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
                labTableName.ForeColor = this.selectLabColor;
            }
            else
            {
                labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                labTableName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 设置导航项的状态
        /// </summary>
        private void SetNaviState()
        {
            // Resetting to regular first means only the passed branch ends up bold; the other
            // branches change only color.
            labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            //是否通过
            if (IsPassCurrentNavi)
            {
                // Passed takes precedence over selected: an item with both flags shows nvaiOk with
                // bold green text.
                this.picIcon.Image = ((System.Drawing.Image)(WELRITEC.BidLibrary.Properties.Resources.nvaiOk));

                labTableName.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
                labTableName.ForeColor = Color.Green;

            }
            else if (IsSelect)
            {
                // Key built from NaviNo, e.g. NaviNo 3 gives nvai3; there is no fallback, so a
                // number with no such resource gives a null lookup and no image.
                this.picIcon.Image = (Bitmap)WELRITEC.BidLibrary.Properties.Resources.ResourceManager.GetObject("nvai" + this.NaviNo.ToString(), WELRITEC.BidLibrary.Properties.Resources.Culture);

                labTableName.ForeColor = this.selectLabColor;
            }
            else
            {
                // Neither passed nor selected: icon keyed UnSelectNavi plus NaviNo, e.g.
                // UnSelectNavi2, with gray text.
                this.picIcon.Image = (Bitmap)WELRITEC.BidLibrary.Properties.Resources.ResourceManager.GetObject("UnSelectNavi" + this.NaviNo.ToString(), WELRITEC.BidLibrary.Properties.Resources.Culture);

                labTableName.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void CtrlNavi_Load(object sender, EventArgs e)
        {
            // Load runs once, so text and width reflect TableName as it is now; later changes to
            // TableName are not shown.
            labTableName.Text = TableName;
            Graphics g = labTableName.CreateGraphics();
            // State is applied before measuring so the width uses the font SetNaviState just
            // chose, bold for a passed item.
            SetNaviState();
            //测出一个汉字
            SizeF sizeF = g.MeasureString("文", labTableName.Font);
            //适应宽度
            SizeF sizeFWidth = g.MeasureString(TableName, labTableName.Font);
            g.Dispose();

            // Icon width, a 10-pixel gap and the text width: text measuring 96.4 pixels beside the
            // 30-pixel icon gives 30 + 10 + 96 = 136.
            this.Width = picIcon.Width + 10 + Convert.ToInt32(sizeFWidth.Width);
        }

        /// <summary>
        /// 选中导航项Image
        /// </summary>
        public Bitmap SelectedStepIcon
        {
            get
            {
                // Key prefix is Navi, e.g. Navi2; the looked-up object is cast to Bitmap.
                object obj = WELRITEC.BidLibrary.Properties.Resources.ResourceManager.GetObject("Navi" + this.NaviNo.ToString(), WELRITEC.BidLibrary.Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }
        /// <summary>
        /// 未选中导航项Image
        /// </summary>
        public Bitmap UnSelectedStepIcon
        {
            get
            {
                // Same key SetNaviState uses for an item that is neither passed nor selected.
                object obj = WELRITEC.BidLibrary.Properties.Resources.ResourceManager.GetObject("UnSelectNavi" + this.NaviNo.ToString(), WELRITEC.BidLibrary.Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }
    }
}
