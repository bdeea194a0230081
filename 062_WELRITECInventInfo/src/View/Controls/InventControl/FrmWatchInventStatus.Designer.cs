using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using Comm.Library.Zip;
using WELRITEC.Attachment;
using WELRITEC.FileViewer;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.InventInfo.Common;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventInfo.Properties;
using WELRITEC.CommonMessage;
using WELRITEC.BaseLibrary;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectService.Model;
using WELRITEC.AttachmentModels;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.InventService.Model;

namespace WELRITEC.InventInfo.View.Controls.InventControl
{
	public class FrmWatchInventStatus : FrmSkin
	{
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 确认书下载地址
        /// </summary>
        string confirmFileDownloadUrl = "";
        InventsInfo inventsInfo = new InventsInfo();
        CtrlInventInfoName currentCtrlInventInfo = null;
        List<InventsInfo> inventsInfos = null;
        /// <summary>
        /// 文件下载
        /// </summary>
        IDownloadFile downloadFile;
        bool isInit = false;

		#region 初始化
		public FrmWatchInventStatus()
		{
			InitializeComponent();
			WELRITEC.InventInfo.Controller.FileController.Instance.TransException -= DownFileException;
			WELRITEC.InventInfo.Controller.FileController.Instance.TransOver -= DownFileOver;
			WELRITEC.InventInfo.Controller.FileController.Instance.TransException += DownFileException;
			WELRITEC.InventInfo.Controller.FileController.Instance.TransOver += DownFileOver;
            InventInfoController.Instance.InitPdf();
            AddPdfControlToForm();
        }

        /// <summary>
        /// 添加Pdf控件到窗体上
        /// </summary>
        private void AddPdfControlToForm()
        {
            if (Consts.PDFShow != null)
            {
                FormController.Instance.ControlInvoke(pnlFile,
                    delegate()
                    {
                        if (!pnlFile.Controls.Contains(Consts.PDFShow))
                        {
                            pnlFile.Controls.Add(Consts.PDFShow);
                            Consts.PDFShow.Dock = System.Windows.Forms.DockStyle.Fill;
                        }
                    });
            }

        }

        public void Init(TenderProjectPacks tenderProjectPacks, InventsInfo inventsInfo)
		{
			Consts.tenderProjectPacks = tenderProjectPacks;
			this.inventsInfo = inventsInfo;
		}

		/// <summary>
		/// 显示界面遮罩层
		/// </summary>
		void ShowLoading()
		{
			FormController.Instance.ControlInvoke(this, delegate()
			{
				pnlFormLoading.Visible = true;
				pnlFormLoading.BringToFront();
				pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
				pnlFormLoading.Refresh();
			});
		}
		/// <summary>
		/// 隐藏界面遮罩层
		/// </summary>
		void HideLoading()
		{
			FormController.Instance.ControlInvoke(this, delegate()
			{
				pnlFormLoading.Visible = false;
			});
		}

		void ShowNoData(MessageInfo messageInfo)
		{
			FormController.Instance.ControlInvoke(this, delegate()
			{
				CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
				pnlFormLoading.Visible = false;
			});
		}

		void InitTenderInfo()
		{
			string name = "查看确认情况";

			lblProjectInfo.Text = name + " - [" + Consts.tenderProjectPacks.TenderNo + "]" + Consts.tenderProjectPacks.TenderName;
			this.Text = name + " - [" + Consts.tenderProjectPacks.TenderNo + "]" + Consts.tenderProjectPacks.TenderName;
		}

		void Form_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
		}
		#endregion




        public override void Refresh()
        {
            InitData();
        }

        private void FrmConfirmInvent_SizeChanged(object sender, EventArgs e)
        {
            pnlFormNoData.Location = new Point((this.Width - pnlFormNoData.Width) / 2, (this.Height - pnlFormNoData.Height) / 2);
            if (Consts.PDFShow != null)
            {
                Consts.PDFShow.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            WELRITEC.InventInfo.Controller.FileController.Instance.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void FrmConfirmInvent_Load(object sender, EventArgs e)
        {
        }

        private void InitData()
        {
            ShowLoading();
            InitTenderInfo();
            if(!InitInventList())
            {
                HideLoading();
            }
            else
            {
                HideLoading();
            }
        }

        /// <summary>
        /// 加载邀请列表
        /// </summary>
        /// <returns></returns>
        private bool InitInventList()
        {
            try
            {
                CtrlNetWarn.Clear(this);
                MessageInfo messageInfo = new MessageInfo();//服务器返回信息
                inventsInfos = InventInfoController.Instance.GetInventStatusList(inventsInfo.Id, ref messageInfo);
                if (inventsInfos != null && inventsInfos.Count > 0)
                {
                    #region 邀请信息
                    #region 获取邀请信息
                    var inventingList = inventsInfos.FindAll(x => x.OperateType == "01");
                    var inventResultly = inventsInfos.FindAll(x => x.OperateType == "00");
                    #endregion
                    #region 邀请Title

                    AddInventItem(inventResultly);
                    AddInventItem(inventingList);
                    if (inventingList.Count > 0)
                    {
                        inventsInfo = inventingList[inventingList.Count - 1];
                        ((CtrlInventInfoName)pnlInventTitle.Controls[pnlInventTitle.Controls.Count - 1]).SetItemSelected(true);
                    }
                    else if (inventResultly.Count > 0)
                    {
                        inventsInfo = inventResultly[inventResultly.Count - 1];
                        ((CtrlInventInfoName)pnlInventTitle.Controls[pnlInventTitle.Controls.Count - 1]).SetItemSelected(true);
                    }
                    else
                    {
                        messageInfo = new MessageInfo();
                        messageInfo.MessageCode = MessageCodeStatus.Error;
                        messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                        ShowNoData(messageInfo);
                        return false;
                    }
                    #endregion

                    ShowInventDetail();
                    FrmConfirmInvent_SizeChanged(this, new EventArgs());
                    #endregion
                }
                else
                {
                    messageInfo.MessageDesc = "没有邀请函信息！" + messageInfo.MessageDesc;
                    ShowNoData(messageInfo);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看邀请情况-初始化邀请列表失败", ex);
            }
            return true;
        }

        private void AddInventItem(List<WELRITEC.InventService.Model.InventsInfo> inventList)
        {
            if (inventList != null && inventList.Count > 0)
            {
                for (int i = inventList.Count - 1; i >= 0; i--)
                {
                    string num = UtilitysController.Instance.ToUpper(i + 1);
                    CtrlInventInfoName ctrlInventInfoName = new CtrlInventInfoName();
                    ctrlInventInfoName.Name = inventList[i].InventionFileUrl;
                    ctrlInventInfoName.InventInfo = inventList[i];
                    ctrlInventInfoName.SelectedItem += new EventHandler(CtrlInventInfoNameOnClick);
                    ctrlInventInfoName.Init(inventList[i], num);
                    ctrlInventInfoName.Dock = DockStyle.Left;
                    pnlInventTitle.Controls.Add(ctrlInventInfoName);
                }
            }
        }

        private void ShowInventDetail()
        {
            if (inventsInfo != null)
            {
                string stageId = "";
                if (inventsInfo.StageId.Contains(","))
                {
                    stageId = inventsInfo.StageId.Split(new char[] { ',' })[0];
                }
                else
                {
                    stageId = inventsInfo.StageId;
                }

                string filePath = Path.Combine(Consts.InventConfirmFilePath, stageId + ".pdf");

                if (File.Exists(filePath))
                {
                    ShowFile(filePath);
                    InitAttachments();
                }
                else
                {
                    if (!Directory.Exists(Consts.InventConfirmFilePath))
                    {
                        Directory.CreateDirectory(Consts.InventConfirmFilePath);
                    }

                    if (string.IsNullOrEmpty(inventsInfo.InventionFileUrl))
                    {
                        ShowMessageBox("没有找到文件下载地址！");
                        LogHelper.WriteLog("查看邀请情况-文件下载地址为空!");
                        HideLoading();
                        InitAttachments();
                        return;
                    }
                    isInit = true;

                    DownloadFile(filePath, inventsInfo.InventionFileUrl);
                }
            }
        }

        /// <summary>
        /// 初始化附件列表
        /// </summary>
        void InitAttachments()
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                try
                {
                    //清空附件列表
                    this.pnlAttachmentList.Visible = false;
                    this.pnlAttachments.Controls.Clear();
                    cmsAttachmentMore.Items.Clear();

                    //循环添加附件列表
                    if (inventsInfo.AttachmentList != null && inventsInfo.AttachmentList.Count > 0)
                    {
                        lblAttachmentTitle.Text = string.Format("附件({0})个:", inventsInfo.AttachmentList.Count);
                        for (int i = 0; i < inventsInfo.AttachmentList.Count; i++)
                        {
                            CtrlAttachmentItem ctrlAttachmentItem = new CtrlAttachmentItem();
                            ctrlAttachmentItem.Name = inventsInfo.AttachmentList[i].Id;
                            ctrlAttachmentItem.Init(inventsInfo.AttachmentList[i]);
                            int allWidth = 0;
                            foreach (Control item in pnlAttachments.Controls)
                            {
                                allWidth += item.Width;
                            }
                            ctrlAttachmentItem.Location = new Point(allWidth, (pnlAttachments.Height - ctrlAttachmentItem.Height) / 2);

                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                            toolStripMenuItem.Image = FileIconUtil.GetIconForFileExtension(inventsInfo.AttachmentList[i].Ext, false, false).ToBitmap();
                            toolStripMenuItem.Text = inventsInfo.AttachmentList[i].Name;
                            toolStripMenuItem.Name = inventsInfo.AttachmentList[i].Id;
                            toolStripMenuItem.Tag = inventsInfo.AttachmentList[i];

                            cmsAttachmentMore.Items.Add(toolStripMenuItem);
                            pnlAttachments.Controls.Add(ctrlAttachmentItem);
                        }
                        this.pnlAttachmentList.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查看邀请情况-初始化附件链表失败", ex);
                }
            });
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="mes"></param>
        void ShowMessageBox(string mes)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                MessageBox.Show(this, mes);
            });
        }

        #region 文件下载
        /// <summary>
        /// 下载文件
        /// </summary>
        internal void DownloadFile(string filePath, string downloadUrl)
        {
            try
            {
                downloadFile = null;
                downloadFile = DownloadFileController.Instance.GetDownloadFileInf(downloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                downloadFile.FileTranOver -= DownFileOver;
                downloadFile.FileTranOver += DownFileOver;
                downloadFile.FileTransferException -= DownFileException;
                downloadFile.FileTransferException += DownFileException;
                downloadFile.DownFile();
            }
            catch
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// 下载文件异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void DownFileException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                ShowMessageBox("下载文件失败" + exception.Message);
                LogHelper.WriteLog("下载文件失败", exception);
                FormController.Instance.ControlInvoke(this, new MethodInvoker(CloseFile));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请函-查看邀请情况，下载主文件失败", ex);
            }
            isInit = false;
            abort = true;
        }

        /// <summary>
        /// 下载文件成功
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        void DownFileOver(object sender, string fileName, string url, ref object responseData)
        {
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog("邀请函-下载确认文件后，文件不存在" + fileName);
                ShowMessageBox("打开文件失败");
                return;
            }
            switch (Path.GetExtension(fileName).ToLower())
            {
                case ".jpg":
                case ".png":
                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        FileViewer.FileViewer.Instance.ShowFrm(this, fileName);
                    });
                    return;
                case ".pdf":
                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        ShowFile(fileName);
                    });
                    break;
                default:
                    if (DialogResult.OK == MessageBox.Show(this, "是否使用系统默认方式打开此文件？", "提示", MessageBoxButtons.OKCancel))
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                    break;
            }
            InitAttachments();
        }

        void ShowAttachmentPdf(string fileName)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                FrmShowPDF frm = new FrmShowPDF(fileName);
                frm.ShowDialog(this);
            });
        }
        #endregion

        #region 显示确认书文件
        /// <summary>
        /// 关闭pdf文件
        /// </summary>
        void CloseFile()
        {
            if (Consts.PDFShow != null)
            {
                Consts.PDFShow.ClosePDFFile();
            }
        }

        /// <summary>
        /// 显示Pdf文件
        /// </summary>
        /// <param name="filePath"></param>
        void ShowFile(string filePath)
        {
            if (Consts.PDFShow != null)
            {
                var result = Consts.PDFShow.LoadPDFFile(filePath);
                if (!result)
                {
                    ShowMessageBox("打开文件失败");
                    LogHelper.WriteLog("查看邀请确认文件失败，文件地址：" + filePath);
                }
            }
        }
        #endregion




        /// <summary>
        /// 点击CtrlInventInfoName回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlInventInfoNameOnClick(object sender, EventArgs e)
        {
            var ctrlInventInfoName = sender as CtrlInventInfoName;

            if (ctrlInventInfoName != null)
            {
                //取消所有选中
                foreach (CtrlInventInfoName item in pnlInventTitle.Controls)
                {
                    item.SetItemSelected(false);
                }
                if (currentCtrlInventInfo != null && ctrlInventInfoName.Name == currentCtrlInventInfo.Name)
                {
                    return;
                }
                ResetForm();

                ctrlInventInfoName.SetItemSelected(true);
                currentCtrlInventInfo = ctrlInventInfoName;
                inventsInfo = ctrlInventInfoName.InventInfo;

                ShowInventDetail();
                FrmConfirmInvent_SizeChanged(this, new EventArgs());
            }
        }

        void ResetForm()
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                pnlAttachments.Controls.Clear();
                CloseFile();
            });
        }

        private void pnlAttachments_ControlAdded(object sender, ControlEventArgs e)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                if (pnlAttachments.PreferredSize.Width > pnlAttachments.Width)
                {
                    pnlAttachmentMore.Visible = true;
                    if (cmsAttachmentMore.Items.Count <= 0)
                    {
                        FormController.Instance.ControlInvoke(this, delegate()
                        {
                            for (int i = 0; i < inventsInfo.AttachmentList.Count; i++)
                            {
                                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                                toolStripMenuItem.Tag = inventsInfo.AttachmentList[i];
                                toolStripMenuItem.Text = inventsInfo.AttachmentList[i].Name;
                                toolStripMenuItem.Name = inventsInfo.AttachmentList[i].Id;
                                cmsAttachmentMore.Items.Add(toolStripMenuItem);
                            }
                        });
                    }
                }
            });
        }

        private void pnlInventTitle_ControlAdded(object sender, ControlEventArgs e)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                if (pnlInventTitle.PreferredSize.Width > pnlInventTitle.Width)
                {
                    pnlMore.Visible = true;
                    if (cmsTitleMore.Items.Count <= 0)
                    {
                        FormController.Instance.ControlInvoke(this, delegate()
                        {
                            for (int i = 0; i < inventsInfos.Count; i++)
                            {
                                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                                toolStripMenuItem.Tag = i;
                                toolStripMenuItem.Text = inventsInfos[i].Title;
                                toolStripMenuItem.Name = inventsInfos[i].InventionFileUrl;
                                cmsTitleMore.Items.Add(toolStripMenuItem);
                            }
                        });
                    }
                }
            });
        }

        private void cmsAttachmentMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem toolStripItem = e.ClickedItem as ToolStripItem;
            if (toolStripItem == null)
            {
                return;
            }
            try
            {
                foreach (CtrlAttachmentItem item in pnlAttachments.Controls)
                {
                    if (item.Name == toolStripItem.Name)
                    {
                        FormController.Instance.ControlInvoke(this, delegate()
                        {
                            pnlAttachments.Controls.SetChildIndex(pnlAttachments.Controls[pnlAttachments.Controls.Count - 1], 0);
                            pnlAttachments.Controls.SetChildIndex(item, 0);
                        });
                        item.ShowFile();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请函-附件cms点击失败", ex);
            }
        }

        private void cmsTitleMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem toolStripItem = e.ClickedItem as ToolStripMenuItem;

            int index = 0;
            if (e.ClickedItem.Tag != null)
            {
                int.TryParse(e.ClickedItem.Tag.ToString(), out index);
            }
            if (toolStripItem != null)
            {
                if (currentCtrlInventInfo != null && toolStripItem.Name == currentCtrlInventInfo.Name)
                {
                    return;
                }
                ResetForm();
                if (currentCtrlInventInfo != null)
                {
                    currentCtrlInventInfo.SetItemSelected(false);
                }
                // The panel lists the invitations in another order than the menu: its title is found by name.
                index = pnlInventTitle.Controls.IndexOfKey(toolStripItem.Name);
                pnlInventTitle.ScrollControlIntoView(pnlInventTitle.Controls[pnlInventTitle.Controls.Count - 1]);
                pnlInventTitle.ScrollControlIntoView(pnlInventTitle.Controls[index]);
                ((CtrlInventInfoName)pnlInventTitle.Controls[index]).SetItemSelected(true);
                currentCtrlInventInfo = (CtrlInventInfoName)pnlInventTitle.Controls[index];
                inventsInfo = ((CtrlInventInfoName)pnlInventTitle.Controls[index]).InventInfo;
                ShowInventDetail();
                FrmConfirmInvent_SizeChanged(this, new EventArgs());
            }
        }

        private void lblTitleMore_Click(object sender, EventArgs e)
        {
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(lblTitleMore, cmsTitleMore);
        }

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(lblAttachmentMore, cmsAttachmentMore);
        }

        private void FrmWatchInventStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The shared FileController outlives this window: its handlers go with it, or a later download (the
            // confirmation template of FrmConfirmInvent) would come here too.
            WELRITEC.InventInfo.Controller.FileController.Instance.TransException -= DownFileException;
            WELRITEC.InventInfo.Controller.FileController.Instance.TransOver -= DownFileOver;
            Consts.PDFShow.ClosePDFFile();
            // The shared preview outlives this window: taken off, it is not disposed with it.
            pnlFile.Controls.Remove(Consts.PDFShow);
            WELRITEC.InventInfo.Controller.FileController.Instance.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void FrmWatchInventStatus_Shown(object sender, EventArgs e)
        {
            InitData();
            FrmConfirmInvent_SizeChanged(null, null);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle borderContent = new TBorderRenderStyle();
            TBorderRenderStyle borderMain = new TBorderRenderStyle();
            TBorderRenderStyle borderShow = new TBorderRenderStyle();
            TBorderRenderStyle borderFile = new TBorderRenderStyle();
            TBorderRenderStyle borderOperate = new TBorderRenderStyle();
            TBorderRenderStyle borderTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderInventTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderMore = new TBorderRenderStyle();
            TBorderRenderStyle borderAttachmentList = new TBorderRenderStyle();
            TBorderRenderStyle borderAttachments = new TBorderRenderStyle();
            TBorderRenderStyle borderAttachmentTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderAttachmentMore = new TBorderRenderStyle();
            TBorderRenderStyle borderTitleTop = new TBorderRenderStyle();
            TBorderRenderStyle borderFormNoData = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWatchInventStatus));
            this.pnlContent = new PanelEx();
            this.pnlMain = new PanelEx();
            this.pnlShow = new PanelEx();
            this.pnlFile = new PanelEx();
            this.pnlOperate = new PanelEx();
            this.pnlTitle = new PanelEx();
            this.pnlInventTitle = new PanelScroll();
            this.pnlMore = new PanelEx();
            this.lblTitleMore = new System.Windows.Forms.Label();
            this.pnlAttachmentList = new PanelEx();
            this.pnlAttachments = new PanelScroll();
            this.pnlAttachmentTitle = new PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentMore = new PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlTitleTop = new PanelEx();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblProjectInfo = new System.Windows.Forms.Label();
            this.pnlFormNoData = new PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlFormLoading = new PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.cmsTitleMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttDownloadFile = new System.Windows.Forms.ToolTip(this.components);
            this.pnlContent.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlOperate.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.pnlAttachmentList.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentMore.SuspendLayout();
            this.pnlTitleTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlFormNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            borderContent.LineColor = System.Drawing.Color.LightGray;
            borderContent.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = borderContent;
            this.pnlContent.Controls.Add(this.pnlMain);
            this.pnlContent.Controls.Add(this.pnlTitleTop);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 30);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(1035, 668);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlMain
            // 
            borderMain.LineWidth = 1F;
            borderMain.ShowBottomLine = false;
            borderMain.ShowLeftLine = false;
            borderMain.ShowRightLine = false;
            borderMain.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderMain;
            this.pnlMain.Controls.Add(this.pnlShow);
            this.pnlMain.Controls.Add(this.pnlOperate);
            this.pnlMain.Controls.Add(this.pnlAttachmentList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 31);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1033, 636);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlShow
            // 
            borderShow.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            borderShow.LineWidth = 1F;
            borderShow.ShowLeftLine = false;
            borderShow.ShowRightLine = false;
            borderShow.ShowTopLine = false;
            this.pnlShow.BorderRenderStyle = borderShow;
            this.pnlShow.Controls.Add(this.pnlFile);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(0, 40);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(1033, 556);
            this.pnlShow.TabIndex = 1;
            // 
            // pnlFile
            // 
            borderFile.LineColor = System.Drawing.Color.Maroon;
            borderFile.LineWidth = 1F;
            borderFile.ShowLeftLine = false;
            borderFile.ShowRightLine = false;
            borderFile.ShowTopLine = false;
            this.pnlFile.BorderRenderStyle = borderFile;
            this.pnlFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFile.Location = new System.Drawing.Point(0, 0);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Size = new System.Drawing.Size(1033, 556);
            this.pnlFile.TabIndex = 1;
            // 
            // pnlOperate
            // 
            this.pnlOperate.BackColor = System.Drawing.Color.White;
            borderOperate.LineWidth = 1F;
            borderOperate.ShowBottomLine = false;
            borderOperate.ShowLeftLine = false;
            borderOperate.ShowRightLine = false;
            borderOperate.ShowTopLine = false;
            this.pnlOperate.BorderRenderStyle = borderOperate;
            this.pnlOperate.Controls.Add(this.pnlTitle);
            this.pnlOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOperate.Location = new System.Drawing.Point(0, 0);
            this.pnlOperate.Name = "pnlOperate";
            this.pnlOperate.Size = new System.Drawing.Size(1033, 40);
            this.pnlOperate.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            borderTitle.LineWidth = 1F;
            borderTitle.ShowBottomLine = false;
            borderTitle.ShowLeftLine = false;
            borderTitle.ShowRightLine = false;
            borderTitle.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = borderTitle;
            this.pnlTitle.Controls.Add(this.pnlInventTitle);
            this.pnlTitle.Controls.Add(this.pnlMore);
            this.pnlTitle.Location = new System.Drawing.Point(35, 10);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(961, 30);
            this.pnlTitle.TabIndex = 0;
            // 
            // pnlInventTitle
            // 
            borderInventTitle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            borderInventTitle.LineWidth = 1F;
            borderInventTitle.ShowBottomLine = false;
            borderInventTitle.ShowLeftLine = false;
            borderInventTitle.ShowRightLine = false;
            borderInventTitle.ShowTopLine = false;
            this.pnlInventTitle.BorderRenderStyle = borderInventTitle;
            this.pnlInventTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlInventTitle.Name = "pnlInventTitle";
            this.pnlInventTitle.Size = new System.Drawing.Size(921, 30);
            this.pnlInventTitle.TabIndex = 0;
            this.pnlInventTitle.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlInventTitle_ControlAdded);
            // 
            // pnlMore
            // 
            borderMore.LineWidth = 1F;
            borderMore.ShowBottomLine = false;
            borderMore.ShowLeftLine = false;
            borderMore.ShowRightLine = false;
            borderMore.ShowTopLine = false;
            this.pnlMore.BorderRenderStyle = borderMore;
            this.pnlMore.Controls.Add(this.lblTitleMore);
            this.pnlMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMore.Location = new System.Drawing.Point(921, 0);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Size = new System.Drawing.Size(40, 30);
            this.pnlMore.TabIndex = 1;
            this.pnlMore.Visible = false;
            // 
            // lblTitleMore
            // 
            this.lblTitleMore.AutoSize = true;
            this.lblTitleMore.Location = new System.Drawing.Point(12, 7);
            this.lblTitleMore.Name = "lblTitleMore";
            this.lblTitleMore.Size = new System.Drawing.Size(17, 17);
            this.lblTitleMore.TabIndex = 1;
            this.lblTitleMore.Text = "...";
            this.lblTitleMore.Click += new System.EventHandler(this.lblTitleMore_Click);
            // 
            // pnlAttachmentList
            // 
            borderAttachmentList.LineWidth = 1F;
            borderAttachmentList.ShowBottomLine = false;
            borderAttachmentList.ShowLeftLine = false;
            borderAttachmentList.ShowRightLine = false;
            borderAttachmentList.ShowTopLine = false;
            this.pnlAttachmentList.BorderRenderStyle = borderAttachmentList;
            this.pnlAttachmentList.Controls.Add(this.pnlAttachments);
            this.pnlAttachmentList.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachmentList.Controls.Add(this.pnlAttachmentMore);
            this.pnlAttachmentList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachmentList.Location = new System.Drawing.Point(0, 596);
            this.pnlAttachmentList.Name = "pnlAttachmentList";
            this.pnlAttachmentList.Size = new System.Drawing.Size(1033, 40);
            this.pnlAttachmentList.TabIndex = 3;
            this.pnlAttachmentList.Visible = false;
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            borderAttachments.LineWidth = 1F;
            borderAttachments.ShowBottomLine = false;
            borderAttachments.ShowLeftLine = false;
            borderAttachments.ShowRightLine = false;
            borderAttachments.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = borderAttachments;
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(109, 0);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(884, 40);
            this.pnlAttachments.TabIndex = 2;
            this.pnlAttachments.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlAttachments_ControlAdded);
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            borderAttachmentTitle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            borderAttachmentTitle.LineWidth = 1F;
            borderAttachmentTitle.ShowBottomLine = false;
            borderAttachmentTitle.ShowLeftLine = false;
            borderAttachmentTitle.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = borderAttachmentTitle;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(109, 40);
            this.pnlAttachmentTitle.TabIndex = 3;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Image = global::WELRITEC.InventInfo.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(11, 10);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(95, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(10个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAttachmentMore
            // 
            borderAttachmentMore.LineWidth = 1F;
            borderAttachmentMore.ShowBottomLine = false;
            borderAttachmentMore.ShowLeftLine = false;
            borderAttachmentMore.ShowRightLine = false;
            borderAttachmentMore.ShowTopLine = false;
            this.pnlAttachmentMore.BorderRenderStyle = borderAttachmentMore;
            this.pnlAttachmentMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentMore.Location = new System.Drawing.Point(993, 0);
            this.pnlAttachmentMore.Name = "pnlAttachmentMore";
            this.pnlAttachmentMore.Size = new System.Drawing.Size(40, 40);
            this.pnlAttachmentMore.TabIndex = 2;
            this.pnlAttachmentMore.Visible = false;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Location = new System.Drawing.Point(12, 7);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 1;
            this.lblAttachmentMore.Text = "...";
            this.lblAttachmentMore.Click += new System.EventHandler(this.lblAttachmentMore_Click);
            // 
            // pnlTitleTop
            // 
            this.pnlTitleTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            borderTitleTop.LineWidth = 1F;
            borderTitleTop.ShowBottomLine = false;
            borderTitleTop.ShowLeftLine = false;
            borderTitleTop.ShowRightLine = false;
            borderTitleTop.ShowTopLine = false;
            this.pnlTitleTop.BorderRenderStyle = borderTitleTop;
            this.pnlTitleTop.Controls.Add(this.pbClose);
            this.pnlTitleTop.Controls.Add(this.lblProjectInfo);
            this.pnlTitleTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleTop.Location = new System.Drawing.Point(1, 1);
            this.pnlTitleTop.Name = "pnlTitleTop";
            this.pnlTitleTop.Size = new System.Drawing.Size(1033, 30);
            this.pnlTitleTop.TabIndex = 0;
            this.pnlTitleTop.Visible = false;
            this.pnlTitleTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Image = global::WELRITEC.InventInfo.Properties.Resources.close;
            this.pbClose.Location = new System.Drawing.Point(1009, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // lblProjectInfo
            // 
            this.lblProjectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProjectInfo.AutoEllipsis = true;
            this.lblProjectInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectInfo.ForeColor = System.Drawing.Color.White;
            this.lblProjectInfo.Location = new System.Drawing.Point(3, 6);
            this.lblProjectInfo.Name = "lblProjectInfo";
            this.lblProjectInfo.Size = new System.Drawing.Size(996, 19);
            this.lblProjectInfo.TabIndex = 0;
            this.lblProjectInfo.Text = "label4";
            this.lblProjectInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // pnlFormNoData
            // 
            borderFormNoData.LineColor = System.Drawing.Color.LightGray;
            borderFormNoData.LineWidth = 1F;
            borderFormNoData.ShowBottomLine = false;
            borderFormNoData.ShowLeftLine = false;
            borderFormNoData.ShowRightLine = false;
            borderFormNoData.ShowTopLine = false;
            this.pnlFormNoData.BorderRenderStyle = borderFormNoData;
            this.pnlFormNoData.Controls.Add(this.pictureBox1);
            this.pnlFormNoData.Controls.Add(this.label4);
            this.pnlFormNoData.Location = new System.Drawing.Point(368, 233);
            this.pnlFormNoData.Name = "pnlFormNoData";
            this.pnlFormNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlFormNoData.TabIndex = 104;
            this.pnlFormNoData.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.InventInfo.Properties.Resources.nodata;
            this.pictureBox1.Location = new System.Drawing.Point(66, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 68);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(72, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "没有数据!";
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(366, 267);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 105;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadingData.Image = global::WELRITEC.InventInfo.Properties.Resources.loading;
            this.pbLoadingData.Location = new System.Drawing.Point(11, 9);
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(32, 32);
            this.pbLoadingData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoadingData.TabIndex = 24;
            this.pbLoadingData.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // cmsTitleMore
            // 
            this.cmsTitleMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsTitleMore.Name = "cmsTitleMore";
            this.cmsTitleMore.Size = new System.Drawing.Size(61, 4);
            this.cmsTitleMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsTitleMore_ItemClicked);
            // 
            // cmsAttachmentMore
            // 
            this.cmsAttachmentMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentMore.Name = "cmsAttachmentMore";
            this.cmsAttachmentMore.Size = new System.Drawing.Size(61, 4);
            this.cmsAttachmentMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAttachmentMore_ItemClicked);
            // 
            // FrmWatchInventStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1037, 700);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlFormNoData);
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmWatchInventStatus";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmConfirmInvent";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWatchInventStatus_FormClosing);
            this.Load += new System.EventHandler(this.FrmConfirmInvent_Load);
            this.Shown += new System.EventHandler(this.FrmWatchInventStatus_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmConfirmInvent_SizeChanged);
            this.pnlContent.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlOperate.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlMore.ResumeLayout(false);
            this.pnlMore.PerformLayout();
            this.pnlAttachmentList.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentMore.ResumeLayout(false);
            this.pnlAttachmentMore.PerformLayout();
            this.pnlTitleTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlFormNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx pnlContent;
        private PanelEx pnlMain;
        private PanelEx pnlShow;
        private PanelEx pnlOperate;
        private PanelEx pnlTitleTop;
        private PanelEx pnlFile;
        private System.Windows.Forms.Label lblProjectInfo;
        private System.Windows.Forms.PictureBox pbClose;
        private PanelEx pnlFormNoData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pbLoadingData;
        private System.Windows.Forms.Label lblLoadingText;
        private PanelScroll pnlInventTitle;
        private PanelScroll pnlAttachments;
        private PanelEx pnlTitle;
        private PanelEx pnlMore;
        private System.Windows.Forms.Label lblTitleMore;
        private PanelEx pnlAttachmentList;
        private PanelEx pnlAttachmentMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.ContextMenuStrip cmsTitleMore;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentMore;
        private PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private System.Windows.Forms.ToolTip ttDownloadFile;
    }
}
