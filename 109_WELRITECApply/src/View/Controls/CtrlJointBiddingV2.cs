/*
 * A WinForms user control for entering the members of a joint bid and attaching joint-bid files.
 * Member rows are CtrlJointInput children of flpJointInput, and attachment tiles are
 * CtrlAddAttachment children of flpJointAttachmentList, with each add panel kept as the last
 * child. Adding a file checks count, extension, size and duplicate name, then copies the file
 * under a new GUID name, records it in _jointAttachmentList and raises JointAttachment with the
 * whole list. InitForm resets the list and the byte total, and InitJointAttachment fills both
 * panels from a saved ApplyModel.
 */
using WELRITEC.ApplyModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using System.Linq;
using WELRITEC.FormBase.Controller;
using WELRITEC.Internationalized;
using WELRITEC.Apply.Common;
using WELRITEC.Apply.Controller;
using WELRITEC.Attachment;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Newtonsoft.Json;
using Comm.Controls.VCL;
using WELRITEC.FormBase;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using ObjectListViewEx;
using WELRITEC.InventInfo.View.Controls.InventControl;

namespace WELRITEC.Apply.View.Controls
{
    public class CtrlJointBiddingV2 : UserControl
    {
        private static readonly object _obj = new object();
        /// <summary>
        /// Created on the first get of Instance and returned on every later get.
        /// </summary>
        private static CtrlJointBiddingV2 instance = null;
        public static CtrlJointBiddingV2 Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlJointBiddingV2();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 被选择的联合体人员列表事件委托类型
        /// </summary>
        /// <param name="selectedJointUserList"></param>
        public delegate void SelectedJointUserListEventHandler(List<JointUserListModel> selectedJointUserList);

        /// <summary>
        /// 被选择的联合体人员列表事件
        /// </summary>
        public event SelectedJointUserListEventHandler SelectedJointUser;
        /// <summary>
        /// Receives the full attachment list each time a file is added or marked deleted.
        /// </summary>
        public delegate void JointAttachmentListEventHandler(List<AttachmentFile> jointAttachmentList);

        /// <summary>
        /// 联合体附件列表事件
        /// </summary>
        public event JointAttachmentListEventHandler JointAttachment;
        /// <summary>
        /// Running byte total of the added files, compared in megabytes against the configured size
        /// limit.
        /// </summary>
        private decimal totalSize = 0;

        /// <summary>
        /// 被选择的报名人员
        /// </summary>
        private List<JointUserListModel> selectedJointUserList = new List<JointUserListModel>();
        MessageInfo messageInfo = new MessageInfo();
        System.Threading.AutoResetEvent AutoResetEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// 联合体附件列表
        /// </summary>
        private List<AttachmentFile> _jointAttachmentList = null;
        
        #region Utility Method

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlJointBiddingV2()
        {
            InitializeComponent();
            // Starts empty so Find, Contains and Add in the click handlers never meet a null list.
            _jointAttachmentList = new List<AttachmentFile>();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitForm()
        {
            // Replaces the list instead of clearing it, so a list already handed out through
            // JointAttachment keeps its contents.
            this.selectedJointUserList = new List<JointUserListModel>();
            _jointAttachmentList = new List<AttachmentFile>();
            totalSize = 0;
            // Leaves pnlAddJointAttachment as the only child, so the count check in
            // lblAddJointAttachment_Click starts from zero files.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                flpJointAttachmentList.Controls.Clear();
                this.flpJointAttachmentList.Controls.Add(pnlAddJointAttachment);
            }));
            
        }
        /// <summary>
        /// 初始联合体附件
        /// </summary>
        /// <param name="applyModel"></param>
        public void InitJointAttachment(ApplyModel applyModel)
        {
            // With no model, both panels are left untouched.
            if (applyModel == null)
            {
                return;
            }
            if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
            {
                // Clearing also drops panelEx2, the add-member panel, so after saved suppliers are
                // loaded no add-member button is shown. Each supplier gets its own CtrlJointInput
                // initialised with mode "01".
                flpJointInput.Controls.Clear();
                flpJointInput.Controls.Remove(panelEx2);
                foreach (var item in applyModel.JointBiddingSuppliers)
                {
                    CtrlJointInput ctrlJointInput = new CtrlJointInput();
                    ctrlJointInput.InitJoint(item, "01");
                    flpJointInput.Controls.Add(ctrlJointInput);
                }
            }
            // This also removes pnlAddJointAttachment. The saved files below become tiles with
            // status "00" but are not put into _jointAttachmentList or totalSize, and no delete
            // handlers are attached to them.
            flpJointAttachmentList.Controls.Clear();
            if (applyModel.JointBiddingAttachmentList != null && applyModel.JointBiddingAttachmentList.Count > 0)
            {
                foreach (var attachmentFile in applyModel.JointBiddingAttachmentList)
                {
                    CtrlAddAttachment _ctrlAttachment = new CtrlAddAttachment();
                    _ctrlAttachment.AttachmentStatus = Attachment.Controller.AttachmentStatuss.AttachmentStatus.Normal;
                    attachmentFile.Status = "00";
                    _ctrlAttachment.Init(attachmentFile, "00", "00");
                    flpJointAttachmentList.Controls.Add(_ctrlAttachment);
                    // Moves the scroll position to the end so the newest tile is visible.
                    flpJointAttachmentList.VerticalScroll.Maximum = 0;
                    flpJointAttachmentList.AutoScrollPosition = new Point(flpJointAttachmentList.HorizontalScroll.Maximum, flpJointAttachmentList.VerticalScroll.Maximum);
                }
            }
        }

        #endregion

        #region Event Process

        private void lblAddJointAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                // A limit of 0 or less means no limit. One child is the add panel, so with a limit
                // of 5 and five tiles, Count is 6, 6 - 1 = 5 >= 5, and the add is refused.
                int count = ApplyController.Instance.GetAttachmentFileCount();
                if (count > 0 && (this.flpJointAttachmentList.Controls.Count - 1) >= count)
                {
                    string hits = "最多只可以上传";
                    // GetValueByKey overwrites the Chinese default text passed by ref with the
                    // localized text for the key.
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", ref hits);
                    string msg = "个附件！";
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", ref msg);
                    MessageBox.Show(hits + count.ToString() +msg);
                    return;
                }
                OpenFileDialog fold = new OpenFileDialog();
                String fileFormat = ApplyController.Instance.GetAttachmentType();
                fold.Filter = fileFormat;
                if (fold.ShowDialog() == DialogResult.OK)
                {
                    string filePath = fold.FileName;
                    FileInfo fileInfo = new FileInfo(filePath);
                    if (!string.IsNullOrEmpty(fileFormat))
                    {
                        // This is a substring test on the filter text. With a filter containing
                        // "*.pdf", a file ending ".PDF" is lowered to ".pdf" and accepted. A
                        // filter containing "*.*" accepts every extension.
                        if (!fileFormat.Contains("*.*") && !fileFormat.Contains(fileInfo.Extension.ToLower()))
                        {
                            string msg = "附件格式不正确！";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref msg);
                            MessageBox.Show(msg);
                            return;
                        }
                    }
                    string ext = fileInfo.Extension.ToLower();
                    // Checked after the filter test, so an extensionless file only reaches here
                    // when the filter is empty or contains "*.*".
                    if (string.IsNullOrEmpty(ext))
                    {
                        string msg = "不支持添加没有格式的文件！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref msg);
                        MessageBox.Show(msg);
                        return;
                    }
                    // The limit is in megabytes and covers all added files together. With a limit
                    // of 10, 8 MB already added and a 3 MB file, s / 1024 / 1024 is 11, which is
                    // greater than 10, so the file is rejected.
                    decimal size = ApplyController.Instance.GetAttachmentFileSize();
                   
                    if (size > 0)
                    {
                        decimal s = fileInfo.Length;
                        s += totalSize;
                        if (size < s / 1024 / 1024)
                        {
                            string msg = "报名附件大小不能超过";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref msg);
                            MessageBox.Show(msg + size + "M");
                            return;
                        }
                    }
                    string fileName = fileInfo.Name;
                    // Duplicates are detected by the original file name only, not by path or
                    // content.
                    if (_jointAttachmentList.Find(x => x.Name == fileName) == null)
                    {
                        // The copy is stored under a GUID name with the source extension, so two
                        // files with the same name from different folders cannot overwrite each
                        // other. An existing target is overwritten.
                        string newFileName = Guid.NewGuid().ToString("N");
                        string pathAndFileName = System.IO.Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), newFileName + System.IO.Path.GetExtension(filePath));
                        System.IO.File.Copy(filePath, pathAndFileName, true);
                        CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment();
                        // Status "01" marks a newly added file. Tiles loaded from a saved model
                        // use "00", and deleted files use "02".
                        AttachmentFile att = new AttachmentFile() { Id = newFileName, Status = "01", FileSize = fileInfo.Length.ToString(), FullFileName = pathAndFileName, Name = fileName, Ext = System.IO.Path.GetExtension(pathAndFileName) };
                        ctrlAddAttachment.Init(att, "00", "00");
                        // Delegates run in the order they were added, so the status is set to "02"
                        // and the event is raised before the second handler removes the record.
                        ctrlAddAttachment.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(this.ctrlAddJointAttachment_DeldeleFileEventNormal);
                        ctrlAddAttachment.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(ctrlAddJointAttachment_DelFileEventNormal);
                        // Removing and re-adding the add panel keeps it after the new tile in the
                        // flow.
                        this.flpJointAttachmentList.Controls.Remove(pnlAddJointAttachment);
                        this.flpJointAttachmentList.Controls.Add(ctrlAddAttachment);
                        this.flpJointAttachmentList.Controls.Add(pnlAddJointAttachment);
                        flpJointAttachmentList.VerticalScroll.Maximum = 0;
                        flpJointAttachmentList.AutoScrollPosition = new Point(flpJointAttachmentList.HorizontalScroll.Maximum, flpJointAttachmentList.VerticalScroll.Maximum);
                        _jointAttachmentList.Add(att);
                        // totalSize grows only when a limit is configured.
                        if (size > 0)
                        {
                            totalSize += fileInfo.Length;
                        }
                        // JointAttachment is invoked without a null check, so a handler must be
                        // attached before any file is added. Otherwise the catch below reports the
                        // failure.
                        JointAttachment(this._jointAttachmentList);
                    }
                    else
                    {
                        string msg = "该附件已添加！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref msg);
                        MessageBox.Show(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the file copy, the dialog or the event handlers all end here: the
                // error is logged, and its message is shown to the user.
                LogHelper.WriteLog("报名-上传联合体附件失败", ex);
                MessageBox.Show("上传联合体附件失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Gives the size back to totalSize and sets the status to "02". Subscribers then get the
        /// list with the record still in it but marked as deleted.
        /// </summary>
        private void ctrlAddJointAttachment_DeldeleFileEventNormal(AttachmentFile _att)
        {
            if (_jointAttachmentList.Contains(_att))
            {
                long length;
                if (long.TryParse(_att.FileSize, out length))
                {
                    totalSize -= length;
                }
                var model=_jointAttachmentList.Find(c=>c.Id == _att.Id);
                model.Status="02";
                JointAttachment(this._jointAttachmentList);
            }
        }
        /// <summary>
        /// Runs after the handler above and removes the record from the list. Subscribers are not
        /// notified of this removal.
        /// </summary>
        private void ctrlAddJointAttachment_DelFileEventNormal(AttachmentFile _att)
        {
            if (_jointAttachmentList.Contains(_att))
            {
                _jointAttachmentList.Remove(_att);
            }
        }

        /// <summary>
        /// Adds an empty member row and moves panelEx2 back to the end, so the add button stays
        /// last.
        /// </summary>
        private void LblAddJoint_Click(object sender, EventArgs e)
        {
            this.flpJointInput.Controls.Remove(panelEx2);
            CtrlJointInput ctrlJointInput = new CtrlJointInput();
            flpJointInput.Controls.Add(ctrlJointInput);
            flpJointInput.Controls.Add(panelEx2);
        }

        private void DeleteCtrlJointInputItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the member list from the CtrlJointInput children in display order. The type
        /// check skips panelEx2. The same list instance is returned each time, so the next call
        /// clears what an earlier caller holds.
        /// </summary>
        public List<JointUserListModel> GetJointUserListModelList()
        {
            selectedJointUserList.Clear();
            foreach (var item in this.flpJointInput.Controls)
            {
                if (item is CtrlJointInput)
                {
                    this.selectedJointUserList.Add((item as CtrlJointInput).GetJointUserListModel());
                }
            }
            return this.selectedJointUserList;
        }
        #endregion

        #region Component Designer generated code

        private PanelEx pnlJointBiddingData;
        private OLVColumn ocnRealName;
        private OLVColumn ocnMobilePhone;
        private Label label3;
        private LabelRound labelRound1;
        private FlowLayoutPanel flpJointAttachmentList;
        private PanelEx pnlAddJointAttachment;
        private LabelRound lblAddJointAttachment;
        private OLVColumn ocnJointRealName;
        private OLVColumn ocnJonitMobilePhone;
        private DescribedTaskRendererEx descTaskRender;
        private PanelEx panelEx3;
        private FlowLayoutPanel flpJointInput;
        private PanelEx panelEx2;
        private LabelRound lblAddJoint;

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when it was created, then disposes the control
        /// itself.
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
        /// Builds the layout: pnlJointBiddingData fills the control. It holds flpJointInput for
        /// member rows and the bottom-docked panelEx3, which contains the attachment flow. The OLV
        /// columns and descTaskRender are configured here but are not added to any list view in
        /// this control.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlJointBiddingV2));
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            this.pnlJointBiddingData = new PanelEx();
            this.flpJointInput = new FlowLayoutPanel();
            this.panelEx2 = new PanelEx();
            this.lblAddJoint = new LabelRound();
            this.panelEx3 = new PanelEx();
            this.labelRound1 = new LabelRound();
            this.flpJointAttachmentList = new FlowLayoutPanel();
            this.pnlAddJointAttachment = new PanelEx();
            this.lblAddJointAttachment = new LabelRound();
            this.label3 = new Label();
            this.descTaskRender = new DescribedTaskRendererEx();
            this.ocnJointRealName = new OLVColumn();
            this.ocnJonitMobilePhone = new OLVColumn();
            this.ocnRealName = new OLVColumn();
            this.ocnMobilePhone = new OLVColumn();
            this.pnlJointBiddingData.SuspendLayout();
            this.flpJointInput.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.flpJointAttachmentList.SuspendLayout();
            this.pnlAddJointAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlJointBiddingData
            // 
            tBorderRenderStyle1.LineColor = Color.FromArgb(240, 240, 240);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlJointBiddingData.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlJointBiddingData.Controls.Add(this.flpJointInput);
            this.pnlJointBiddingData.Controls.Add(this.panelEx3);
            this.pnlJointBiddingData.Controls.Add(this.label3);
            this.pnlJointBiddingData.Dock = DockStyle.Fill;
            this.pnlJointBiddingData.Location = new Point(0, 0);
            this.pnlJointBiddingData.Name = "pnlJointBiddingData";
            this.pnlJointBiddingData.Padding = new Padding(1);
            this.pnlJointBiddingData.Size = new Size(770, 214);
            this.pnlJointBiddingData.TabIndex = 115;
            // 
            // flpJointInput
            // 
            this.flpJointInput.AutoScroll = true;
            this.flpJointInput.Controls.Add(this.panelEx2);
            this.flpJointInput.Dock = DockStyle.Fill;
            this.flpJointInput.Location = new Point(1, 1);
            this.flpJointInput.Name = "flpJointInput";
            this.flpJointInput.Padding = new Padding(12, 0, 0, 0);
            this.flpJointInput.Size = new Size(768, 158);
            this.flpJointInput.TabIndex = 132;
            this.flpJointInput.WrapContents = false;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.lblAddJoint);
            this.panelEx2.Location = new Point(15, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(114, 116);
            this.panelEx2.TabIndex = 34;
            // 
            // lblAddJoint
            // 
            this.lblAddJoint.BackColor = Color.White;
            this.lblAddJoint.BorderColor = Color.White;
            this.lblAddJoint.Cursor = Cursors.Hand;
            this.lblAddJoint.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAddJoint.ForeColor = Color.FromArgb(14, 54, 106);
            this.lblAddJoint.Image = ((Image)(resources.GetObject("lblAddJoint.Image")));
            this.lblAddJoint.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAddJoint.Location = new Point(3, 62);
            this.lblAddJoint.Name = "lblAddJoint";
            this.lblAddJoint.Radius = 3;
            this.lblAddJoint.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblAddJoint.Size = new Size(103, 32);
            this.lblAddJoint.TabIndex = 12;
            this.lblAddJoint.Text = "    添加联合体";
            this.lblAddJoint.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAddJoint.Click += new EventHandler(this.LblAddJoint_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = Color.FromArgb(240, 240, 240);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.flpJointAttachmentList);
            this.panelEx3.Controls.Add(this.labelRound1);
            this.panelEx3.Dock = DockStyle.Bottom;
            this.panelEx3.Location = new Point(1, 159);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new Padding(1);
            this.panelEx3.Size = new Size(768, 54);
            this.panelEx3.TabIndex = 131;
            // 
            // labelRound1
            // 
            this.labelRound1.BorderColor = Color.White;
            this.labelRound1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound1.Location = new Point(9, 18);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound1.Size = new Size(112, 17);
            this.labelRound1.TabIndex = 120;
            this.labelRound1.Text = "联合体申报附件：";
            this.labelRound1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // flpJointAttachmentList
            // 
            this.flpJointAttachmentList.AutoScroll = true;
            this.flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
            this.flpJointAttachmentList.Dock = DockStyle.Right;
            this.flpJointAttachmentList.Location = new Point(126, 1);
            this.flpJointAttachmentList.Margin = new Padding(0);
            this.flpJointAttachmentList.Name = "flpJointAttachmentList";
            this.flpJointAttachmentList.Size = new Size(641, 52);
            this.flpJointAttachmentList.TabIndex = 0;
            // 
            // pnlAddJointAttachment
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAddJointAttachment.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAddJointAttachment.Controls.Add(this.lblAddJointAttachment);
            this.pnlAddJointAttachment.Location = new Point(3, 3);
            this.pnlAddJointAttachment.Name = "pnlAddJointAttachment";
            this.pnlAddJointAttachment.Size = new Size(104, 46);
            this.pnlAddJointAttachment.TabIndex = 33;
            // 
            // lblAddJointAttachment
            // 
            this.lblAddJointAttachment.BackColor = Color.White;
            this.lblAddJointAttachment.BorderColor = Color.White;
            this.lblAddJointAttachment.Cursor = Cursors.Hand;
            this.lblAddJointAttachment.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAddJointAttachment.ForeColor = Color.FromArgb(14, 54, 106);
            this.lblAddJointAttachment.Image = ((Image)(resources.GetObject("lblAddJointAttachment.Image")));
            this.lblAddJointAttachment.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAddJointAttachment.Location = new Point(1, 6);
            this.lblAddJointAttachment.Name = "lblAddJointAttachment";
            this.lblAddJointAttachment.Radius = 3;
            this.lblAddJointAttachment.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblAddJointAttachment.Size = new Size(94, 32);
            this.lblAddJointAttachment.TabIndex = 12;
            this.lblAddJointAttachment.Text = "    添加附件";
            this.lblAddJointAttachment.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAddJointAttachment.Click += new EventHandler(this.lblAddJointAttachment_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(0, 438);
            this.label3.Name = "label3";
            this.label3.Size = new Size(13, 17);
            this.label3.TabIndex = 122;
            this.label3.Text = "*";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CellPadding = new Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "DepartName";
            this.descTaskRender.DescriptionColor = Color.FromArgb(96, 98, 102);
            this.descTaskRender.DescriptionFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new Size(6, 16);
            this.descTaskRender.TitleColor = Color.FromArgb(51, 51, 51);
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // ocnJointRealName
            // 
            this.ocnJointRealName.AspectName = "RealName";
            this.ocnJointRealName.DisplayIndex = 1;
            this.ocnJointRealName.ForeColor = Color.Empty;
            this.ocnJointRealName.IsVisible = false;
            this.ocnJointRealName.Text = "经办人";
            this.ocnJointRealName.TextAlign = HorizontalAlignment.Center;
            this.ocnJointRealName.Width = 80;
            // 
            // ocnJonitMobilePhone
            // 
            this.ocnJonitMobilePhone.AspectName = "MobilePhone";
            this.ocnJonitMobilePhone.DisplayIndex = 2;
            this.ocnJonitMobilePhone.ForeColor = Color.Empty;
            this.ocnJonitMobilePhone.IsVisible = false;
            this.ocnJonitMobilePhone.Text = "联系方式";
            this.ocnJonitMobilePhone.TextAlign = HorizontalAlignment.Center;
            this.ocnJonitMobilePhone.Width = 120;
            // 
            // ocnRealName
            // 
            this.ocnRealName.AspectName = "RealName";
            this.ocnRealName.DisplayIndex = 2;
            this.ocnRealName.ForeColor = Color.Empty;
            this.ocnRealName.IsVisible = false;
            this.ocnRealName.Text = "经办人";
            this.ocnRealName.TextAlign = HorizontalAlignment.Center;
            this.ocnRealName.Width = 80;
            // 
            // ocnMobilePhone
            // 
            this.ocnMobilePhone.AspectName = "MobilePhone";
            this.ocnMobilePhone.DisplayIndex = 3;
            this.ocnMobilePhone.ForeColor = Color.Empty;
            this.ocnMobilePhone.IsVisible = false;
            this.ocnMobilePhone.Text = "联系方式";
            this.ocnMobilePhone.TextAlign = HorizontalAlignment.Center;
            this.ocnMobilePhone.Width = 120;
            // 
            // CtrlJointBiddingV2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlJointBiddingData);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlJointBiddingV2";
            this.Size = new Size(770, 214);
            this.pnlJointBiddingData.ResumeLayout(false);
            this.pnlJointBiddingData.PerformLayout();
            this.flpJointInput.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.flpJointAttachmentList.ResumeLayout(false);
            this.pnlAddJointAttachment.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
