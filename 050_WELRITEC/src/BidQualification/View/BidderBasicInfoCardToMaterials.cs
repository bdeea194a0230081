/*
 * Shows one bidder's basic-information record as a read-only card. The constructor stores the
 * record, the model that holds it and a business-logic object, but the labels stay empty until
 * Init copies the record's fields into them and adds one attachment control per scanned
 * certificate. Almost every child control's Click goes to one handler that toggles selection.
 * Delete confirms with the user, checks attachment files for locks, deletes them, removes the
 * record from model.Qualifications, writes the model through bll and disposes the card. Edit hands
 * the card itself to bll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System.IO;
using WELRITEC.BidQualificationService.View;
using WELRITEC.QualificationModels;
using WELRITEC.Res;
using LinQManage.Models;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.BidQualification.Common;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 投标人基本情况卡片
    /// </summary>
    public partial class BidderBasicInfoCardToMaterials : UserControl, WELRITEC.BidQualificationService.View.QualificationView.IQuaCard
    {
        /// <summary>
        /// 投标人基本情况卡片构造函数
        /// </summary>

        public BidderBasicInfoCardToMaterials(BidderBasicInfo bidderBasicInfo, IModel model, BidQualificationService.View.IBLL bll)
        {
            //开启双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make each paint go to an
            // off-screen buffer first, which smooths the repaints from the several border-drawing
            // handlers below.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Only references are stored here; nothing is shown until Init is called.
            this.bidderBasicInfo = bidderBasicInfo;
            this.bll = bll;
            this.model = model;
        }


        /// <summary>
        /// 存储获取到的投标人资格模型数据
        /// </summary>
        private readonly BidderBasicInfo bidderBasicInfo;

        /// <summary>
        /// 业务处理接口
        /// </summary>
        private readonly IBLL bll;

        /// <summary>
        /// 资格模型数据
        /// </summary>
        private readonly IModel model;

        /// <summary>
        /// 存储选中状态
        /// </summary>
        bool isCardSelected = false;

        #region 属性

        /// <summary>
        /// 卡片是否选中
        /// </summary>
        public bool IsCardSelected
        {
            get
            {
                return isCardSelected;
            }
            set
            {
                isCardSelected = value;
                // Each assignment recolours the title label from GlobalColors, even if the value
                // is unchanged; the setter raises no event.
                lbl_ChildSheetTitle.BackColor = value ? GlobalColors.CardSelectedHeadColor : GlobalColors.CardHeadColor;
                lbl_ChildSheetTitle.ForeColor = value ? GlobalColors.CardSelectedHeadForeColor : GlobalColors.CardHeadForeColor;
            }

        }

        /// <summary>
        /// 投标人基本情况卡片选中状态事件
        /// </summary>
        public EventHandler UpdateSelectedStatus { get; set; } 
            


        /// <summary>
        /// 获取资格模型方法
        /// </summary>
        /// <typeparam name="T">模型</typeparam>
        /// <returns>资格模型数据</returns>
        public T GetModel<T>() where T : IStructModel
        {
            return CommonHelper.TypeChangeForItoT<T>(bidderBasicInfo);
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// Invoked only after a delete has written the model and just before the card disposes
        /// itself.
        /// </summary>
        public QualificationModels.BidFile.ViewModel.UpdateDelegateClass.upDateDelegate UpStatus { get; set; }

        /// <summary>
        /// 加载卡片
        /// </summary>
        public void Init(IModel model = null)
        {

            // The model argument is ignored; the card always shows the record given to the
            // constructor.
            SetDetailValue();
        }

        /// <summary>
        /// 设置卡片中的值
        /// </summary>
        private void SetDetailValue()
        {
            // Replaces the designer's fixed title with the company name followed by the same
            // suffix.
            lbl_ChildSheetTitle.Text = bidderBasicInfo.CompanyName + "基本情况表";
            lbl_BussinessLicense.Text = bidderBasicInfo.BussinessLicense;
            lbl_CompanyQualificationLevel.Text = bidderBasicInfo.CompanyQualificationLevel;
            lbl_SetupTime.Text = bidderBasicInfo.SetupTime;
            lbl_LegalRepresentativePhone.Text = bidderBasicInfo.LegalRepresentativePhone;
            lbl_LegalRepresentativeName.Text = bidderBasicInfo.LegalRepresentativeName;
            lbl_ThreeYearTurnover.Text = bidderBasicInfo.OrgStructure;
            lbl_LinkManWebSite.Text = bidderBasicInfo.LinkManWebSite;
            lbl_LinkManFax.Text = bidderBasicInfo.LinkManFax;
            lbl_PostalCode.Text = bidderBasicInfo.PostalCode;
            lbl_LinkManPhone.Text = bidderBasicInfo.LinkManPhone;
            lbl_LinkMan.Text = bidderBasicInfo.LinkMan;
            lbl_RegisterLocation.Text = bidderBasicInfo.RegisterLocation;
            lbl_BidderName.Text = bidderBasicInfo.CompanyName;

            lbl_DepositBank.Text = bidderBasicInfo.DepositBank;
            lbl_EmployeeNumber.Text = bidderBasicInfo.EmployeeNumber;
            lbl_Memo.Text = bidderBasicInfo.Memo;
            lbl_RegisteredCapital.Text = bidderBasicInfo.RegisteredCapital;
            lbl_BankAccount.Text = bidderBasicInfo.BankAccount;
            lbl_txtManufacturerName.Text = bidderBasicInfo.ArtisanNumber;
            lbl_ThreeYearTurnover.Text = bidderBasicInfo.ThreeYearTurnover;
            lbl_txtBidderHaveQuaCertificate.Text = bidderBasicInfo.BidderHaveQuaCertificate;
            lbl_txtHoldingOrManageInfo.Text = bidderBasicInfo.HoldingOrManageInfo;
            lbl_txtManufacturerName.Text = bidderBasicInfo.ManufacturerName;
            lbl_txtManufacturerHaveQuaCertificate.Text = bidderBasicInfo.ManufacturerHaveQuaCertificate;
            // A null certificate list leaves the attachment strip empty; the foreach is the only
            // statement guarded by this if.
            if(bidderBasicInfo.ScanCertificateList !=null)
            foreach (TEQAttachment attachment in bidderBasicInfo.ScanCertificateList)
            {
                // FileId is set before Init, and the control is added to a FlowLayoutPanel that
                // does not wrap, so attachments line up in one scrolling row.
                AttachmentUserControl auc = new AttachmentUserControl(attachment);

                    auc.FileId = attachment.FileId;
                    auc.Init();
                attachmentFLP.Controls.Add(auc);
            }
        }

        /// <summary>
        ///  给父容器的子容器为Label类型且名字开头为lbl_的 label标签的Text赋值为string.Empty
        /// </summary>
        /// <param name="parentControl">父容器</param>
        private void InitLabelText(Control parentControl)
        {
            // Looks only at direct children of parentControl, not nested ones, and only at Labels
            // whose Name starts with "lbl_". For example, passing tpnl_Main clears lbl_BidderName
            // but keeps the caption label6.
            foreach (Label label in parentControl.Controls.Cast<Control>().OfType<Label>().Where<Label>(label => label.Name.StartsWith("lbl_")))
            {
                label.Text = string.Empty;
            }
        }

        #endregion 方法

        #region 事件

        /// <summary>
        /// 绘制主面板的边框(带标题栏的)
        /// </summary>
        private void pnl_Main_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel border on all four sides; the designer wires both pnl_Main and
            // pnl_ChildSheetTitle to this handler.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                  TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, //左
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, // 上
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, // 右
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//下
        }

        /// <summary>
        /// 绘制子标题栏的边框 (主体)
        /// </summary>
        private void pnl_ChildSheetMain_Paint(object sender, PaintEventArgs e)
        {
            // The top width is 0, so no second line appears where this panel meets the title panel
            // above it.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                  TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, //左
                                 TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid, // 上
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, // 右
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//下
        }

        /// <summary>
        /// 当卡片大小改变的时候
        /// </summary>
        private void BidderBasicInfoCard_SizeChanged(object sender, EventArgs e)
        {
            // Centres the title horizontally; for example, a width of 850 and a title width of 848
            // give x = (850 − 848) / 2 = 1.
            int x = (this.Size.Width - lbl_ChildSheetTitle.Width) / 2;
            lbl_ChildSheetTitle.Location = new System.Drawing.Point(x, lbl_ChildSheetTitle.Location.Y);
        }

        /// <summary>
        /// 删除按钮事件处理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 绘制投标人基本情况表的内边框
        /// </summary>
        private void tpnl_Main_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // CellPaint fires once per cell, yet this draws the right and bottom edges of the
            // whole table each time, not of the cell.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                  TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid, //左
                                 TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid, // 上
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, // 右
                                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//下

            // Only cells that hold a control get the light-gray box. It is drawn one pixel higher
            // so neighbouring rows share a line. The last row style has no controls, so it gets no
            // box.
            Control ctrl = tpnl_Main.GetControlFromPosition(e.Column, e.Row);
            if (ctrl != null)
            {
                Graphics g = e.Graphics;
                g.DrawRectangle(Pens.LightGray, e.CellBounds.Location.X, e.CellBounds.Location.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            }
        }
        /// <summary>
        /// 删除事件处理
        /// </summary>
        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {

                // Cancel returns before any file or model is touched.
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return;
                List<string> Locklist = new List<string>();


                // The lock check runs over every attachment before any file is deleted. One locked
                // file aborts the whole delete, with nothing removed.
                if (bidderBasicInfo.ScanCertificateList != null)
                foreach (TEQAttachment at in bidderBasicInfo.ScanCertificateList)
                {
                    var filepath = string.Empty;
                    // Each file path is DownloadUrl under BidEditPath; if DownloadUrl is rooted,
                    // Path.Combine returns it unchanged.
                    filepath = Path.Combine(BidQualificationConsts.BidEditPath, at.DownloadUrl);
                    if (BidQualificationConsts.IsFileLocked(filepath))
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessageBox.FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                        }),false);
                        return;
                    }
                    Locklist.Add(filepath);

                }
                // File.Delete does not throw for a missing file. An IOException raised here, for
                // example by a file locked after the check, goes to the handler below, and some
                // files may already be gone.
                Locklist.ForEach(x => File.Delete(x));



                // Every control in attachmentFLP is cast to AttachmentUserControl, and its
                // background image is disposed before the card itself is disposed.
                foreach (AttachmentUserControl pic in this.attachmentFLP.Controls)
                {
                    pic.attachpic.BackgroundImage.Dispose();
                }

                // list is the same collection as model.Qualifications, so Remove changes the model
                // directly. If the record is not in the list, nothing is removed and the model is
                // still written.
                var list = model.Qualifications;
                list.Remove(bidderBasicInfo);

                // The model is written before isChange is set and before the list is reassigned.
                bll.XmlSerializerToFile<BidderBasicInfo>(model);

                model.isChange = true;
                model.Qualifications = list;

                // Listeners are notified only after the model has been saved; the card then
                // disposes itself, which removes it from its parent.
                UpStatus?.Invoke();
                this.Dispose();

            }
            catch (IOException io)
            {
                // A failed delete is logged and shows the same message as the lock check; the card
                // stays in place.
                LogHelper.WriteLog("删除数据出错:", io);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessageBox.FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                }),false);
            }
            catch (Exception ex)
            {
                // Any other failure only shows its message; what was already deleted or removed is
                // not restored.
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 修改标签
        /// </summary>
        private void lblEditCard_Click(object sender, EventArgs e)
        {
            // The card passes itself to bll, which can read the record back through GetModel.
            bll.ModifyStructData(this);
        }

        /// <summary>
        /// 子标题栏点击事件
        /// </summary>
        private void lbl_ChildSheetTitle_Click(object sender, EventArgs e)
        {
            // A selected card simply turns unselected with no event. An unselected card raises
            // UpdateSelectedStatus first, so listeners run while it is still unselected, and then
            // it marks itself selected.
            if (IsCardSelected)
            {
                IsCardSelected = false;
            }
            else
            {
                UpdateSelectedStatus?.Invoke(this, e);
                IsCardSelected = true;
            }
        }
        #endregion 事件

        protected override CreateParams CreateParams
        {
            get
            {
                var result = base.CreateParams;
                // Adds an extended window style bit to the base parameters each time the window
                // handle is created.
                result.ExStyle |= 0x02000000;
                return result;
            }
        }
    }
}
