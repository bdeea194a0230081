using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.MasterForm
{
    /// <summary>
    /// 项目登记第六步：项目的附件。“添加附件”选本地文件上传到附件服务（upLoadFile，业务 id 为项目 id，
    /// 文件类型 FileType），列表为平台上项目的附件（getFileDetail）
    /// </summary>
    public class CtrlUploadAttachments : UserControl
    {
        public const string FileType = "tenderProjectAttachment";

        private readonly Button btnAdd = new Button { Name = "btnAdd", Text = "添加附件", Location = new Point(40, 20), AutoSize = true };
        private readonly FlowLayoutPanel pnlFiles = new FlowLayoutPanel { Name = "pnlFiles", Location = new Point(40, 60), Size = new Size(600, 300), FlowDirection = FlowDirection.TopDown };

        public CtrlUploadAttachments()
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Controls.Add(btnAdd);
            Controls.Add(pnlFiles);
            btnAdd.Click += (sender, e) =>
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "选择附件" })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                        Upload(dialog.FileName);
                }
            };
            Load += (sender, e) => RefreshData();
        }

        /// <summary>
        /// 上传一个附件，再列出项目的附件
        /// </summary>
        public void Upload(string fileName)
        {
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            Dictionary<string, string> parameters = new Dictionary<string, string> { { "fileType", FileType }, { "bizId", Constants.tenderId } };
            if (string.IsNullOrEmpty(WebHelper.UploadFile(url, fileName, parameters, Constants.MembershipApp.LoginAccount.AccessToken)))
            {
                FrmMessage.Show("上传附件失败");
                return;
            }
            RefreshData();
        }

        /// <summary>
        /// 列出项目在平台上的附件
        /// </summary>
        public void RefreshData()
        {
            string lInfo = string.Empty;
            List<Attachments> files = FrmMainControl.Manager.GetFileDetail(Constants.tenderId, FileType, ref lInfo);
            pnlFiles.Controls.Clear();
            if (files == null)
                return;
            foreach (Attachments file in files)
                pnlFiles.Controls.Add(new CtrlAttachmentUp(file.FileName) { FileId = file.FileId, IsShowRemoveButton = false });
        }
    }
}
