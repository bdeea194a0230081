/*
 * Shows one qualification record as a card: a title bar, label/value rows built from the shared
 * model's form layout, a row of attachment controls and, for project-leader records, a certificate
 * grid and a work-experience grid. The three-argument constructor converts the record to T and
 * keeps the shared IModel and IBLL; Init must run next to build the rows, fill the attachments and
 * grids and shrink the card for sections that do not apply. Clicking the title toggles selection
 * and raises UpdateSelectedStatus before selecting. Edit passes the card to the bll, while delete
 * removes the record's files and the record itself, saves the model, calls UpStatus and disposes
 * the card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.Res;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using LinQManage.Models;
using System.IO;
using WELRITEC.QualificationModels.StructBaseModel;
using Comm.Controls;
using System.Drawing;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.BidLibrary.View.controls;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseHelper;

namespace WELRITEC.BidQualificationService.View.QualificationView
{
    public partial class QuaCardMain<T> : UserControl, IQuaCard where T : IStructModel
    {
        /// <summary>
        /// Builds only the designer layout and leaves qualification, qualficationmodel and bll
        /// unset, so Init and the click handlers need the three-argument constructor.
        /// </summary>
        public QuaCardMain()
        {
            InitializeComponent();


        }
        public QuaCardMain(IStructModel qualification, IModel qualficationmodel, IBLL bll)
        {

            InitializeComponent();
            // Both grids must exist before they are styled, so these calls follow
            // InitializeComponent; they share one header style object.
            CommonHelper.SetOLVGridSttyle(gridCertificate, headerFormatStyle1);
            CommonHelper.SetOLVGridSttyle(gridWorkExp, headerFormatStyle1);
            this.qualification = CommonHelper.TypeChangeForItoT<T>(qualification);
            this.qualficationmodel = qualficationmodel;
            this.bll = bll;

        }
        /// <summary>
        /// The shared model supplies the Qualifications list, FormInfos, workPath and QuaSignName;
        /// Init can replace it, which must happen before InitControl reads FormInfos.
        /// </summary>
        IModel qualficationmodel = null;
        private readonly IBLL bll = null;
        private readonly T qualification;
        /// <summary>
        /// Set only in Init when the record is a ProjectLeader; delete then also collects each
        /// leader entry's certificate files.
        /// </summary>
        bool isProjectLeader; //是项目经理
        bool isCardSelected; //是否选中该卡片
        #region IQuaCard成员


        private void lblEditCard_Click(object sender, EventArgs e)
        {
            // The bll receives the whole card and can read the record back through GetModel.
            bll.ModifyStructData(this);
        }

        private void lbl_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel returns before any file or model change.
                if (MessageBox.Show("是否删除" + lbl_Title.Text + "数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    return;

                // Every path is collected and lock-checked before anything is deleted, so one
                // locked file aborts the whole delete with all files and the record still in
                // place.
                List<string> list = new List<string>();
                if (qualification.ScanCertificateList != null)
                foreach (var item in qualification.ScanCertificateList)
                {
                    string itemPath = string.Empty;
                    // A DownloadUrl with more than two backslash segments resolves under the
                    // library save path using QuaSignName and only its last segment; a shorter one
                    // is relative to workPath, e.g. "Images\a.png" has two segments and becomes
                    // workPath combined with "Images\a.png".
                    string[] array = item.DownloadUrl.Split(new char[] { '\\' });
                    if (array.Length > 2)
                    {
                        itemPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + array[array.Length - 1]);
                    }
                    else
                    {
                        itemPath = Path.Combine(qualficationmodel.workPath, item.DownloadUrl);
                    }
                    if (BidQualificationConsts.IsFileLocked(itemPath))
                    {
                        // The message is shown through ControlInvoke, and the return skips the
                        // delete, the save and Dispose.
                        BaseCommonHelper.ControlInvoke(this, () => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); });
                        return;
                    }
                    list.Add(itemPath);
                }

                if (qualification.ScanCertificateList != null)
                foreach (var item in qualification.ScanCertificateList)
                {
                    string itemPath = string.Empty;
                    string[] array = item.DownloadUrl.Split(new char[] { '\\' });
                    if (array.Length > 2)
                    {
                        itemPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + array[array.Length - 1]);
                    }
                    else
                    {
                        itemPath = Path.Combine(qualficationmodel.workPath, item.DownloadUrl);
                    }
                    if (BidQualificationConsts.IsFileLocked(itemPath))
                    {
                        BaseCommonHelper.ControlInvoke(this, () => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); });
                        return;
                    }
                    list.Add(itemPath);
                }
                if (isProjectLeader)
                {
                    // Leader certificates go through the same two path rules and the same lock
                    // check as the record's own scans.
                    foreach (var item in qualification.ProjectLeaderList)
                    {
                        foreach (var item2 in item.ScanCertificate)
                        {
                            string itemPath = string.Empty;
                            string[] array = item2.DownloadUrl.Split(new char[] { '\\' });
                            if (array.Length > 2)
                            {
                                itemPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + array[array.Length - 1]);
                            }
                            else
                            {
                                itemPath = Path.Combine(qualficationmodel.workPath, item2.DownloadUrl);
                            }
                            if (BidQualificationConsts.IsFileLocked(itemPath))
                            {
                                BaseCommonHelper.ControlInvoke(this, () => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); });
                                return;
                            }
                            list.Add(itemPath);
                        }
                    }
                }

                // If one File.Delete throws, files deleted before it stay gone and the record
                // stays in the model, because the removal and save below have not run.
                list.ForEach(c => File.Delete(c));
                List<IStructModel> qualifications = qualficationmodel.Qualifications;
                // List.Remove drops the first entry equal to this record; if none matches, nothing
                // is removed and the save below still runs.
                qualifications.Remove(this.qualification);
                // The model is written to file after the removal, so the saved data no longer
                // contains this record.
                bll.XmlSerializerToFile<T>(qualficationmodel);
                qualficationmodel.isChange = true;
                qualficationmodel.Qualifications = qualifications;
                // The owner reloads the view through UpStatus. The card then disposes itself.
                if (this.UpStatus != null)
                    this.UpStatus();
            }
            catch (IOException ex)
            {
                // An IOException is logged and reported with the same locked-file message.
                LogHelper.WriteLog("删除数据出错:", ex);
                BaseCommonHelper.ControlInvoke(this, () => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); });
                return;
            }
            catch (Exception ex)
            {
                // Any other failure shows its message and returns, which also skips Dispose.
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Dispose runs after the success path only. The early returns and the error paths
                // above skip it, and those leave the card on screen.
                this.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// The setter only recolours the title; it raises no event, so other cards learn of a
        /// selection only through titlelb_Click.
        /// </summary>
        public bool IsCardSelected
        {
            get { return isCardSelected; }
            set
            {
                isCardSelected = value;
                lbl_Title.BackColor = value ? GlobalColors.CardSelectedHeadColor : GlobalColors.CardHeadColor;
                lbl_Title.ForeColor = value ? GlobalColors.CardSelectedHeadForeColor : GlobalColors.CardHeadForeColor;
            }
        }
        public EventHandler UpdateSelectedStatus { get; set; }//通知外部修改标记

        public T1 GetModel<T1>() where T1 : IStructModel
        {
            // Converts the stored record to whichever IStructModel type the caller asks for.
            return CommonHelper.TypeChangeForItoT<T1>(this.qualification);
        }

        public UpdateDelegateClass.upDateDelegate UpStatus { get; set; }//修改完成重新加载视图

        public void Init(IModel model = null)
        {
            if (model != null)
                qualficationmodel = model;
            // InitControl sets this.Height from the rows first; the branches below then subtract
            // hidden panel heights from that value.
            InitControl();
            if (qualification.ScanCertificateList != null)
            {
                foreach (var item in qualification.ScanCertificateList)
                {
                    // Each scanned certificate becomes one AttachmentUserControl in the flow
                    // panel, which scrolls instead of wrapping.
                    AttachmentUserControl attachment = new AttachmentUserControl(item);
                    attachment.FileId = item.FileId;
                    attachment.Init();
                    attachmentFLP.Controls.Add(attachment);
                }
            }
            ProjectLeader projectLeader = qualification as ProjectLeader;
            if (projectLeader != null)
            {
                isProjectLeader = true;
                // The certificate grid lists the leader's ProjectLeaderList entries;
                // gridCertificate_CellClick reads them back as TEqProjectLeaderList.
                gridCertificate.SetObjects(projectLeader.ProjectLeaderList);
                if (projectLeader.WorkExperienceList != null && projectLeader.WorkExperienceList.Count > 0)
                {
                    gridWorkExp.SetObjects(projectLeader.WorkExperienceList);
                }
                else
                {
                    pnl_WorkExp.Visible = false;
                    // 116 is the designer height of pnl_WorkExp; taking it from both pnl_File and
                    // the card keeps the bottom-docked panels flush, e.g. pnl_File goes from 360
                    // to 244.
                    pnl_File.Height -= 116;
                    this.Height -= 116;
                }
            }
            else
            {
                // Other record types show only the attachments: both grid panels are hidden and
                // the card loses their two designer heights of 116 each.
                pnl_Certificate.Visible = false;
                pnl_WorkExp.Visible = false;
                pnl_File.Size = new Size(327, 137);
                this.Height -= 232;
            }
            delelb.Cursor = Cursors.Hand;
        }
        #endregion

        private void titlelb_Click(object sender, EventArgs e)
        {
            if (IsCardSelected)
            {
                // A second click on a selected card just deselects it without notifying the owner.
                IsCardSelected = false;
            }
            else
            {
                // The owner is notified before this card is marked selected, so it can clear other
                // cards first.
                if (UpdateSelectedStatus != null)
                    UpdateSelectedStatus(this, e);
                IsCardSelected = true;
            }
        }
        #region Control_Paint
        private void Control_Paint_WithoutTopBorder(object sender, PaintEventArgs e)
        {
            // Draws left, right and bottom edges one pixel wide and the top edge with width zero,
            // leaving the top line to the control above.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid,//左  
                                      Color.FromArgb(205, 205, 205), 0, ButtonBorderStyle.Solid,//上  
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid,//右
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid);//下  
        }
        private void Control_Paint_AllBorder(object sender, PaintEventArgs e)
        {
            // All four edges are drawn; used for the attachment flow panel, which sits inside a
            // panel with its own border.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid,//左  
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid,//上  
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid,//右
                                      Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid);//下  
        }
        #endregion


        /// <summary>
        /// Values are bit flags for FlagRendererEx; QuaCardMain_Load registers an icon only for
        /// look.
        /// </summary>
        [Flags]
        public enum ItemOperate
        {
            look = 1, //查看
            empty = 16 //清空 
        }

        private void gridCertificate_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Only clicks in column index 2 open a file; among gridCertificate's designer columns
            // that position is clmCertificate.
            if (e.ColumnIndex.Equals(2))
            {
                if (e.Item != null)
                {
                    TEqProjectLeaderList selectedItem = e.Item.RowObject as TEqProjectLeaderList;
                    if (selectedItem == null)
                        return;
                    // Entries without scans are ignored; only the first scan of an entry is ever
                    // opened.
                    if (selectedItem.ScanCertificate == null || selectedItem.ScanCertificate.Count < 1)
                        return;
                    // Same split rule as delete: more than two segments uses DownloadUrl as the
                    // full path and takes the extension from FileName, otherwise the path is
                    // combined with workPath and FileSuffix decides.
                    var array = selectedItem.ScanCertificate[0].DownloadUrl.Split(new char[] { '\\' });
                    if (array.Length > 2)
                    {
                        string path = selectedItem.ScanCertificate[0].DownloadUrl;
                        if (File.Exists(path))
                        {
                            if (IsImage(Path.GetExtension(selectedItem.ScanCertificate[0].FileName)))
                            {
                                using (PictureBrowseFrm frm = new PictureBrowseFrm(path, selectedItem.ScanCertificate[0].FileName))
                                {
                                    frm.ShowDialog();
                                }
                            }
                            else
                            {
                                // Non-image files open with the program the shell associates with
                                // them.
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                        else
                        {
                            // A missing file only produces a message; nothing in the model
                            // changes.
                            FrmMessage.ShowModal("该文件不存在");
                        }
                    }
                    else
                    {
                        string path = Path.Combine(qualficationmodel.workPath, selectedItem.ScanCertificate[0].DownloadUrl);
                        if (File.Exists(path))
                        {
                            if (IsImage(selectedItem.ScanCertificate[0].FileSuffix))
                            {
                                using (PictureBrowseFrm frm = new PictureBrowseFrm(path, selectedItem.ScanCertificate[0].FileName))
                                {
                                    frm.ShowDialog();
                                }
                            }
                            else
                            {
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                        else
                        {
                            FrmMessage.ShowModal("该文件不存在");
                        }
                    }
                }
            }

        }

      

        private void QuaCardMain_Load(object sender, EventArgs e)
        {
            var fr = new ObjectListViewEx.FlagRendererEx();
            // The renderer draws the view icon for the look flag, and the AspectGetter returns
            // look for every row, so each row shows that icon.
            fr.Add(ItemOperate.look, WELRITEC.BidQualification.Properties.Resources.QuaCard_View, "", Color.Blue);
            clmView.Renderer = fr;
            clmView.AspectGetter = x => ItemOperate.look;
        }
        /// <summary>
        /// 初始化资格评审中的资料
        /// </summary>
        /// <param name="path">form信息文件路径</param>
        private static FormInfos GetQualificationFormInfos(string path)
        {
            // Returns null when the file does not exist; otherwise deserializes a FormInfos from
            // it under the root name "formInfos".
            FormInfos result = null;
            if (File.Exists(path))
            {
                result = XmlSerializerHelper.DeserializerFromFile<FormInfos>(path, "formInfos");
            }
            return result;
        }
        //初始化页面
        private void InitControl()
        {
            // Resets the title to unselected colours; without FormInfos or CardControllist, no
            // rows are built, the height is left as it is and the title keeps the designer text.
            lbl_Title.BackColor = GlobalColors.CardHeadColor;
            lbl_Title.ForeColor = GlobalColors.CardHeadForeColor;
            if (qualficationmodel.FormInfos != null && qualficationmodel.FormInfos.CardControllist != null)
            {
                // Rows are 30 pixels apart from y=48: names end 5 pixels left of x=130 and values
                // start at 130, 2 pixels higher, e.g. the second row has its name at y=78 and its
                // value at y=76.
                int count = 0;//记录显示的label个数
                int valueY = 0;//显示最后一个值的lbal的Y坐标
                int widh = 130;
                foreach (var item in qualficationmodel.FormInfos.CardControllist)
                {
                    // The title entry fills lbl_Title and takes no row, so count does not advance.
                    if (item.IsTitle)
                    {
                        this.lbl_Title.Text = this.qualification.TitleName;
                        continue;
                    }
                    Label labName = new Label()
                    {
                        Name = "lab" + (count * 2) + 2,
                        Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134),
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = item.LabText + ":",
                        ForeColor = Color.FromArgb(160, 160, 160),
                        AutoSize = true,
                    };
                    labName.Location = new Point(widh - labName.Width - 5, 48 + count * 30);
                    Controls.Add(labName);

                    Label labValue = new Label()
                    {
                        Name = "lab" + (count * 2) + 1,//获得数组中存储的控件名  
                        Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134),
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = bll.GetValue<T>(item.ModelName, this.qualification).ToString(),
                        Size = new Size(230, 20),
                        AutoSize = false,
                        AutoEllipsis = true,
                        ForeColor = SystemColors.ControlText
                    };
                    labValue.Location = new Point(widh, 48 + count * 30 - 2);
                    Controls.Add(labValue);
                    valueY = labValue.Location.Y;
                    count++;
                }
                // Card height is the last value row's Y plus the file panel and title, e.g. three
                // rows give 106 + 360 + 40 = 506, and Init then subtracts 116 if a leader has no
                // work experience, giving 390.
                int controlHeight = valueY + pnl_File.Height + lbl_Title.Height;

                this.Height = controlHeight;
                this.ActiveControl = lbl_Title;
            }



        }


        private bool IsImage(string fileSuffix)
        {
            string[] Extensions = {
                ".bmp",
                ".jpg",
                ".gif",
                ".tif",
                ".png"
            };
            // The match is a lower-cased substring test, so ".JPG" counts as an image while
            // ".jpeg" does not.
            return Extensions.Any(item => fileSuffix.ToLower().Contains(item));
        }


    }
}
