/*
 * Shows one bid index entry as a tile with an icon and a name label. The constructor stores the
 * entry in Tag and records whether its file exists, and on Load the label text and click behaviour
 * are set from that flag. A click passes the entry to a FrmMainControl to open it. SetIsHaveSigned
 * and SetImage each replace the tile's foreground image, so whichever is called last wins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker.Controls
{
    public partial class CtrBidFile : UserControl
    {
        /// <summary>
        /// Set once in the constructor; Load uses it to decide whether the label can be clicked and
        /// whether it shows "（无文件）".
        /// </summary>
        bool _existFile = false; //是否存在文件
        /// <summary>
        /// 设置文件是否已经被签章
        /// </summary>
        /// <param name="value"></param>
        public void SetIsHaveSigned(bool value)
        {
            // Switches between the signed and unsigned PDF icon resources.
            if (value)
            {
                this.pbFile.Image = global::WELRITEC.BidFileMaker.Properties.Resources.pdfsigned;
            }
            else
            {
                this.pbFile.Image = global::WELRITEC.BidFileMaker.Properties.Resources.pdf;
            }
        }
        string _fileName;
        string _fileFullName;
        FrmMainControl _frmBidMakerControl;
        /// <summary>
        /// 文件菜单控件构造函数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="existFile"></param>
        public CtrBidFile(BidFileIndexItem item, bool existFile)
        {

            InitializeComponent();
            this._fileName = item.Name;
            this._fileFullName = item.DocFileName;//打开是从索引文件取的名称
            this._existFile = existFile;
            this.Tag = item;
            // Each tile creates its own FrmMainControl, which is used only to open the document on
            // click.
            this._frmBidMakerControl = new FrmMainControl();

        }
        /// <summary>
        /// 成员控件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileControl_Load(object sender, EventArgs e)
        {
            this.lbFileName.Text = _fileName;
            if (this._existFile)
            {
                #region 判断公开招标项目是否应该显示签章的按钮
                BidFileIndexItem bidInfo = this.Tag as BidFileIndexItem;
                if (bidInfo!=null)
                {
                    // Only when IsIncludeNotPublicBid equals "01" are technology-type PDF entries
                    // labelled "(不可签章）". ToLower makes the type and extension checks
                    // case-insensitive.
                    if (Consts.IsIncludeNotPublicBid== "01")
                    {
                        if (bidInfo.Type.ToLower()== "technology")
                        {
                            if (bidInfo.FileExtName.ToLower() == ".pdf")
                            {
                                this.lbFileName.Text = _fileName + "(不可签章）";
                            }
                        }
                    }
                } 
                #endregion

                this.lbFileName.Cursor = Cursors.Hand;
                // The designer already attaches this handler and Load may run more than once, so
                // it is removed before it is added, leaving exactly one subscription. Removing a
                // handler that is not attached does nothing.
                this.lbFileName.Click -= lbFileName_Click;
                this.lbFileName.Click += lbFileName_Click;
            }
            else
            {
                this.lbFileName.Text = _fileName + "（无文件）";
                this.lbFileName.Cursor = Cursors.Default;
                // Detaches the handler the designer attached, so clicking the label of a missing
                // file does nothing.
                this.lbFileName.Click -= lbFileName_Click;
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lbFileName_Click(object sender, EventArgs e)
        {
            // If Tag is empty or is not a BidFileIndexItem, the click does nothing.
            if (this.Tag == null) return;
            BidFileIndexItem itemId = this.Tag as BidFileIndexItem;
            if (itemId != null)
            {
                this._frmBidMakerControl.OpenDoc(itemId);
            }
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="ig"></param>
        public void SetImage(Icon ig)
        {
            // Places the filebg resource centred behind the icon and shows the icon, converted to
            // a bitmap, in front of it; this replaces any icon set by SetIsHaveSigned.
            this.pbFile.BackgroundImage = global::WELRITEC.BidFileMaker.Properties.Resources.filebg;
            this.pbFile.BackgroundImageLayout = ImageLayout.Center;
            this.pbFile.Image = ig.ToBitmap();
            this.pbFile.SizeMode = PictureBoxSizeMode.CenterImage;
        }
    }
}
