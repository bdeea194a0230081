using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.Security;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileDataCheckV2;
using WELRITEC.EncryptAndExport.Controller;
using WELRITEC.EncryptAndExport.Controls;
using WELRITEC.EncryptFiles;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.SetpNaviPlugins;
using Consts = WELRITEC.BidFileBaseData.Consts;

namespace WELRITEC.EncryptAndExport
{
    /// <summary>
    /// 加密导出（制作工具导航的最后一步）：检查投标文件（数据检查），收集要加密的文件，
    /// 用当前CA的加密证书加密，打包成电子投标文件（.etb）并导出到用户选择的位置。
    /// </summary>
    public class FrmFinish : Form, ISetpNaviPluginInterfaceBase
    {
        private readonly FlowLayoutPanel pnlFiles = new FlowLayoutPanel();
        private readonly Panel pnlOper = new Panel();
        private readonly Button btnEncryptAndExport = new Button();
        private readonly Label lblTip = new Label();
        private bool isEncrypted;

        public FrmFinish()
        {
            this.Text = "加密导出";
            this.BackColor = Color.White;
            pnlFiles.Dock = DockStyle.Fill;
            pnlFiles.AutoScroll = true;
            pnlFiles.FlowDirection = FlowDirection.TopDown;
            pnlFiles.WrapContents = false;
            pnlOper.Dock = DockStyle.Bottom;
            pnlOper.Height = 56;
            lblTip.AutoSize = true;
            lblTip.Location = new Point(12, 20);
            lblTip.Text = "投标文件签章完成后，点击“加密并导出”生成电子投标文件";
            btnEncryptAndExport.Name = "btnEncryptAndExport";
            btnEncryptAndExport.Text = "加密并导出";
            btnEncryptAndExport.Size = new Size(120, 32);
            btnEncryptAndExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnEncryptAndExport.Click += btnEncryptAndExport_Click;
            pnlOper.Controls.Add(lblTip);
            pnlOper.Controls.Add(btnEncryptAndExport);
            pnlOper.SizeChanged += (s, e) => btnEncryptAndExport.Location = new Point(Math.Max(0, pnlOper.Width - 140), 12);
            this.Controls.Add(pnlFiles);
            this.Controls.Add(pnlOper);
        }

        #region 步骤插件接口
        public string PluginName
        {
            get { return "EncryptAndExport"; }
        }

        /// <summary>
        /// 本步骤自带导出，不显示主界面的保存、导出、导入
        /// </summary>
        public bool IsHaveMainFunctions { get; set; }

        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        public void RestFactor()
        {
        }

        /// <summary>
        /// 列出各根节点（要生成的投标文件）及其加密状态
        /// </summary>
        public bool InitData(bool isSelectFristIndexItem = true)
        {
            pnlFiles.Controls.Clear();
            if (BidFileIndexHelper.BidFileIndexItemList == null)
            {
                return false;
            }
            foreach (BidFileIndexItem root in BidFileIndexHelper.BidFileIndexItemList)
            {
                CtrlFileInfo fileInfo = new CtrlFileInfo();
                fileInfo.Init(root, isEncrypted);
                pnlFiles.Controls.Add(fileInfo);
            }
            return true;
        }

        public void InitView(bool isView = false)
        {
        }

        public bool LeaveCurrentStep()
        {
            return true;
        }

        public bool SaveData()
        {
            return true;
        }

        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
        }

        public void OpenPdfDoc()
        {
        }

        public void ClosePdfDoc()
        {
        }

        public bool FormCloseBefore()
        {
            return true;
        }

        public void HiddenContextMenu(Point MousePosition)
        {
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitData();
        }

        /// <summary>
        /// 文件已加密（加密完成后刷新文件列表）
        /// </summary>
        public void SetFilesEncrypted()
        {
            isEncrypted = true;
            lblTip.Text = "投标文件已加密导出";
            InitData();
        }

        private void btnEncryptAndExport_Click(object sender, EventArgs e)
        {
            if (!CheckBidFile())
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "电子投标文件 (*.etb)|*.etb";
            sfd.Title = "请您选择电子投标文件的导出位置";
            sfd.FileName = string.IsNullOrEmpty(Consts.TenderName) ? "投标文件" : Consts.TenderName;
            if (sfd.ShowDialog(this.TopLevelControl ?? this) != DialogResult.OK)
            {
                return;
            }
            string message = "";
            bool result = EncryptAndExport(sfd.FileName, ref message);
            FrmMessage.ShowModal(result ? "加密导出成功!" : "加密导出失败！" + message);
        }

        /// <summary>
        /// 数据检查（184，窗口加载时生成检查项）：检查项全部通过并点击“确定”时为true
        /// </summary>
        public bool CheckBidFile()
        {
            using (FrmCheckDataMain frmCheck = new FrmCheckDataMain(GetCheckParam()))
            {
                return frmCheck.ShowDialog(this.TopLevelControl ?? this) == DialogResult.OK;
            }
        }

        private static Dictionary<string, string> GetCheckParam()
        {
            bool isHavePrice = Consts.ParamMakeType.Contains("03");
            return new Dictionary<string, string>
            {
                { "EditPath", Consts.BidEditPath },
                { "BidFileMakeType", Consts.ParamMakeType },
                { "StageType", Consts.StageType },
                { "PackCode", Consts.PackCode },
                { "PackId", Consts.PackId },
                { "IsPack", Consts.IsPack },
                { "IsNeedBidServiceFee", (Consts.IsNeedBidServiceFee == "01").ToString() },
                { "BidServiceFeeStatus", Consts.BidServiceFeeStatus },
                { "IsHavePrice", isHavePrice.ToString() },
                { "IsOnlyPrice", (Consts.ParamMakeType == "03").ToString() },
                { "collectFileMethod", Consts.CollectFileMethod == CollectFileMethodEnum.MultiLevel ? "01" : "00" },
            };
        }

        /// <summary>
        /// 收集、加密（当前CA的加密证书）、打包并导出到exportFile；失败时message说明原因
        /// </summary>
        public bool EncryptAndExport(string exportFile, ref string message)
        {
            string msg = "";
            bool result = LoadHelper.ShowProcess(status =>
            {
                try
                {
                    status.Message = "正在收集文件...";
                    List<BidFileIndexItem> files = FileController.CollectNeedEncryptFile();
                    Dictionary<string, string> dicParam = new Dictionary<string, string>
                    {
                        { "bidEditPath", Consts.BidEditPath },
                        { "tenderNo", Consts.TenderNo },
                        { "packCode", Consts.PackCode ?? "" },
                        { "tenderNoNumber", Consts.TenderNoNumber },
                        { "accessToken", Consts.AccessToken },
                    };
                    if (!EncryptFilesHelper.GetEncryptFilesHelperInstance().EncryptFileListV2(files, dicParam, Consts.ParamMakeType, "", false, status, files.Count, ref msg))
                    {
                        return false;
                    }
                    // 加密后的文件索引（BidFileIndex.xml，与投标信封一起随加密文件打包，解密时据此找到各文件）
                    BidFileIndexHelper.EncryptBidFileIndexFileToTempPath(files);
                    status.Message = "正在打包投标文件...";
                    if (!FileController.ZipEncryFils(files, true, out msg))
                    {
                        return false;
                    }
                    string etbFile = Path.Combine(Consts.BidEditPath, StringCryptography.StringTo32MD5(Consts.PackCode) + ".etb");
                    File.Copy(etbFile, exportFile, true);
                    return true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("加密导出失败", ex);
                    msg = ex.Message;
                    return false;
                }
            });
            message = msg;
            if (result)
            {
                // 加密完成：文档属性记为不需再加密（每次编辑又设为需要），投标页与投标工具据此认可加密文件
                BidFileIndexHelper.SetDocPropEncryptAttr(false);
                SendMessageController.SendMessage(MessageType.encryptFinish);
                SetFilesEncrypted();
            }
            return result;
        }
    }
}
