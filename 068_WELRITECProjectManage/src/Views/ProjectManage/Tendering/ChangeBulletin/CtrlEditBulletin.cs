/*
 * Builds a change bulletin or clarification notice as a PDF, shows it in a shared PDF viewer, lets
 * the user attach and upload files, add a seal, and submit. RefreshData starts the async loader,
 * whose handler fills bookmark values from the tender project, writes them into a copied Word
 * template, exports that to PDF and loads it on the UI thread. The viewer lives in the static
 * Constants.PdfContainerBulletin, so this control, AddSignature and Submit all act on the same
 * instance. The PDF path in _destPdfPath is set by that loader, so AddSignature and Submit need
 * the loader to have finished first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using PDF.Helper;
using PDF.Interface;
using AsposeWordEx = WELRITEC.ProjectManage.Common.AsposeWordEx;
using Comm.Library;
using Comm.Controls;
using System.Linq;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    public partial class CtrlEditBulletin : UserControl
    {
        /// <summary>
        /// Passed to PdfHelper.GetValidKeyPdfType on each AddSignature call under auto-detection
        /// and replaced by its result, so it holds the last detected seal type.
        /// </summary>
        private string CurrKeyPDFSignType;
        /// <summary>
        /// 投标文件签章类型
        /// </summary>
        private string Bidding_FileSignType = "";
        /// <summary>
        /// Path of the generated bulletin PDF. Set by the loader handler, then read by
        /// LoadPDFBiddingFile and by Submit, which uploads and later deletes it.
        /// </summary>
        private string _destPdfPath;

        /// <summary>
        /// Raised with null sender and args only after a successful submit, and only when a handler
        /// is attached.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;

        /// <summary>
        /// Recreated on each load by GetBulletinBasicInfo and read by InitializeBookmarkItems,
        /// which needs it to be non-null.
        /// </summary>
        private BulletinBookmarkItemName _bulletinBookmarkItemName;
        private QueryAllBulletinInfoVo _queryAllBulletinInfoVo;
        /// <summary>
        /// Selects the upload file types, the submit call and the template name. Only
        /// "ChangeBulletin" and "Clarification" are matched; any other value skips those branches.
        /// </summary>
        private string _bulletinType;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bulletinType">变更公告:ChangeBulletin，澄清:Clarification</param>
        public CtrlEditBulletin(string bulletinType)
        {
            // Wiring the loader comes before _bulletinType is stored, which works because the
            // handler reads _bulletinType only when it runs, and RefreshData cannot start it
            // before construction ends.
            InitializeComponent();
            InitializeBulletinDisplay();
            _bulletinType = bulletinType;
        }

        private void CtrlBulletinPreview_Load(object sender, EventArgs e)
        {
        }

        public void RefreshData()
        {
            // Runs the OnThreadMethod handler registered in InitializeBulletinDisplay, which
            // rebuilds and reloads the bulletin PDF on every call.
            asynchLoadBulletinPdf.Start();
        }
        
        /// <summary>
        /// 导入附件
        /// </summary>
        private void lblImportAttachment_Click(object sender, EventArgs e)
        {
            // Any failure in the copy or the upload lands in the catch, so no attachment entry is
            // added for that file.
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string p = fileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(p);
                    string fileName = fileInfo.FullName;
                    // A zero-byte file is rejected before anything is copied or uploaded.
                    if (fileInfo.Length == 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }
                    string ext = System.IO.Path.GetExtension(fileDialog.FileName);
                    // The copy keeps only the picked file's name, so two picks with the same name
                    // from different folders end up as one file in the template folder.
                    string temp = Path.Combine(Constants.templatePath, "BulletinMaker\\Bulletin\\" + Path.GetFileName(fileDialog.FileName));
                    // Copies into the template folder, replacing a file of the same name. The
                    // attachment entry is shown only after the copy and upload have succeeded.
                    File.Copy(fileDialog.FileName, temp, true);
                    Upload(temp);
                    //展示附件
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileName);
                    ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                    pnlAttachmentContainer.Controls.Add(ctrl);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，" , ex);
            }

        }


        /// <summary>
        /// Posts the file to the attachment service's upLoadFile endpoint with the login access
        /// token. ChangeBulletin sends an empty bizId and Clarification sends
        /// Constants.clarificationId; any other type sends no parameters. An empty reply is turned
        /// into an exception so the caller stops before showing the entry.
        /// </summary>
        private void Upload(string fileName)
        {
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            var paramQep = new Dictionary<string, string>();
            if (this._bulletinType == "ChangeBulletin")
            {
                paramQep.Add("fileType", "winService_winServiceFile_base");
                paramQep.Add("bizId", "");
            }else if (this._bulletinType == "Clarification")
            {
                paramQep.Add("fileType", "clarification_attachment");
                paramQep.Add("bizId", Constants.clarificationId);
            }
            var upload = WebHelper.UploadFile(url, fileName, paramQep, Constants.MembershipApp.LoginAccount.AccessToken);
            if (string.IsNullOrEmpty(upload))
                throw new Exception("上传附件失败");
        }

        /// <summary>
        /// 删除投标附件事件
        /// </summary>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            // The sender is the CtrlAttachmentUp that raised the event; its Tag is read as the
            // file path.
            var ctrl = sender as CtrlAttachmentUp;
            string filePath = ctrl.Tag as string;

            // Only the on-screen entry is removed here; the copy in the template folder and the
            // uploaded file are not touched.
            pnlAttachmentContainer.Controls.Remove(ctrl);
            string ext = Path.GetExtension(filePath);
            
            lblImportAttachment.Enabled = true;
        }

        /// <summary>
        /// Keeps the shared viewer control matching the bulletin panel. Before the viewer exists
        /// there is nothing to resize.
        /// </summary>
        private void CtrlEditBulletin_SizeChanged(object sender, EventArgs e)
        {
            if (Constants.PdfContainerBulletin == null)
                return;
            Constants.PdfContainerBulletin.Control.Size = new Size(pnlBulletinContainer.Width,
                                                                       pnlBulletinContainer.Height);
        }

        /// <summary>
        /// Registers the loader's work: close any open document, gather bookmark values, fill a
        /// copy of the Word template, export it to PDF, then load that PDF on the UI thread. Errors
        /// are logged and shown rather than rethrown, and each failure step returns before the
        /// viewer is touched.
        /// </summary>
        private void InitializeBulletinDisplay()
        {
            asynchLoadBulletinPdf.OnThreadMethod += () =>
            {
                try
                {
                    // Closes the document the viewer already has open so the PDF file can be
                    // overwritten by the new export.
                    if (Constants.PdfContainerBulletin != null && Constants.PdfContainerBulletin.Control != null)
                    {
                        Constants.PdfContainerBulletin.CloseDoc(0);
                    }

                    // Must run before InitializeBookmarkItems, which reads the object this call
                    // creates.
                    GetBulletinBasicInfo();
                    InitializeBookmarkItems();
                    
                    // The template is named after the bulletin type, for example "Clarification"
                    // gives Clarification.doc under BulletinMaker\Bulletin in the template path.
                    string fileName = _bulletinType + ".doc";
                    string srcfDocPath = Path.Combine(Constants.templatePath, "BulletinMaker\\Bulletin\\" + fileName);
                    string destDocPath = Path.Combine(Constants.EditPath, _bulletinType + ".doc");
                    // The template is copied to the edit folder and filled there, so the template
                    // itself is never changed.
                    File.Copy(srcfDocPath, destDocPath, true);
                    string lInfo = "";

                    // Writes Constants.DataItemList, just filled by InitializeBookmarkItems, into
                    // the bookmarks of the copied document.
                    if (!AsposeWordEx.BatchUpdateDataItems(destDocPath, Constants.DataItemList, ref lInfo))
                    {
                        FrmMessage.Show("更新公告书签项异常，" + lInfo);
                        LogHelper.WriteLog("更新公告书签项异常，" + lInfo);
                        return;
                    }

                    // The PDF is named from Constants.changeBulletinId for both bulletin types.
                    _destPdfPath = Path.Combine(Constants.EditPath, Constants.changeBulletinId + ".pdf");
                    AsposeWordEx.ExportToPdf(destDocPath, _destPdfPath, ref lInfo);
                    // Export failure is detected by a non-empty message in lInfo, not by a return
                    // value.
                    if (!string.IsNullOrEmpty(lInfo))
                    {
                        FrmMessage.Show("生成招标公告异常，" + lInfo);
                        return;
                    }
                    
                    // Runs on the UI thread because it creates the viewer and adds it to the
                    // panel. The viewer is created and sized only once; later loads reuse it and
                    // add it to the panel only if it is not already a child.
                    MethodInvoker method = () =>
                    {
                        //设置PDF
                        if (Constants.PdfContainerBulletin == null)
                        {
                            Constants.PdfContainerBulletin = FrmMainControl.Manager.InitializePdfContainer();
                            Constants.PdfContainerBulletin.Control.Size = new Size(pnlBulletinContainer.Width,
                                                                                   pnlBulletinContainer.Height);
                        }
                        if (!pnlBulletinContainer.Controls.Contains((Control) Constants.PdfContainerBulletin.Control))
                            pnlBulletinContainer.Controls.Add((Control) Constants.PdfContainerBulletin.Control);

                        Constants.PdfContainerBulletin.LoadFile(_destPdfPath);
                    };
                    // Loops until the handle exists and the call is coming from a thread other
                    // than the UI thread, then runs method through Invoke once and leaves.
                    while (true)
                    {
                        if (this.IsHandleCreated && this.InvokeRequired)
                        {
                            this.Invoke(method);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("生成招标公告文件异常，", ex);
                    FrmMessage.Show("生成招标公告文件异常，" + ex.Message);
                }
            };

        }
        /// <summary>
        /// 附加签章
        /// </summary>
        /// <returns></returns>
        public bool AddSignature()
        {

            if (Constants.PdfContainerBulletin != null)
            {
                if (SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType())
                {
                    string currType = PdfHelper.GetValidKeyPdfType(CurrKeyPDFSignType);
                    CurrKeyPDFSignType = currType;
                    //投标文件签章类型和CA锁类型不同
                    if (currType != Constants.PdfContainerBulletin.PdfType())
                    {
                        // The old viewer is closed and taken out of the panel before the static
                        // field is replaced, so only the new control stays in the panel.
                        if (Constants.PdfContainerBulletin != null)
                        {
                            Constants.PdfContainerBulletin.CloseDoc(0);
                            this.pnlBulletinContainer.Controls.Remove((Control)Constants.PdfContainerBulletin.Control);
                        }
                        Constants.PdfContainerBulletin = PdfHelper.GetPDF(currType);
                        if (Constants.PdfContainerBulletin != null)
                        {
                            // Detaching before attaching keeps a single subscription on the new
                            // viewer even if this runs again for the same instance.
                            Constants.PdfContainerBulletin.OnAddSignature -= new ControlEventHandler(PDFEditorSign_OnAddSignature);
                            Constants.PdfContainerBulletin.OnAddSignature += new ControlEventHandler(PDFEditorSign_OnAddSignature);
                            if (!this.pnlBulletinContainer.Controls.Contains((Control)Constants.PdfContainerBulletin.Control))
                            {
                                Constants.PdfContainerBulletin.Control.Size = new Size(this.pnlBulletinContainer.Width, this.pnlBulletinContainer.Height);
                                this.pnlBulletinContainer.Controls.Add((Control)Constants.PdfContainerBulletin.Control);
                            }
                        }
                        // The new viewer starts empty, so the generated PDF is loaded again and
                        // the display settings are reapplied.
                        LoadPDFBiddingFile();//重置标包相关
                    }
                }
                if (Constants.PdfContainerBulletin == null)
                {
                    FrmMessage.Show("签章控件加载失败！");
                    return false;
                }
                return Constants.PdfContainerBulletin.AddSeal();
            }
            else
            {
                FrmMessage.Show("签章控件加载失败！");
                return false;
            }
        }

        /// <summary>
        /// Records the viewer's PDF type each time a seal is added.
        /// </summary>
        private void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            Bidding_FileSignType = Constants.PdfContainerBulletin.PdfType();
        }

        /// <summary>
        /// Loads _destPdfPath into the viewer and sets its display options; without a viewer it
        /// shows the "install PDF seal control" tip instead.
        /// </summary>
        private void LoadPDFBiddingFile()
        {
            string bidDownFile = _destPdfPath;
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(bidDownFile));
            // Searches the PDF's own folder using its file name as the pattern; on a match, that
            // file's full path is used in place of the stored path.
            FileInfo[] files = dir.GetFiles(Path.GetFileName(bidDownFile), SearchOption.TopDirectoryOnly);
            if (files != null && files.Length != 0)
            {
                bidDownFile = files[0].FullName;
            }
            if (Constants.PdfContainerBulletin != null)
            {
                Constants.PdfContainerBulletin.Control.Visible = true;
                Constants.PdfContainerBulletin.LoadFile(bidDownFile);
                // Docking is switched off while the size is set and turned back on as Fill at the
                // end, so the viewer fills the panel.
                Constants.PdfContainerBulletin.Control.Dock = DockStyle.None;
                Constants.PdfContainerBulletin.ShowDefMenu = false;
                // The toolbar is shown only when seal type auto-detection is off.
                Constants.PdfContainerBulletin.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                Constants.PdfContainerBulletin.ShowScrollBarButton = 1;
                Constants.PdfContainerBulletin.ShowView = 128;//是否启用批注工具
                Size size = new Size(pnlBulletinContainer.Width, pnlBulletinContainer.Height);
                Constants.PdfContainerBulletin.Control.Size = size;
                Constants.PdfContainerBulletin.Control.Dock = DockStyle.Fill;
            }
            else
            {
                lblPdfTip.Visible=true;
            }
        }

        /// <summary>
        /// Queries the tender project by Constants.tenderProjectInfo.Id and copies only the tender
        /// code and name into a new item object. When the query returns null, the failure is logged
        /// and the object is left with those two fields unset. Its other fields are not assigned
        /// here.
        /// </summary>
        private void GetBulletinBasicInfo()
        {
            _bulletinBookmarkItemName = new BulletinBookmarkItemName();
            string lInfo = string.Empty;
            var tenderProjectInfo = FrmMainControl.Manager.QueryBaseTenderProjectInfo(Constants.tenderProjectInfo.Id, ref lInfo);
            if (tenderProjectInfo == null)
            {
                LogHelper.WriteLog("获取项目基本信息异常，" + lInfo);
                return;
            }

            // The tender code comes from Constants.tenderProjectInfo, not from the query result.
            _bulletinBookmarkItemName.tenderCode = Constants.tenderProjectInfo.TenderNo;//招标编号
            _bulletinBookmarkItemName.tenderName = tenderProjectInfo.TenderName;//招标名称
        }
        /// <summary>
        /// 公告编辑项
        /// </summary>
        private void InitializeBookmarkItems()
        {
            // Maps each bookmark id to its value from _bulletinBookmarkItemName. The list replaces
            // Constants.DataItemList.ItemList, which BatchUpdateDataItems then writes into the
            // document.
            List<DataItem> dataItems = new List<DataItem>()
            {
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.noticeName,
                    DataItemValue = _bulletinBookmarkItemName.noticeName
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderNo,
                    DataItemValue = _bulletinBookmarkItemName.tenderCode
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.projectRegionName,//项目隶属区域
                    DataItemValue = _bulletinBookmarkItemName.projectRegionName
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderName,
                    DataItemValue = _bulletinBookmarkItemName.tenderName
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.fundsSources,//资金来源
                    DataItemValue = _bulletinBookmarkItemName.fundsSources
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tender,
                    DataItemValue = _bulletinBookmarkItemName.buyers
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderMethod,
                    DataItemValue = _bulletinBookmarkItemName.tenderMethod
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderProjectScale,//招标项目规模
                    DataItemValue = _bulletinBookmarkItemName.tenderProjectScale
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidSectionNumber,//标段数量
                    DataItemValue = _bulletinBookmarkItemName.bidSectionNumber
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidSectionNames,//标段名称
                    DataItemValue = _bulletinBookmarkItemName.bidSectionNames
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.biddingRequirement,//投标人资格要求
                    DataItemValue = _bulletinBookmarkItemName.biddingRequirement
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.syndicatedFlag,//是否接受联合体投标
                    DataItemValue = _bulletinBookmarkItemName.syndicatedFlag
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.docGetTime,//获取招标文件时间
                    DataItemValue = _bulletinBookmarkItemName.docGetTime
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.docGetAddr,//获取招标文件地点
                    DataItemValue = _bulletinBookmarkItemName.docGetAddr
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidDocReferEndTime,//投标文件提交截止时间
                    DataItemValue = _bulletinBookmarkItemName.bidDocReferEndTime
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidDocReferMethod,//投标文件形式
                    DataItemValue = _bulletinBookmarkItemName.bidDocReferMethod
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidOpenTime,//开标时间
                    DataItemValue = _bulletinBookmarkItemName.bidOpenTime
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.bidOpenPlace,//开标地点
                    DataItemValue = _bulletinBookmarkItemName.bidOpenPlace
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.superviseDeptName,//监督部门
                    DataItemValue = _bulletinBookmarkItemName.superviseDeptName
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyers,   //招标人
                    DataItemValue = _bulletinBookmarkItemName.buyers
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyerAddr,    //招标人地址
                    DataItemValue = _bulletinBookmarkItemName.buyerAddr
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderContactor,  //招标人联系人
                    DataItemValue = _bulletinBookmarkItemName.tenderContactor
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyersLinkerTel,  //招标人联系人电话
                    DataItemValue = _bulletinBookmarkItemName.buyersLinkerTel
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.buyersLinkerEmail,  //招标人联系人邮箱
                    DataItemValue = _bulletinBookmarkItemName.buyersLinkerEmail
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyName, //招标代理名称
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyName
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyAddress,  //招标代理地址
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyAddress
                },
                new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyContactor,  //招标代理联系人
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyContactor
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyPhoneNumber,    //招标代理电话
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyPhoneNumber
                },
                 new DataItem()
                {
                    DataItemId = BulletinBookmarkItem.tenderAgencyEmail,    //招标代理邮箱
                    DataItemValue = _bulletinBookmarkItemName.tenderAgencyEmail
                }
            };
            // Replaces the whole list each load, so no values from an earlier load are carried
            // over.
            Constants.DataItemList.ItemList = dataItems;
        }

        //上传公告
        private string UploadBulletinPdf(string fileName, string fileType, string bizId)
        {
            // Same endpoint as Upload, but the caller picks the file type and bizId, and the
            // service reply is returned as is. An empty string means the upload failed.
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            var paramQep = new Dictionary<string, string>();
            paramQep.Add("fileType", fileType);
            paramQep.Add("bizId", bizId);
            var upload = WebHelper.UploadFile(url, fileName, paramQep, Constants.MembershipApp.LoginAccount.AccessToken);
            return upload;
        }
        /// <summary>
        /// 提交变更或者澄清
        /// </summary>
        public void Submit()
        {
            DialogResult dr = FrmMessage.Show("确认提交？", FrmMessageType.OkCancel);
            if (dr == DialogResult.OK)
            {
                MethodInvoker method;
                string lInfo = string.Empty;
                // Shown on the UI thread before the worker starts; each branch below hides it
                // again inside an Invoke.
                this.picLoading.Visible = true;
                new Thread(new ThreadStart(() =>
                {
                    
                    //储存讨论稿
                    string ret =string.Empty;
                    // ChangeBulletin uploads as "changeBulletinContent" under changeBulletinId and
                    // Clarification as "clarification_content" under clarificationId. Any other
                    // type leaves ret empty and takes the failure path.
                    if (this._bulletinType == "ChangeBulletin")
                    {
                        ret = UploadBulletinPdf(_destPdfPath, "changeBulletinContent", Constants.changeBulletinId);
                    }else if (this._bulletinType == "Clarification")
                    {
                        ret = UploadBulletinPdf(_destPdfPath, "clarification_content", Constants.clarificationId);
                    }
                    
                    if (string.IsNullOrEmpty(ret))
                    {
                        LogHelper.WriteLog("上传变更公告失败");
                        this.Invoke((MethodInvoker)(() =>
                        {
                            FrmMessage.Show("上传变更公告失败");
                            Constants.PdfContainerBulletin.CloseDoc(0);
                            this.picLoading.Visible = false;
                        }));
                        // Deleted on the worker thread after the Invoke returns, once the viewer
                        // has closed the document.
                        File.Delete(_destPdfPath);
                        return;
                    }
                    // Starts as true, so a bulletin type matched by neither branch would be
                    // reported as a success.
                    bool result = true;
                    string bulletinName = string.Empty;
                    if (this._bulletinType == "ChangeBulletin")
                    {
                        result = FrmMainControl.Manager.SubmitChangeBulletin(Constants.changeBulletinId, ref lInfo);
                        bulletinName = "变更公告";
                    }else if (this._bulletinType == "Clarification")
                    {
                        result = FrmMainControl.Manager.SubmitClarificationInfo(Constants.clarificationId, ref lInfo);
                        bulletinName = "澄清";
                    }
                    method = () =>
                    {
                        if (!result)
                        {
                            LogHelper.WriteLog(string.Format("提交{0}失败，",bulletinName) + lInfo);
                            FrmMessage.Show(string.Format("提交{0}失败，",bulletinName) + lInfo);
                        }
                        else
                        {
                            FrmMessage.Show("提交成功");
                            if (OnRefreshBulletinMainForm != null)
                            {
                                // The document is closed before the PDF is deleted, and both
                                // happen only when a refresh handler is attached; with no handler
                                // the PDF stays on disk.
                                Constants.PdfContainerBulletin.CloseDoc(0);
                                File.Delete(_destPdfPath);
                                OnRefreshBulletinMainForm(null, null);
                            }
                        }
                        this.picLoading.Visible = false;
                    };
                    // Same wait as in the loader: spins until the handle exists and the call needs
                    // marshalling, then runs method once on the UI thread.
                    while (true)
                    {
                        if (this.IsHandleCreated && this.InvokeRequired)
                        {
                            this.Invoke(method);
                            break;
                        }
                    }
                })) { IsBackground = true }.Start();
            }
        }

    }
}
