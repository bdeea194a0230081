/*
 * Shows one qualification record as a card: a title bar, label/value rows built from the owning
 * model's form metadata, attachment tiles and, for project leaders, a certificate grid and a
 * work-experience grid. A caller builds it with the record, its owning model and a logic helper,
 * then calls Init, which lays out rows through InitControl, fills attachments and grids, and
 * shrinks the card for any panel it hides. Clicking the title toggles selection. Edit hands the
 * card to the helper. Delete removes the attachment files, drops the record from the model's list,
 * re-serialises the model and invokes UpStatus.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseHelper;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.BidQualification.Common;
using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.StructBaseModel;
using System.Drawing;
using Comm.Library.XML;
using ObjectListViewEx;
using WELRITEC.BidQualification.Properties;
using WELRITEC.BidQualification.View;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.Res;
using WELRITEC.FrmMessageBox;
using Comm.Library.Log;

namespace WELRITEC.BidQualificationService.View.QualificationView
{
    public partial class QuaCardMain<T> : UserControl, IQuaCard where T : IStructModel
    {
        #region Memberid

        /// <summary>
        /// Owning model: supplies FormInfos for row layout, workPath and QuaSignName for resolving
        /// attachment paths, and the Qualifications list that delete edits. Init replaces it only
        /// when passed a non-null model.
        /// </summary>
        private IModel qualficationmodel;

        /// <summary>
        /// Helper that reads field values for the rows, starts editing and serialises the model
        /// after a delete.
        /// </summary>
        private readonly IBLL manageHelper;

        /// <summary>
        /// The displayed record, converted to T once by the three-argument constructor. Init and
        /// delete read it, so they need a card built with that constructor.
        /// </summary>
        private readonly T qualification;

        /// <summary>
        /// Set by Init when the record is a ProjectLeader. Delete then also collects the scan files
        /// of every ProjectLeaderList entry.
        /// </summary>
        private bool isProjectLeader;

        /// <summary>
        /// Only look is used: it is the value the view column's renderer maps to the view icon.
        /// </summary>
        [Flags]
        public enum ItemOperate
        {
            look = 1,
            empty = 16,
        }

        #endregion

        #region 属性
        private bool isCardSelected;
        /// <summary>
        /// The setter only recolours the title from GlobalColors and raises no event.
        /// </summary>
        public bool IsCardSelected
        {
            get { return isCardSelected; }
            set
            {
                isCardSelected = value;
                lbl_Title.BackColor = isCardSelected ? GlobalColors.CardSelectedHeadColor : GlobalColors.CardHeadColor;
                lbl_Title.ForeColor = isCardSelected ? GlobalColors.CardSelectedHeadForeColor : GlobalColors.CardHeadForeColor;
            }
        }

        /// <summary>
        /// Raised by a title click with this card as sender, before IsCardSelected is set to true.
        /// </summary>
        public EventHandler UpdateSelectedStatus { get; set; }

        /// <summary>
        /// Converts the stored record to T1 through TypeChangeForItoT rather than returning it as
        /// T.
        /// </summary>
        public T1 GetModel<T1>() where T1 : IStructModel
        {
            return qualification.TypeChangeForItoT<T1>();
        }

        /// <summary>
        /// Invoked only after a delete has removed the record and serialised the model.
        /// </summary>
        public UpdateDelegateClass.upDateDelegate UpStatus { get; set; }
        #endregion
        /// <summary>
        /// Order matters: InitControl needs the model's FormInfos and the helper, and it sets
        /// Height from pnl_File's full 360 px, which the later branches then reduce. Worked
        /// example: three rows put the last value label at 48+2*30-2 = 106, so Height = 106+360+40
        /// = 506, and a record that is not a project leader ends at 506-232 = 274.
        /// </summary>
        public void Init(IModel model)
        {
            if (model != null)
            {
                qualficationmodel = model;
            }
            InitControl();

            // Each scan attachment becomes an AttachmentUserControl in the horizontal,
            // non-wrapping flow panel.
            if (qualification.ScanCertificateList != null)
            {
                foreach (var attachment in qualification.ScanCertificateList)
                {
                    var item = new AttachmentUserControl(attachment);
                    item.FileId = (string)attachment.FileId;
                    item.Init();
                    attachmentFLP.Controls.Add(item);
                }
            }
            // The as-cast yields null for any other record type, which takes the else branch.
            var projectModel = qualification as ProjectLeader;
            if (projectModel != null)
            {
                isProjectLeader = true;
                gridCertificate.SetObjects(projectModel.ProjectLeaderList);
                // A null or empty work-experience list hides that panel instead of showing an
                // empty grid.
                if (projectModel.WorkExperienceList != null && projectModel.WorkExperienceList.Count > 0)
                {
                    gridWorkExp.SetObjects(projectModel.WorkExperienceList);
                }
                else
                {
                    pnl_WorkExp.Visible = false;
                    // 116 is the height pnl_WorkExp has in the layout, so the card shrinks by
                    // exactly the hidden panel.
                    pnl_File.Height -= 116;
                    Height -= 116;
                }
            }
            else
            {
                pnl_Certificate.Visible = false;
                pnl_WorkExp.Visible = false;
                // Both 116 px panels are hidden, so the card loses 232 px and pnl_File gets a
                // fixed size.
                pnl_File.Size = new Size(327, 137);
                Height -= 232;
            }
            delelb.Cursor = Cursors.Hand;
        }

        #region Constructors
        /// <summary>
        /// Builds the layout only, leaving the record, model and helper unset.
        /// </summary>
        public QuaCardMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header style is applied after InitializeComponent because both grids must exist
        /// first.
        /// </summary>
        public QuaCardMain(IStructModel qualification, IModel qualficationmodel, IBLL bll)
        {
            InitializeComponent();
            gridCertificate.SetOLVGridSttyle(headerFormatStyle1);
            gridWorkExp.SetOLVGridSttyle(headerFormatStyle1);

            this.qualification = qualification.TypeChangeForItoT<T>();

            this.qualficationmodel = qualficationmodel;
            this.manageHelper = bll;
        }
        #endregion
        #region
        /// <summary>
        /// Editing is handled entirely by the helper, which receives this card.
        /// </summary>
        private void lblEditCard_Click(object sender, EventArgs e)
        {
            manageHelper.ModifyStructData(this);
        }

        /// <summary>
        /// Cancelling the confirmation returns before anything changes, including the Dispose at
        /// the end. Each DownloadUrl with more than two backslash-separated parts resolves under
        /// the library save path using QuaSignName, "\Images" and the last segment. Any other value
        /// resolves relative to workPath. For example, "a\b\c.png" uses the library path and
        /// "c.png" uses workPath. Every path is checked for a lock before any file is deleted. The
        /// first locked file shows a message and returns, leaving all files and the model
        /// untouched.
        /// </summary>
        private void lbl_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show($"是否删除{lbl_Title.Text}数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;
                var fileList = new List<string>();
                if (qualification.ScanCertificateList != null)
                foreach (var attachment in qualification.ScanCertificateList)
                {
                    string path = string.Empty;
                    var arr = attachment.DownloadUrl.Split('\\');
                    if (arr.Length > 2)
                    {
                        path = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + arr[arr.Length - 1]);
                    }
                    else
                    {
                        path = Path.Combine(qualficationmodel.workPath, (string)attachment.DownloadUrl);
                    }
                    if (BidQualificationConsts.IsFileLocked(path))
                    {
                        this.ControlInvoke((MethodInvoker)(() => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); }));
                        return;
                    }
                    fileList.Add(path);
                }
                if (qualification.ScanCertificateList != null)
                foreach (var attachment in qualification.ScanCertificateList)
                {
                    string path = string.Empty;
                    var arr = attachment.DownloadUrl.Split('\\');
                    if (arr.Length > 2)
                    {
                        path = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + arr[arr.Length - 1]);
                    }
                    else
                    {
                        path = Path.Combine(qualficationmodel.workPath, (string)attachment.DownloadUrl);
                    }
                    if (BidQualificationConsts.IsFileLocked(path))
                    {
                        this.ControlInvoke((MethodInvoker)(() => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); }));
                        return;
                    }
                    fileList.Add(path);
                }
                // Project leaders also own the scan files of each certificate entry, and these are
                // collected under the same path rule.
                if (isProjectLeader)
                {
                    foreach (var eqProject in qualification.ProjectLeaderList)
                    {
                        foreach (var attachment in eqProject.ScanCertificate)
                        {
                            string path = string.Empty;
                            var arr = attachment.DownloadUrl.Split('\\');
                            if (arr.Length > 2)
                            {
                                path = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), qualficationmodel.QuaSignName + "\\Images" + arr[arr.Length - 1]);
                            }
                            else
                            {
                                path = Path.Combine(qualficationmodel.workPath, (string)attachment.DownloadUrl);
                            }
                            if (BidQualificationConsts.IsFileLocked(path))
                            {
                                this.ControlInvoke((MethodInvoker)(() => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); }));
                                return;
                            }
                            fileList.Add(path);
                        }
                    }
                }
                // Deletion starts only after every collected path has passed the lock check. An
                // IOException raised here is caught by the first handler below.
                fileList.ForEach(c => File.Delete(c));
                // The record leaves the in-memory list before the model is serialised, so the
                // saved file no longer contains it.
                var listModel = qualficationmodel.Qualifications;
                listModel.Remove((IStructModel)qualification);
                manageHelper.XmlSerializerToFile<T>(qualficationmodel);
                qualficationmodel.isChange = true;
                qualficationmodel.Qualifications = listModel;
                UpStatus?.Invoke();
            }
            catch (IOException ex)
            {
                // IO failures are logged and shown through FrmMessage. Any other failure gets a
                // plain message box. Both then fall through to Dispose.
                LogHelper.WriteLog("删除数据出错:", ex);
                this.ControlInvoke((MethodInvoker)(() => { FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both a successful delete and a caught failure, and any exception from
            // disposal is swallowed.
            try
            {
                this.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deselecting raises nothing. Selecting first raises UpdateSelectedStatus and then sets
        /// the flag.
        /// </summary>
        private void titlelb_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Left, right and bottom edges are drawn 1 px in light grey. The top width is 0, so no top
        /// line is drawn.
        /// </summary>
        private void Control_Paint_WithoutTopBorder(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid, //left
                                Color.FromArgb(205, 205, 205), 0, ButtonBorderStyle.Solid, //top
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid, //right
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid);//bottom
        }
        /// <summary>
        /// Draws all four edges 1 px. It is used for the attachment flow panel.
        /// </summary>
        private void Control_Paint_AllBorder(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid, //left
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid, //top
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid, //right
                                Color.FromArgb(205, 205, 205), 1, ButtonBorderStyle.Solid);//bottom
        }

        /// <summary>
        /// Only clicks in column index 2 with a row under them go on to open a file.
        /// </summary>
        private void gridCertificate_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            if (e.ColumnIndex.Equals(2))
            {
                if (e.Item != null)
                {
                    // The row must be a TEqProjectLeaderList that has at least one scan
                    // certificate, and only the first certificate is opened.
                    if (!(e.Item.RowObject is LinQManage.Models.TEqProjectLeaderList eqProje)) return;
                    if (eqProje.ScanCertificate == null || eqProje.ScanCertificate.Count < 1) return;
                    string[] arr = eqProje.ScanCertificate[0].DownloadUrl.Split('\\');
                    // A DownloadUrl with more than two parts is used as-is as the file path.
                    // Otherwise it is joined to workPath. Images open in a modal PictureBrowseFrm
                    // and other files go to the shell through Process.Start.
                    if (arr.Length > 2)
                    {
                        string path = (string)eqProje.ScanCertificate[0].DownloadUrl;
                        if (File.Exists(path))
                        {
                            // This branch tests the extension taken from FileName, while the
                            // workPath branch tests FileSuffix.
                            if (IsImage(Path.GetExtension((string)eqProje.ScanCertificate[0].FileName)))
                            {
                                using (PictureBrowseFrm pictureBrowse = new PictureBrowseFrm(path, (string)eqProje.ScanCertificate[0].FileName))
                                {
                                    pictureBrowse.ShowDialog();
                                }
                            }
                            else
                            {
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                        else
                        {
                            FrmMessage.ShowModal($"该文件不存在");
                        }
                    }
                    else
                    {
                        var path = Path.Combine(qualficationmodel.workPath, (string)eqProje.ScanCertificate[0].DownloadUrl);
                        if (File.Exists(path))
                        {
                            if (IsImage(eqProje.ScanCertificate[0].FileSuffix))
                            {
                                using (PictureBrowseFrm pictureBrowse = new PictureBrowseFrm(path, (string)eqProje.ScanCertificate[0].FileName))
                                {
                                    pictureBrowse.ShowDialog();
                                }
                            }
                            else
                            {
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                        else
                        {
                            FrmMessage.ShowModal($"该文件不存在");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The renderer maps ItemOperate.look to the view icon, and because the AspectGetter
        /// returns look for every row, each row of clmView shows the icon.
        /// </summary>
        private void QuaCardMain_Load(object sender, EventArgs e)
        {
            FlagRendererEx preview = new FlagRendererEx();
            preview.Add(ItemOperate.look, Resources.QuaCard_View, "", Color.Blue);
            clmView.Renderer = preview;
            clmView.AspectGetter = c => ItemOperate.look;

        }
        #endregion
        #region
        /// <summary>
        /// Returns null when the file is absent. Otherwise it deserialises the element named
        /// "formInfos".
        /// </summary>
        private static FormInfos GetQualificationFormInfos(string path)
        {
            FormInfos formInfos = null;
            if (File.Exists(path))
            {
                formInfos = path.DeserializerFromFile<FormInfos>("formInfos");
            }
            return formInfos;
        }
        /// <summary>
        /// Rows are built only when FormInfos and its CardControllist are both non-null. Otherwise
        /// the title text and Height keep their layout values. A title entry sets the title text
        /// and takes no row.
        /// </summary>
        private void InitControl()
        {
            lbl_Title.BackColor = GlobalColors.CardHeadColor;
            lbl_Title.ForeColor = GlobalColors.CardHeadForeColor;
            if (qualficationmodel.FormInfos != null && qualficationmodel.FormInfos.CardControllist != null)
            {
                var rowCount = 0;
                int lastLabHigth = 0;
                const int locationX = 130;
                foreach (var controlInfo in qualficationmodel.FormInfos.CardControllist)
                {
                    if (controlInfo.IsTitle)
                    {
                        lbl_Title.Text = qualification.TitleName;
                    }
                    else
                    {
                        // Names follow $"lab{rowCount*2}{2}", so row 1 yields "lab22" and its
                        // value label "lab21".
                        var lab1 = new Label
                        {
                            Name = $"lab{rowCount * 2}{2}",
                            Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134),
                            TextAlign = ContentAlignment.MiddleLeft,
                            Text = controlInfo.LabText + ":",
                            ForeColor = Color.FromArgb(160, 160, 160),
                            AutoSize = true
                        };
                        // Each row is 30 px high and starts at y=48, below the 40 px title. The
                        // caption's right edge sits 5 px left of the value column at x=130.
                        lab1.Location = new Point(locationX - lab1.Width - 5, 48 + rowCount * 30);
                        Controls.Add(lab1);
                        var text = manageHelper.GetValue<T>(controlInfo.ModelName, qualification);
                        var lab2 = new Label
                        {
                            Name = $"lab{rowCount * 2}{1}",
                            Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134),
                            TextAlign = ContentAlignment.MiddleLeft,
                            Text = text.ToString(),
                            Size = new Size(230, 20),
                            AutoSize = false,
                            AutoEllipsis = true,
                            ForeColor = SystemColors.ControlText
                        };
                        // The value label is fixed at 230x20 with ellipsis so long values cannot
                        // widen the card. It sits 2 px higher to line up with its caption.
                        lab2.Location = new Point(locationX, 48 + rowCount * 30 - 2);
                        Controls.Add(lab2);
                        lastLabHigth = lab2.Location.Y;
                        rowCount++;
                    }
                }
                // Height is the last value label's top plus pnl_File and the title. With no
                // non-title entries this is 0+360+40 = 400.
                int cardheight = lastLabHigth + pnl_File.Height + lbl_Title.Height;
                Height = cardheight;
                ActiveControl = lbl_Title;//控制窗口焦点，以为窗口高度设为自适应已导致Panel失去焦点
            }
        }

        /// <summary>
        /// Matches case-insensitively by substring against five extensions, so ".PNG" counts and
        /// ".jpeg", which lacks ".jpg", does not.
        /// </summary>
        private bool IsImage(string fileSuffix)
        {
            string[] fileExtendsArr = { ".bmp", ".jpg", ".gif", ".tif", ".png" };
            return fileExtendsArr.Any(item => fileSuffix.ToLower().Contains(item));
        }
        #endregion
    }
}
