/*
 * Shows one bidder's basic-information record as a selectable card. The constructor stores the
 * record, the model that holds the qualification list and a business-logic object. Init then
 * copies each field of the record into its value label and adds one attachment control per scanned
 * certificate. A click anywhere on the card toggles its selection. Before the card becomes
 * selected it notifies the host through UpdateSelectedStatus. Edit passes the card itself to
 * bll.ModifyStructData. Delete removes the attachment files, drops the record from
 * model.Qualifications, writes the model back through the bll, calls UpStatus and disposes the
 * card.
 */
using WELRITEC.BidQualification;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using static WELRITEC.QualificationModels.BidFile.ViewModel.UpdateDelegateClass;
using WELRITEC.Res;
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidQualification.View
{
    public partial class BidderBasicInfoCardToSupervision : UserControl, IQuaCard
    {
        private readonly BidderBasicInfo bidderBasicInfo;
        private readonly IBLL bll;
        private readonly IModel model;
        private bool isCardSelected = false;
        /// <summary>
        /// The constructor only stores the references and builds the controls, so every value label
        /// stays empty until Init is called.
        /// </summary>
        public BidderBasicInfoCardToSupervision(BidderBasicInfo bidderBasicInfo, IModel model, IBLL bll)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
            this.SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲
            InitializeComponent();
            this.bidderBasicInfo = bidderBasicInfo;
            this.bll = bll;
            this.model = model;
        }

        /// <summary>
        /// Setting this only changes the title colours and raises no event, so a host can clear
        /// other cards by assigning false directly.
        /// </summary>
        public bool IsCardSelected
        {
            get { return isCardSelected; }
            set
            {
                isCardSelected = value;
                lbl_ChildSheetTitle.BackColor = value ? GlobalColors.CardSelectedHeadColor : GlobalColors.CardHeadColor;
                lbl_ChildSheetTitle.ForeColor = value ? GlobalColors.CardSelectedHeadForeColor : GlobalColors.CardHeadForeColor;
            }
        }

        public EventHandler UpdateSelectedStatus { get; set; }

        public T GetModel<T>() where T : IStructModel
        {
            return CommonHelper.TypeChangeForItoT<T>(bidderBasicInfo);
        }

        public upDateDelegate UpStatus { get; set; }

        /// <summary>
        /// The model argument is not used; the card always shows the record given to the
        /// constructor. attachmentFLP is not cleared first, so a second call adds the attachment
        /// controls again.
        /// </summary>
        public void Init(IModel model = null)
        {
            this.SetDetailValue();
        }

        private void SetDetailValue()
        {
            // The company name is put in front of the sheet label, replacing the design-time
            // title; a null CompanyName leaves only the suffix, since string concatenation treats
            // null as empty.
            lbl_ChildSheetTitle.Text = bidderBasicInfo.CompanyName + "基本情况表";
            lbl_BussinessLicense.Text = bidderBasicInfo.BussinessLicense;
            lbl_CompanyQualificationLevel.Text = bidderBasicInfo.CompanyQualificationLevel;
            lbl_SetupTime.Text = bidderBasicInfo.SetupTime;
            lbl_TechnicalDirectorPhone.Text = bidderBasicInfo.TechnicalDirectorPhone;
            lbl_TechnicalDirectorTitle.Text = bidderBasicInfo.TechnicalDirectorTitle;
            lbl_TechnicalDirectorName.Text = bidderBasicInfo.TechnicalDirectorName;
            lbl_LegalRepresentativePhone.Text = bidderBasicInfo.LegalRepresentativePhone;
            lbl_LegalRepresentativeTitle.Text = bidderBasicInfo.LegalRepresentativeTitle;
            lbl_LegalRepresentativeName.Text = bidderBasicInfo.LegalRepresentativeName;
            lbl_LinkManWebSite.Text = bidderBasicInfo.LinkManWebSite;
            lbl_LinkManFax.Text = bidderBasicInfo.LinkManFax;
            lbl_PostalCode.Text = bidderBasicInfo.PostalCode;
            lbl_LinkManPhone.Text = bidderBasicInfo.LinkManPhone;
            lbl_LinkMan.Text = bidderBasicInfo.LinkMan;
            lbl_RegisterLocation.Text = bidderBasicInfo.RegisterLocation;
            lbl_BidderName.Text = bidderBasicInfo.CompanyName;
            lbl_DepositBank.Text = bidderBasicInfo.DepositBank;
            lbl_EmployeeNumber.Text = bidderBasicInfo.EmployeeNumber;
            lbl_SeniorProfessionalPostNumber.Text = bidderBasicInfo.SeniorProfessionalPostNumber;
            lbl_PrimaryProfessionalPostNumber.Text = bidderBasicInfo.PrimaryProfessionalPostNumber;
            lbl_BusinessScope.Text = bidderBasicInfo.BusinessScope;
            lbl_Memo.Text = bidderBasicInfo.Memo;
            lbl_RegisteredCapital.Text = bidderBasicInfo.RegisteredCapital;
            lbl_BankAccount.Text = bidderBasicInfo.BankAccount;
            lbl_PurchaserNumber.Text = bidderBasicInfo.PurchaserNumber;
            lbl_MediumProfessionalPostNumber.Text = bidderBasicInfo.MediumProfessionalPostNumber;
            lbl_RegisterPeople.Text = bidderBasicInfo.RegisterPeople;
            lbl_txtSupervisionQuaCertificate.Text = bidderBasicInfo.SupervisionQuaCertificate;
            lbl_txtHoldingOrManageInfo.Text = bidderBasicInfo.HoldingOrManageInfo;
            lbl_IsoQuaCertificate.Text = bidderBasicInfo.IsoQuaCertificate;
            #region 附件界面
            // A null list leaves the attachment strip empty. FileId is set on each control before
            // its Init runs.
            if (bidderBasicInfo.ScanCertificateList != null)
            {
                foreach (TEQAttachment model in bidderBasicInfo.ScanCertificateList)
                {
                    AttachmentUserControl c = new AttachmentUserControl(model);
                    c.FileId = model.FileId;
                    c.Init();
                    attachmentFLP.Controls.Add(c);
                }
            }
            #endregion
        }

        private void InitLabelText(Control parentControl)
        {
            foreach (Label label in parentControl.Controls.Cast<Control>().OfType<Label>().Where(label => label.Name.StartsWith("lbl_")))
            {
                label.Text = string.Empty;
            }
        }

        private void pnl_Main_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// DrawBorder takes widths in left, top, right, bottom order. The zero top width lets this
        /// panel meet the bordered title panel above without a doubled line.
        /// </summary>
        private void pnl_ChildSheetMain_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Centres the title horizontally: a card 900 wide with an 848-wide title gives x = (900 -
        /// 848) / 2 = 26, and the Y position is kept.
        /// </summary>
        private void BidderBasicInfoCard_SizeChanged(object sender, EventArgs e)
        {
            int x = (this.Size.Width - lbl_ChildSheetTitle.Width) / 2;
            lbl_ChildSheetTitle.Location = new Point(x, lbl_ChildSheetTitle.Location.Y);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This runs once per cell but draws right and bottom edges of width 1 around the whole
        /// table's client rectangle, with no left or top edge. Occupied cells then also get a
        /// light-gray rectangle raised one pixel, so it overlaps the bottom line of the cell above
        /// instead of doubling it.
        /// </summary>
        private void tpnl_Main_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,
                TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);

            // Cells with no control get no rectangle, so empty cells show only the outer table
            // edges.
            Control c = tpnl_Main.GetControlFromPosition(e.Column, e.Row);
            if (c != null)
            {
                Graphics g = e.Graphics;
                g.DrawRectangle(Pens.LightGray, e.CellBounds.Location.X, e.CellBounds.Location.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            }
        }

        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return;
                // Every path is checked before any file is deleted, so one locked attachment ends
                // the handler with no file removed and the record still in the model.
                List<string> filePaths = new List<string>();
                if (bidderBasicInfo.ScanCertificateList != null)
                {
                    foreach (var attachment in bidderBasicInfo.ScanCertificateList)
                    {
                        var attachmentFilePath = string.Empty;
                        // DownloadUrl is treated as a path relative to BidEditPath.
                        attachmentFilePath = Path.Combine(BidQualificationConsts.BidEditPath, attachment.DownloadUrl);

                        //判断文件是否已打开
                        if (BidQualificationConsts.IsFileLocked(attachmentFilePath))
                        {
                            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                            }), false);
                            return;
                        }

                        filePaths.Add(attachmentFilePath);
                    }
                }
                filePaths.ForEach(c => { File.Delete(c); });

                #region 释放附件图标封面BackgroundImage
                // The loop casts every child of attachmentFLP to AttachmentUserControl, so this
                // panel must hold only those controls.
                foreach (AttachmentUserControl item in attachmentFLP.Controls)
                {
                    item.attachpic.BackgroundImage.Dispose();
                }
                #endregion

                // Order matters here. The record is removed from the list before the model is
                // serialised, so the saved file no longer contains it. isChange and the reassigned
                // list are set next. UpStatus then lets the host refresh before the card disposes
                // itself.
                var list = model.Qualifications;
                list.Remove(bidderBasicInfo);
                bll.XmlSerializerToFile<BidderBasicInfo>(model);
                model.isChange = true;
                model.Qualifications = list;
                UpStatus?.Invoke();
                this.Dispose();
            }
            catch (System.IO.IOException ex)
            {
                // An IOException from deleting a file is logged and shows the same close-the-file
                // message as the lock check. Any other failure shows its message in a MessageBox
                // and is not logged.
                LogHelper.WriteLog("删除数据出错:", ex);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                }), false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void lblEditCard_Click(object sender, EventArgs e)
        {
            bll.ModifyStructData(this);
        }

        private void lbl_ChildSheetTitle_Click(object sender, EventArgs e)
        {
            // A second click on a selected card only deselects it. The host is told only when the
            // card moves to the selected state.
            if (this.IsCardSelected)
            {
                this.IsCardSelected = false;
            }
            else
            {
                this.UpdateSelectedStatus?.Invoke(this, e);
                this.IsCardSelected = true;
            }
        }
        //消除闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                // The flag is ORed into the base parameters, so the other extended styles are
                // kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

    }
}
