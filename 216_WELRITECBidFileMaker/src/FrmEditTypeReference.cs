/*
 * Hosts a document editor that it loads by reflection from WELRITEC.BidLibrary.exe and places in a
 * panel. The user can pull a reference file from a library dialog, edit it, convert it to PDF with
 * Aspose.Words and view it in a shared preview control. On load the executable path is set, a
 * "bk_project" variable is added and the editor type and instance are created; the editor's
 * document methods are then invoked by name. The current BidFileIndexItem carries the file id,
 * name, size and an IsCombine flag that marks unconverted edits. Working files sit in
 * Consts.BidEditPath as FileId plus extension, and changes are persisted through
 * FrmMainControl.SaveBidFile.
 */
namespace WELRITEC.BidFileMaker
{
    using Aspose.Words;
    using Aspose.Words.Saving;
    using Comm.Library;
    using Comm.Library.AsposeHelper;
    using Comm.Library.XML;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BidFileMaker.Common;
    using PDF.Helper;
    using PDF.Interface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Edits one section's reference document in an editor loaded from WELRITEC.BidLibrary.exe and
    /// previews it as PDF through the shared preview control.
    /// </summary>
    public class FrmEditTypeReference : Form
    {
        private Panel relePanel;
        private Panel pnlPDF;

        /// <summary>
        /// Passed to the editor's UpdateVariable each time an existing file is opened; the Load
        /// handler adds the "bk_project" entry.
        /// </summary>
        public Dictionary<string, string> VariableDict
        {
            get { return this.vardict; }
            set { this.vardict = value; }
        }

        /// <summary>
        /// Raised after a delete and after a save-and-preview so the owner can rebuild its item
        /// menu.
        /// </summary>
        public event ReLoadItemInfo ReLoadFileItemMenu;

        public FrmEditTypeReference(BidFileIndexItem documentInfo)
        {
            this.InitializeComponent();
            // Assigning through the property also writes labTitle, so this must come after
            // InitializeComponent has created the label.
            this.bidFileItem = documentInfo;
        }

        /// <summary>
        /// After confirmation, removes the working .docx and the file named by the item, then
        /// clears the item, saves the index, closes the editor's document and notifies the owner.
        /// On an exception the steps already done are not rolled back; the error is logged and a
        /// message shown.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否确定删除" + (string)this.bidFileItem.Name, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    string path = Path.Combine(Consts.BidEditPath, this.bidFileItem.FileNameWithExt);
                    string docxPath = Path.Combine(Consts.BidEditPath, this.bidFileItem.FileId + ".docx");
                    if (File.Exists(docxPath))
                    {
                        File.Delete(docxPath);
                    }
                    if (File.Exists(path))
                    {
                        // The shared preview document is closed before this file is deleted.
                        this.ClosePDFControl();
                        File.Delete(path);
                    }
                    // An empty id and name with IsCombine true leave the item with no file
                    // attached.
                    this.bidFileItem.FileName = (CData)"";
                    this.bidFileItem.FileId = "";
                    this.bidFileItem.IsCombine = true;
                    this.bidFileItem.FileSize = 0.0;
                    
                    this.mainCtrl.SaveBidFile();
                  
                    this.ExecuteClose(this.frmEditorType, this.frmEditor);
                    this.ReLoadFileItemMenu();
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
                MessageBox.Show("删除失败", "提示");
            }
        }

        /// <summary>
        /// Marks the item as changed so the next preview converts again, then switches buttons and
        /// view to edit mode. With no FileId.docx on disk, LoadFile("") closes the editor's current
        /// document and shows an empty editor.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.bidFileItem.IsCombine = true;
            string path = Path.Combine(Consts.BidEditPath + Path.DirectorySeparatorChar, this.bidFileItem.FileId + ".docx");
            if (File.Exists(path))
            {
                this.ButtonSwitch(2);
                this.ViewSwitch(2);
                this.LoadFile(path);
            }
            else
            {
                this.ButtonSwitch(2);
                this.ViewSwitch(2);
                this.LoadFile("");
            }
        }

        /// <summary>
        /// IsCombine works as a dirty flag. When it is set and a file id exists, the editor's
        /// document is saved to disk so the conversion reads the latest .docx, then converted,
        /// loaded into the preview and shown. When it is clear, the view only switches back to the
        /// existing preview.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.bidFileItem != null)
            {
                if (this.bidFileItem.IsCombine)
                {
                    if (!string.IsNullOrEmpty(this.bidFileItem.FileId))
                    {
                        this.ClosePDFControl();
                        this.ExecuteSaveDoc(this.frmEditorType, this.frmEditor);
                        bool converted = this.WordToPdf();
                        this.RefreshPDFControlContent();
                        this.ButtonSwitch(1);
                        // A failed conversion keeps IsCombine true, so the next click tries again.
                        this.bidFileItem.IsCombine = !converted;
                        this.ReLoadFileItemMenu();
                    }
                    else
                    {
                        MessageBox.Show("请先引入文件后再保存预览", "提示");
                    }
                }
                else
                {
                    this.ButtonSwitch(1);
                    this.ViewSwitch(1);
                }
            }
        }

        private void btnRefre_Click(object sender, EventArgs e)
        {
            this.OpenBidLibraryFrm();
        }

        /// <summary>
        /// Flag 1 is preview mode, where only Edit is visible; flag 2 is edit mode, with Delete,
        /// Reference and Preview visible. Any other value changes nothing.
        /// </summary>
        public void ButtonSwitch(int flag)
        {
            switch (flag)
            {
                case 1:
                    {
                        this.btnDel.Visible = false;
                        this.btnRefre.Visible = false;
                        this.btnEdit.Visible = true;
                        this.btnPreview.Visible = false;
                        return;
                    }
                case 2:
                    {
                        this.btnDel.Visible = true;
                        this.btnRefre.Visible = true;
                        this.btnEdit.Visible = false;
                        this.btnPreview.Visible = true;
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        public void ClosePDFControl()
        {
            // Consts.EditTypePDFEditor is one static viewer, so closing it affects every form that
            // shows it.
            if (Consts.EditTypePDFEditor != null)
            {
                Consts.EditTypePDFEditor.CloseDoc(1);
            }
        }

        public void delRelevance()
        {
            this.pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// Replaces the item's file with one from the qualifications data folder and returns the
        /// new working path, or "" when the source is missing or any step throws. The old working
        /// files are deleted first, even when no new file is found.
        /// </summary>
        public string CopyFile(string fileFullName)
        {
            string sourcePath;
            string str;
            try
            {
                this.ClosePDFControl();
                str = Consts.BidEditPath + Path.DirectorySeparatorChar + this.bidFileItem.FileNameWithExt;
                if (File.Exists(str))
                {
                    File.Delete(str);
                }
                sourcePath = Consts.BidEditPath + Path.DirectorySeparatorChar + this.bidFileItem.FileId + ".docx";
                if (File.Exists(sourcePath))
                {
                    File.Delete(sourcePath);
                }
                // The part after the first '-' is the file name, e.g. "12-report.docx" gives
                // "report.docx". A name without '-' throws IndexOutOfRangeException, which is
                // caught and yields "".
                string path = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationQualificationsDataPath(), fileFullName.Split(new char[] { '-' })[1]);
                if (File.Exists(path))
                {
                    FileInfo info = new FileInfo(path);
                    string extension = info.Extension.ToLower();
                    string fileName = info.Name.Substring(0, info.Name.Length - extension.Length);
                    string nameWithExt = info.Name;
                    fileName = fileName.Replace('&', ' ');
                    // A new 32-character hex GUID gives the copy a fresh id. The lower-cased
                    // source extension is kept, so "A.DOCX" is imported as "<id>.docx".
                    this.bidFileItem.FileId = Guid.NewGuid().ToString("N");
                    this.bidFileItem.FileName = (CData)nameWithExt;
                    this.bidFileItem.FileSize = (double)info.Length;
                    this.mainCtrl.ImportDoc(path, this.bidFileItem.FileId + extension);
                    this.mainCtrl.SaveBidFile();
                    return (Consts.BidEditPath + Path.DirectorySeparatorChar + this.bidFileItem.FileId + extension);
                }
                return "";
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
                return "";
            }
        }

        public void RefFileList(List<string> fileList)
        {
            if (fileList != null)
            {
                string path = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationQualificationsDataPath(), fileList[0].Split(new char[] { '-' })[1]);
            }
        }

        /// <summary>
        /// These helpers resolve a public method on the editor type by name and parameter types and
        /// invoke it on the instance. The trailing by-ref string argument receives a message that
        /// is not read here.
        /// </summary>
        public void ExecuteClose(Type type, object classObj)
        {
            MethodInfo method = type.GetMethod("CloseFile");
            method.Invoke(classObj, null);
        }

        public bool ExecuteOpenFile(Type type, object classObj, string filePath)
        {
            // Matches OpenFile(string, ref/out string) and returns its bool result.
            MethodInfo method = type.GetMethod("OpenFile", new Type[] { typeof(string), typeof(string).MakeByRefType() });
            object[] args = new object[] { filePath, "" };
            return (bool) method.Invoke(classObj, args);
        }

        public bool ExecuteProtectDoc(Type type, object classObj)
        {
            // Matches ProtectDoc(string, ref/out string) and passes "1" as the first argument.
            MethodInfo method = type.GetMethod("ProtectDoc", new Type[] { typeof(string), typeof(string).MakeByRefType() });
            object[] args = new object[] { "1", "" };
            return (bool) method.Invoke(classObj, args);
        }

        public bool ExecuteSaveDoc(Type type, object classObj)
        {
            // Matches Save(ref/out string), which writes the editor's current document.
            MethodInfo method = type.GetMethod("Save", new Type[] { typeof(string).MakeByRefType() });
            object[] args = new object[] { "" };
            return (bool) method.Invoke(classObj, args);
        }

        /// <summary>
        /// Unlike the other helpers this one catches failures, logs them and returns false, so
        /// opening a file continues to ProtectDoc.
        /// </summary>
        public bool ExecuteUpdateVariable(Type type, object classObj)
        {
            try
            {
                MethodInfo method = type.GetMethod("UpdateVariable", new Type[] { typeof(Dictionary<string, string>), typeof(string).MakeByRefType() });
                object[] args = new object[] { this.VariableDict, "" };
                return (bool) method.Invoke(classObj, args);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
                return false;
            }
        }

        /// <summary>
        /// DLLPath must be set before InitDLL reads it. Dictionary.Add throws if "bk_project" is
        /// already present.
        /// </summary>
        private void FrmEditTypeReference_Load(object sender, EventArgs e)
        {
            this.GetDllPath();
            this.VariableDict.Add("bk_project", Consts.TenderName);
            this.InitDLL();
        }

        public void GetDllPath()
        {
            this.DLLPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "WELRITEC.BidLibrary.exe");
        }

        /// <summary>
        /// Returns true whenever the executable exists, even if the editor type is not found. In
        /// that case frmEditor stays null and LoadFile does nothing.
        /// </summary>
        public bool InitDLL()
        {
            try
            {
                if (File.Exists(this.DLLPath))
                {
                    this.assembly = System.Reflection.Assembly.LoadFile(this.DLLPath);
                    this.frmEditorType = this.assembly.GetType("WELRITEC.BidLibrary.View.FrmDocEditor");
                    if (this.frmEditorType != null)
                    {
                        this.frmEditor = this.assembly.CreateInstance(this.frmEditorType.FullName);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
                return false;
            }
        }

        /// <summary>
        /// Shows the name in the banner and sizes the banner to the text wrapped at the label
        /// width.
        /// </summary>
        public void addRelevance(string name)
        {
            this.relelbl.Text = name;
            int height;
            using (Graphics graphics = this.CreateGraphics())
            {
                height = graphics.MeasureString(name, this.relelbl.Font, this.relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            }
            // A measured height of 20 px gives the designer's 25 px banner; any other height adds
            // 4 px, e.g. 40 gives 44.
            this.pnlSignUpSummary.Height = (height == 20) ? 0x19 : (height + 4);
            this.pnlSignUpSummary.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.relePanel = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.pnlPDF = new System.Windows.Forms.Panel();
            this.pnlEditFrm = new System.Windows.Forms.Panel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.relelbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRefre = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.labTitle = new System.Windows.Forms.Label();
            this.relePanel.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // relePanel
            // 
            this.relePanel.Controls.Add(this.panelMain);
            this.relePanel.Controls.Add(this.pnlSignUpSummary);
            this.relePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relePanel.Location = new System.Drawing.Point(0, 35);
            this.relePanel.Name = "relePanel";
            this.relePanel.Size = new System.Drawing.Size(881, 612);
            this.relePanel.TabIndex = 8;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.pnlPDF);
            this.panelMain.Controls.Add(this.pnlEditFrm);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 25);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(881, 587);
            this.panelMain.TabIndex = 124;
            // 
            // pnlPDF
            // 
            this.pnlPDF.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlPDF.Location = new System.Drawing.Point(122, 17);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(11);
            this.pnlPDF.Size = new System.Drawing.Size(231, 185);
            this.pnlPDF.TabIndex = 31;
            // 
            // pnlEditFrm
            // 
            this.pnlEditFrm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEditFrm.Location = new System.Drawing.Point(445, 17);
            this.pnlEditFrm.Name = "pnlEditFrm";
            this.pnlEditFrm.Padding = new System.Windows.Forms.Padding(11);
            this.pnlEditFrm.Size = new System.Drawing.Size(231, 185);
            this.pnlEditFrm.TabIndex = 123;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.relelbl);
            this.pnlSignUpSummary.Controls.Add(this.label2);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Top;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(881, 25);
            this.pnlSignUpSummary.TabIndex = 122;
            // 
            // relelbl
            // 
            this.relelbl.AutoEllipsis = true;
            this.relelbl.BackColor = System.Drawing.Color.Transparent;
            this.relelbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relelbl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.relelbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.relelbl.Location = new System.Drawing.Point(86, 0);
            this.relelbl.Name = "relelbl";
            this.relelbl.Size = new System.Drawing.Size(795, 25);
            this.relelbl.TabIndex = 120;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.label2.Location = new System.Drawing.Point(6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 25);
            this.label2.TabIndex = 122;
            this.label2.Text = "评审标准：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnPreview);
            this.panel2.Controls.Add(this.btnEdit);
            this.panel2.Controls.Add(this.btnRefre);
            this.panel2.Controls.Add(this.btnDel);
            this.panel2.Controls.Add(this.labTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(881, 35);
            this.panel2.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Image = WELRITEC.BidFileMaker.Properties.Resources.企业资质_03;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(29, 29);
            this.label1.TabIndex = 9;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPreview
            // 
            this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.FlatAppearance.BorderSize = 0;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.ForeColor = System.Drawing.Color.Black;
            this.btnPreview.Image = WELRITEC.BidFileMaker.Properties.Resources.preview;
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(599, 0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(92, 35);
            this.btnPreview.TabIndex = 8;
            this.btnPreview.Text = " 保存预览";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnEdit.Image = WELRITEC.BidFileMaker.Properties.Resources.QualiEdit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(691, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 35);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.Text = "编辑";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRefre
            // 
            this.btnRefre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefre.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefre.FlatAppearance.BorderSize = 0;
            this.btnRefre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefre.ForeColor = System.Drawing.Color.Black;
            this.btnRefre.Image = WELRITEC.BidFileMaker.Properties.Resources.addRC;
            this.btnRefre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefre.Location = new System.Drawing.Point(766, 0);
            this.btnRefre.Name = "btnRefre";
            this.btnRefre.Size = new System.Drawing.Size(55, 35);
            this.btnRefre.TabIndex = 6;
            this.btnRefre.Text = "引用";
            this.btnRefre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefre.UseVisualStyleBackColor = true;
            this.btnRefre.Click += new System.EventHandler(this.btnRefre_Click);
            // 
            // btnDel
            // 
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDel.Image = WELRITEC.BidFileMaker.Properties.Resources.企业资质_10;
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDel.Location = new System.Drawing.Point(821, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 35);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTitle.Location = new System.Drawing.Point(26, 3);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new System.Windows.Forms.Padding(5);
            this.labTitle.Size = new System.Drawing.Size(75, 29);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "文档编辑";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmEditTypeReference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(881, 647);
            this.Controls.Add(this.relePanel);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmEditTypeReference";
            this.Text = "编辑类型文档引用";
            this.Load += new System.EventHandler(this.FrmEditTypeReference_Load);
            this.relePanel.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates the shared viewer only while none exists. After that, calls from this or any
        /// other instance do nothing, including adding it to pnlPDF.
        /// </summary>
        public void InitPDFControl()
        {
            if (Consts.EditTypePDFEditor == null)
            {
                Consts.EditTypePDFEditor = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
                if (Consts.EditTypePDFEditor != null)
                {
                    if (!this.pnlPDF.Controls.Contains(Consts.EditTypePDFEditor.Control))
                    {
                        this.pnlPDF.Controls.Add(Consts.EditTypePDFEditor.Control);
                        // The control is sized to panelMain with docking off, then set to fill
                        // pnlPDF.
                        Consts.EditTypePDFEditor.Control.Dock = DockStyle.None;
                        Consts.EditTypePDFEditor.ShowScrollBarButton = 1;
                        Consts.EditTypePDFEditor.ShowView = 0;
                        Consts.EditTypePDFEditor.SetPreview();
                        Consts.EditTypePDFEditor.ShowDefMenu = false;
                        Consts.EditTypePDFEditor.ShowToolBar = false;
                        Size size = new Size(this.panelMain.Size.Width, this.panelMain.Size.Height);
                        Consts.EditTypePDFEditor.Control.Location = new Point(0, 0);
                        Consts.EditTypePDFEditor.Control.Size = size;
                        Consts.EditTypePDFEditor.Control.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Embeds the reflected editor as a child control of pnlEditFrm rather than a separate
        /// window.
        /// </summary>
        public void LoadFile(string filePath)
        {
            try
            {
                if (this.frmEditor != null)
                {
                    Form frmEditor = (Form) this.frmEditor;
                    frmEditor.TopLevel = false;
                    frmEditor.Dock = DockStyle.Fill;
                    this.pnlEditFrm.Controls.Add(frmEditor);
                    // For an existing file the order is open, push the variables, then protect.
                    // For a missing or empty path the editor's current document is closed.
                    if (File.Exists(filePath))
                    {
                        this.ExecuteOpenFile(this.frmEditorType, this.frmEditor, filePath);
                        this.ExecuteUpdateVariable(this.frmEditorType, this.frmEditor);
                        this.ExecuteProtectDoc(this.frmEditorType, this.frmEditor);
                    }
                    else
                    {
                        this.ExecuteClose(this.frmEditorType, this.frmEditor);
                    }
                    frmEditor.Show();
                }
                
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);

                // The message includes the full exception text, not only its message.
                MessageBox.Show("打开编辑文件出错  " + exception, "提示");
            }
        }

        /// <summary>
        /// Needs InitDLL to have loaded the assembly. Builds the library dialog with the item's
        /// ChapterType as its constructor argument.
        /// </summary>
        public void OpenBidLibraryFrm()
        {
            this.frmBidLibraryType = this.assembly.GetType("WELRITEC.BidLibrary.Frmain");
            if (this.frmBidLibraryType != null)
            {
                object[] args = new object[] { this.bidFileItem.ChapterType };
                this.frmBidLibrary = this.assembly.CreateInstance(this.frmBidLibraryType.FullName, true, BindingFlags.Default, null, args, null, null);
                if (this.frmBidLibrary != null)
                {
                    Form frmBidLibrary = (Form) this.frmBidLibrary;
                    // Only on OK is RefFilePath read, copied into the working folder and opened in
                    // the editor. The dialog is disposed whatever the result.
                    if (frmBidLibrary.ShowDialog() == DialogResult.OK)
                    {
                        PropertyInfo property = this.frmBidLibraryType.GetProperty("RefFilePath");
                        string fileFullName = (string) property.GetValue(this.frmBidLibrary, null);
                        string copiedPath = this.CopyFile(fileFullName);
                        this.LoadFile(copiedPath);
                        // The newly referenced file has not been converted yet, so it is marked as
                        // changed.
                        this.bidFileItem.IsCombine = true;
                    }
                    frmBidLibrary.Dispose();
                }
            }
        }

        /// <summary>
        /// Makes sure the viewer exists, closes its previous document and loads FileId.pdf if
        /// present. The PDF view is shown even when that file is missing.
        /// </summary>
        public void RefreshPDFControlContent()
        {
            if (this.bidFileItem != null)
            {
                this.InitPDFControl();
                this.ClosePDFControl();
                string fileName = Consts.BidEditPath + @"\" + this.bidFileItem.FileId + ".pdf";
                if (File.Exists(fileName))
                {
                    Consts.EditTypePDFEditor.LoadFile(fileName);
                    Consts.EditTypePDFEditor.ShowView = 1;
                }
                this.ViewSwitch(1);
            }
        }

        /// <summary>
        /// Flag 1 shows the preview panel and flag 2 the editor panel; the visible one is docked to
        /// fill. Other values change nothing.
        /// </summary>
        public void ViewSwitch(int flag)
        {
            switch (flag)
            {
                case 1:
                    {
                        this.pnlPDF.Visible = true;
                        this.pnlPDF.Dock = DockStyle.Fill;
                        this.pnlEditFrm.Visible = false;
                        return;
                    }
                case 2:
                    {
                        this.pnlPDF.Visible = false;
                        this.pnlEditFrm.Visible = true;
                        this.pnlEditFrm.Dock = DockStyle.Fill;
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Converts the working FileId.docx to FileId.pdf beside it and returns true on success.
        /// Any exception is logged and gives false.
        /// </summary>
        public bool WordToPdf()
        {
            try
            {
                // Without a valid Aspose license no PDF is written and false is returned. The
                // preview caller keeps the item marked as changed in that case.
                if (!AsposeHelper.AuthorizationLicense())
                {
                    return false;
                }
                string saveFileName = Path.Combine(Consts.BidEditPath, this.bidFileItem.FileId + ".pdf");
                string fileName = Path.Combine(Consts.BidEditPath, this.bidFileItem.FileId + ".docx");
                // The item is renamed to the PDF and the index saved before conversion, so the
                // rename stays even if the conversion then throws.
                this.bidFileItem.FileName = (CData)(this.bidFileItem.FileId + ".pdf");
                this.mainCtrl.SaveBidFile();
                string tempPath;
                Document document = AsposeHelper.CreateDocument(fileName, out tempPath);
                // Images in the PDF are stored as JPEG at quality 60.
                PdfSaveOptions saveOptions = new PdfSaveOptions {
                    ImageCompression = PdfImageCompression.Jpeg,
                    JpegQuality = 60
                };
                document.Save(saveFileName, saveOptions);
                return true;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
                return false;
            }
        }

        /// <summary>
        /// The setter reads value.Name, so assigning null throws.
        /// </summary>
        public BidFileIndexItem bidFileItem
        {
            get
            {
                return this._bidFileItem;
            }
            set
            {
                this._bidFileItem = value;
                this.labTitle.Text = (string)this._bidFileItem.Name;
            }
        }

        public delegate void ReLoadItemInfo();

        /// <summary>
        /// Filled by GetDllPath and read by InitDLL.
        /// </summary>
        private string DLLPath = "";
        private Dictionary<string, string> vardict = new Dictionary<string, string>();
        /// <summary>
        /// Editor instance and its type, both set by InitDLL and used by every Execute helper.
        /// </summary>
        private object frmEditor = null;
        private Type frmEditorType = null;
        private object frmBidLibrary = null;
        private Type frmBidLibraryType = null;
        /// <summary>
        /// Loaded executable, also used by OpenBidLibraryFrm to create the library dialog.
        /// </summary>
        private Assembly assembly = null;
        /// <summary>
        /// Each form has its own FrmMainControl, used to import files and save the bid index.
        /// </summary>
        private FrmMainControl mainCtrl = new FrmMainControl();
        private BidFileIndexItem _bidFileItem;
        private IContainer components = null;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRefre;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlEditFrm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPreview;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;
        private System.Windows.Forms.Label label2;
        private Panel panelMain;
    }
}
