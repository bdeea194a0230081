using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Pdf;
using Aspose.Pdf.Facades;

namespace Comm.Library.AsposeHelper.View
{
    /// <summary>
    /// 导入PDF前检查文件能否使用：能否打开（无密码）、是否只读、是否已有电子签章、是否有空白页。
    /// 没有问题时不显示；有问题时列出，打不开的文件只能取消，其他问题可选择继续导入
    /// </summary>
    public class FrmCheckFileCanUse : Form
    {
        /// <summary>
        /// 检查结果（有多个问题时为最先发现的一个）
        /// </summary>
        public FileCheckErrorType fileCheckErrorType = FileCheckErrorType.OK;

        private readonly string filePath;
        private readonly bool isCheckReadOnly;
        private readonly bool isCheckBlankPage;
        private readonly bool isCheckSignatures;
        private readonly Label lblMessage = new Label();
        private readonly Button btnContinue = new Button();

        public FrmCheckFileCanUse(string filePath, bool isCheckReadOnly, bool isCheckBlankPage, bool isCheckSignatures)
        {
            this.filePath = filePath;
            this.isCheckReadOnly = isCheckReadOnly;
            this.isCheckBlankPage = isCheckBlankPage;
            this.isCheckSignatures = isCheckSignatures;
            Text = "文件检查";
            Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ClientSize = new Size(420, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            lblMessage.Location = new System.Drawing.Point(20, 20);
            lblMessage.Size = new Size(380, 100);
            btnContinue.Text = "继续导入";
            btnContinue.DialogResult = DialogResult.OK;
            btnContinue.Location = new System.Drawing.Point(200, 135);
            btnContinue.Size = new Size(90, 30);
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(310, 135), Size = new Size(90, 30) };
            Controls.Add(lblMessage);
            Controls.Add(btnContinue);
            Controls.Add(btnCancel);
            AcceptButton = btnContinue;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 检查文件；没有问题返回OK，有问题时显示提示，由用户选择继续（OK）或取消（Cancel）
        /// </summary>
        public DialogResult ShowBlankPageCheckDialog(IWin32Window parent)
        {
            string message = Check();
            if (fileCheckErrorType == FileCheckErrorType.OK)
            {
                return DialogResult.OK;
            }
            lblMessage.Text = message;
            btnContinue.Visible = fileCheckErrorType != FileCheckErrorType.FileLoadError && fileCheckErrorType != FileCheckErrorType.PasswrodError;
            return parent == null ? ShowDialog() : ShowDialog(parent);
        }

        private string Check()
        {
            fileCheckErrorType = FileCheckErrorType.OK;
            if (isCheckReadOnly && new FileInfo(filePath).IsReadOnly)
            {
                fileCheckErrorType = FileCheckErrorType.ReadOnlyError;
                return "文件为只读文件，请取消只读属性后再导入。";
            }
            Document doc;
            try
            {
                doc = new Document(filePath);
            }
            catch (InvalidPasswordException)
            {
                fileCheckErrorType = FileCheckErrorType.PasswrodError;
                return "文件已设置密码，请去掉密码后再导入。";
            }
            catch (Exception)
            {
                fileCheckErrorType = FileCheckErrorType.FileLoadError;
                return "文件无法打开，请确认是正确的PDF文件。";
            }
            string message = "";
            if (isCheckSignatures && new PdfFileSignature(doc).GetSignNames().Count > 0)
            {
                fileCheckErrorType = FileCheckErrorType.SignaturesError;
                message += "文件中含有电子签章，导入后签章将失效。" + Environment.NewLine;
            }
            string blankPages;
            if (isCheckBlankPage && AsposePdfHelper.IsHaveBlankPage(doc, out blankPages, null))
            {
                if (fileCheckErrorType == FileCheckErrorType.OK)
                {
                    fileCheckErrorType = FileCheckErrorType.BlankPageError;
                }
                message += string.Format("文件第{0}页为空白页。", blankPages) + Environment.NewLine;
            }
            return message + "是否继续导入？";
        }
    }
}
