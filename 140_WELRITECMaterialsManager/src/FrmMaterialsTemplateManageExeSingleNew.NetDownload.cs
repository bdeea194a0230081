/*
 * Implements the network-template side of the materials template form: switching between the
 * network and local template views, downloading an approved template package into the local
 * template library or exporting it, and starting delete or abolish actions on network files. A
 * download begins in btNetDownLoad_Click, which checks the selected row, its audit state and the
 * user's confirmations. It then stores the row, the template category, the temporary file path and
 * the mode string in form fields and starts the transfer through NetFileDownFunc. When the
 * transfer completes, fileDownload_FileTranOver runs on the UI thread and reads DownFunc to choose
 * between installing the package (DownFileOverOfBtDown) and the export flow. Because the
 * completion callback works only from those fields, they must be set before NetFileDownFunc is
 * called. IsPathInsideFolder keeps paths read from a package's XML inside the target template
 * folder.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManagerService;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.MaterialsManager
{
    using BrightIdeasSoftware;
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.FileTransfer;
    using Comm.Library.Zip;
    using WELRITEC.AppFrame;
    using WELRITEC.Membership;
    using WELRITEC.Res;
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    public partial class FrmMaterialsTemplateManageExeSingleNew : System.Windows.Forms.Form
    {
        #region 初始化
        /// <summary>
        /// Makes sure a named user is logged in before network templates are used, and returns true
        /// when one is. If there is no such user, it shows the membership login dialog and copies
        /// the resulting credentials into Consts.
        /// </summary>
        private bool userFirstLoginValidate()
        {
            bool isSucceed = false;
            try
            {

                // The dialog is shown when UserName is null or empty, equals "Anonymous" or
                // "guest", or starts with "guest_". Any other value counts as already logged in.
                if (!(!string.IsNullOrEmpty(WELRITEC.MaterialsManager.Common.Consts.UserName) && WELRITEC.MaterialsManager.Common.Consts.UserName != "Anonymous" &&
                    WELRITEC.MaterialsManager.Common.Consts.UserName != "guest" && WELRITEC.MaterialsManager.Common.Consts.UserName.StartsWith("guest_") == false))
                {
                    // The membership implementation is loaded from its assembly-qualified type
                    // name through SmartPluginLoader.
                    IMemberShip m = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");
                    UserInfo userInfo = new UserInfo();
                    // The dialog opens with the account "guest", an empty password and account
                    // type "Supplier" filled in. The user replaces these with real credentials.
                    userInfo.LoginAccount = "guest";
                    userInfo.LoginAccountPassword = "";
                    userInfo.LoginAccountType = "Supplier";
                    m.MembershipAccountInfo = new UserInfo();
                    m.MembershipAccountInfo = userInfo;

                    // The login dialog is owned by this form's window handle. Consts is changed
                    // only when this call returns true, so a cancelled or failed login leaves the
                    // current values in place.
                    bool isLoginSuccess = m.MainLoginToRENTENO(this.Handle, DisplayModel.Login);
                    if (isLoginSuccess)
                    {
                        WELRITEC.MaterialsManager.Common.Consts.UserName = m.MembershipAccountInfo.LoginAccount;

                        Consts.Password = m.MembershipAccountInfo.LoginAccountPassword;
                        // A null token is stored as an empty string, so the download URL built
                        // later gets an empty accessToken value.
                        Consts.AccessToken = (m.MembershipAccountInfo.AccessToken == null ? "" : m.MembershipAccountInfo.AccessToken);
                        isSucceed = true;
                    }

                }
                else
                {
                    // The user is already named, so no dialog is shown.
                    isSucceed = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false, which makes the caller
                // stop switching to network mode.
                LogHelper.WriteLog("用户登录弹出框时异常，异常:" + ex.Message, ex);
            }
            return isSucceed;
        }
        /// <summary>
        /// Switches the form to the network template list. The tab colours and panels change first;
        /// the rest requires a successful login.
        /// </summary>
        private void btnTemplateNet_MouseClick(object sender, MouseEventArgs e)
        {
            lblSpecialConstract2.ForeColor = btnRoundBackColor;
            panel3.Visible = true;
            panel4.Visible = false;
            lblGeneralConstract2.ForeColor = btnlblCurrentFrmTypeForeColor;
            panelEx7.Refresh();
            // If login fails or is cancelled, the buttons are re-enabled and the view stays in its
            // current mode. Only the tab appearance has changed.
            if (!userFirstLoginValidate())
            {
                LogHelper.WriteLog("判断当前用户是否匿名登录时异常。");
                SetBtnIsEnable(true);
                return;
            }
            // Clicking the tab that is already active only re-enables the buttons, which avoids
            // reloading the list.
            if (currentFileManageType == FileManageType.NetWorkFile)
            {
                SetBtnIsEnable(true);
                return;
            }
            else
            {
                currentFileManageType = FileManageType.NetWorkFile;
                SetOLVViewByType(currentFileManageType);
                // The network view is always initialised with all three flags false, unlike the
                // local view, which takes two of them from the template type combo.
                FormToInit(currentFileManageType, false, false, false);
                InstalCmbIndustryType();
                SetBtnIsEnable(true);
            }
        }

        /// <summary>
        /// Switches the form to the local template list. No login is needed for local files.
        /// </summary>
        private void btnTemplateLocal_MouseClick(object sender, MouseEventArgs e)
        {
            lblGeneralConstract2.ForeColor = btnRoundBackColor;

            panel4.Visible = true;
            panel3.Visible = false;
            lblSpecialConstract2.ForeColor = Color.Black;
            panelEx7.Refresh();

            if (currentFileManageType == FileManageType.LocalFile)
            {
                SetBtnIsEnable(true);
                return;
            }
            else
            {
                currentFileManageType = FileManageType.LocalFile;
                SetOLVViewByType(currentFileManageType);
                bool isBidOpening = false;
                // The bid-opening and variable-management flags are true only when
                // cmbTemplateTypeText matches those exact type names. Otherwise both are false.
                if (!string.IsNullOrEmpty(cmbTemplateTypeText) && cmbTemplateTypeText.Equals("开标一览表"))
                {
                    isBidOpening = true;
                }
                bool isVarible = false;
                if (!string.IsNullOrEmpty(cmbTemplateTypeText) && cmbTemplateTypeText.Equals("变量管理"))
                {
                    isVarible = true;
                }
                FormToInit(currentFileManageType, isBidOpening, false, isVarible);
                InstalCmbIndustryType();
                // The batch update panel is shown only when the selected category's IsReferenced
                // is exactly the lowercase string "true"; a null category hides it.
                if (_selectedTemplateCategory != null && !string.IsNullOrEmpty(_selectedTemplateCategory.IsReferenced) && _selectedTemplateCategory.IsReferenced == "true")
                    pnlBatchUpdate.Visible = true;
                else
                    pnlBatchUpdate.Visible = false;

                SetBtnIsEnable(true);
            }
        }
        #endregion
        #region 网络和本地打开共有的按钮

        /// <summary>
        /// Applies the current network action (_currentState) to the selected file. Examine
        /// requires the approver right.
        /// </summary>
        private void btnNetEffect_Click(object sender, EventArgs e)
        {
            // The handler is detached while btClickIsLeft checks the event and reattached on both
            // paths, so one subscription remains afterwards. When the check returns false, nothing
            // else happens.
            btnNetEffect.Click -= new EventHandler(btnNetEffect_Click);
            if (!btClickIsLeft(e))
            {
                btnNetEffect.Click += new EventHandler(btnNetEffect_Click);
                return;
            }
            btnNetEffect.Click += new EventHandler(btnNetEffect_Click);
            // When the state is Examine and the account is not a template approver, only a message
            // is shown. Every other state goes to NetFileDeleteOrAbolish.
            if (_currentState == FileManage_NetType.Examine && !WELRITEC.MaterialsManager.Common.Consts.IsTemplateApprover)
            {
                FrmMessage.Show("当前账号没有审批权限");
            }
            else
                NetFileDeleteOrAbolish(_currentState);
        }

        /// <summary>
        /// 前端网络文件下载操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNetDownLoad_Click(object sender, EventArgs e)
        {
            // Every exit path, including early returns and exceptions, ends in the finally block
            // that re-enables the buttons.
            try
            {
                btNetDownLoad.Click -= new EventHandler(btNetDownLoad_Click);
                if (!btClickIsLeft(e))
                {
                    btNetDownLoad.Click += new EventHandler(btNetDownLoad_Click);
                    return;
                }
                btNetDownLoad.Click += new EventHandler(btNetDownLoad_Click);
                // The buttons stay disabled while the checks and dialogs below run.
                SetBtnIsEnable(false);
                NetTemplateTempClass row = GetNetCurrentSelectedRow();
                if (row != null)
                {
                    // Cleared first, so a failed attempt does not leave the previous download's
                    // path for the completion callback.
                    DownFileFullName = string.Empty;

                    // The trimmed id is later compared with the ids of items already in the local
                    // template list, to detect a template that was downloaded before.
                    String rowFileID = row.templateId.ToString().Trim();
                    String TemplateType = row.templateType;

                    //判断是不是审核状态的文件
                    if (!string.IsNullOrEmpty(row.auditState) && !row.auditState.Equals("01"))
                    {
                        // Reached when auditState is non-empty and not "01". A row with an empty
                        // auditState passes this check.
                        FrmMessage.Show("非审核状态文件不能进行下载");
                        SetBtnIsEnable(true);
                        return;
                    }

                    string msg = string.Format("是否下载{0}？", row.templateName.ToString());
                    DialogResult res = FrmMessage.Show(msg, "提示", FrmMessageType.OkCancel);
                    if (res != DialogResult.OK)
                    {
                        SetBtnIsEnable(true);
                        return;
                    }
                    UpdateProgressBarInfo(true, 1, "准备下载中...");
                    // 本地的范本中是否已存在已下载的文件
                    List<WELRITEC.MaterialsManager.Models.TemplateCategory> templateCategory = new List<WELRITEC.MaterialsManager.Models.TemplateCategory>();
                    // The matching local category is kept in the DownTemplateType field, because
                    // DownFileOverOfBtDown needs it after the transfer completes. If it is null,
                    // the lookup list below is built from an empty category list.
                    DownTemplateType = getCurrentTC(TemplateType, "", "");
                    if (DownTemplateType != null)
                    {
                        templateCategory.Add(DownTemplateType);
                    }
                    // Lists the items currently registered for this category, so a re-download of
                    // the same template id can be confirmed first.
                    List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> nowItemList = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategory);
                    //当前对应的范本存地址
                    string curFolder = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(DownTemplateType);
                    //范本类型目录或其templateList.xml不存在时（导出只建DownTemp），同新增，从EmptyTemplateTypeFolder创建
                    if (!File.Exists(curFolder + Path.DirectorySeparatorChar + "templateList.xml"))
                    {
                        // A category folder without templateList.xml is first filled from the
                        // EmptyTemplateTypeFolder template in the config directory.
                        MaterialsTemplateController.Manager.CopyFolder(MaterialsTemplateController.Manager.GetTemplateConfigDir() + Path.DirectorySeparatorChar + "EmptyTemplateTypeFolder", curFolder);
                    }

                    string saveDir = curFolder + Path.DirectorySeparatorChar;
                    string downUrl = string.Format("{0}", row.templateDownUrl.Trim());//模板下载地址
                    //下载文件临时目录
                    String savePath = saveDir + "DownTemp" + Path.DirectorySeparatorChar + string.Format("{0}_{1}.ezb", row.templateId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                    // The completion callback reads this field to find the downloaded package.
                    DownFileFullName = savePath;//创建文件路径
                    string saveDirTemp = Path.GetDirectoryName(savePath);//下载文件的临时保存目录
                    LogHelper.WriteLog("下载路径【saveDirTemp】：" + saveDirTemp + ";【savePath】:" + savePath);
                    if (!Directory.Exists(saveDirTemp))
                    {
                        Directory.CreateDirectory(saveDirTemp);
                    }
                    //获取范本文件下的配置信息

                    if (nowItemList != null && nowItemList.Count > 0)
                    {
                        // The match is by id only; the name and version are not compared.
                        WELRITEC.MaterialsManager.Models.TemplateCategoryItem nowItem = nowItemList.Find(c => c.id.Equals(rowFileID));
                        if (nowItem != null)
                        {
                            UpdateProgressBarInfo(false, 1, "准备下载中...");

                            //存在ID相同的，替换，提示
                            string msgConfirm = "范本文件" + string.Format("{0}", row.templateName) + "在本地范本中已存在,是否继续下载并替换? ";
                            if (FrmMessage.Show(msgConfirm, "提示", FrmMessageType.OkCancel) == DialogResult.OK)
                            {
                                UpdateProgressBarInfo(true, 10, "文件下载中...");

                                // NetDownRow and DownFunc are set before the transfer starts,
                                // because fileDownload_FileTranOver reads both when the file
                                // arrives.
                                this.NetDownRow = row;
                                this.DownFunc = "下载";

                                NetFileDownFunc(downUrl, savePath);
                            }
                            else
                            {
                                // The user declined to replace the local copy, so nothing is
                                // downloaded. The finally block re-enables the buttons.
                                UpdateProgressBarInfo(false, 4, "关闭...");
                                return;
                            }

                        }
                        else
                        {
                            UpdateProgressBarInfo(true, 10, "准备下载中...");

                            this.NetDownRow = row;
                            this.DownFunc = "下载";

                            NetFileDownFunc(downUrl, savePath);

                        }
                    }
                    else
                    {
                        UpdateProgressBarInfo(true, 10, "准备下载中...");

                        this.NetDownRow = row;
                        this.DownFunc = "下载";

                        NetFileDownFunc(downUrl, savePath);
                    }

                }
                else
                {
                    // No row is selected. Two messages are shown: a fixed one and one built from
                    // ExeStartType.
                    UpdateProgressBarInfo(false, 4, "关闭...");
                    FrmMessage.Show("没有选中的范本数据");
                    string exmessage = string.Format("请选择需要下载的{0}", ExeStartType);
                    FrmMessage.Show(exmessage);
                }

            }
            catch (Exception ex)
            {

                // Exceptions are logged and the progress display is closed. No message box is
                // shown here.
                UpdateProgressBarInfo(false, 4, "关闭...");
                string message = ex.Message;
                LogHelper.WriteLog(string.Format("异常: {0}", message), ex);
            }
            finally
            {
                SetBtnIsEnable(true);
            }

        }

        /// <summary>
        /// Starts an HTTP download of url into savePath and wires the transfer events. Completion
        /// is handled in fileDownload_FileTranOver, and a failure during the transfer in
        /// fileDownload_FileTransferException.
        /// </summary>
        private void NetFileDownFunc(string url, string savePath)
        {
            try
            {
                //记录日志信息
                LogHelper.WriteLog(string.Format("范本下载信息，url:{0};savePath:{1}", url, savePath));
                // The access token, user name and password from Consts are joined with "&", so the
                // incoming url is expected to already carry a query string.
                url = string.Format("{0}&accessToken={1}&userName={2}&password={3}", url, WELRITEC.MaterialsManager.Common.Consts.AccessToken, WELRITEC.MaterialsManager.Common.Consts.UserName
                    , WELRITEC.MaterialsManager.Common.Consts.Password);
                IDownloadFile fileDownload = TemplateHttpHelper.Manager.GetDownloadTemplateFileInf(url, savePath);
                // Each handler is removed before it is added, so it is attached only once even if
                // the helper hands back an object that already has these handlers.
                fileDownload.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
                fileDownload.FileTranOver -= new FileTranOver(fileDownload_FileTranOver);
                fileDownload.FileTransferException -= new FileTransferException(fileDownload_FileTransferException);
                fileDownload.OnTimeChanged -= new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);


                fileDownload.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(fileDownload_FileProgress);
                fileDownload.FileTranOver += new FileTranOver(fileDownload_FileTranOver);
                fileDownload.FileTransferException += new FileTransferException(fileDownload_FileTransferException);
                fileDownload.OnTimeChanged += new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

                // Starts the transfer. Whether it completes inside this call or later is decided
                // by the download object, which is why all follow-up work sits in the event
                // handlers.
                fileDownload.DownFile();

            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog(string.Format("下载范本文件失败，详细信息:{0}", ex.Message), ex);
                // A failure to create or start the download is reported here and does not
                // propagate to btNetDownLoad_Click.
                UpdateProgressBarInfo(false, 5, "...");
                FrmMessage.Show("下载范本文件失败");
            }

        }

        /// <summary>
        /// 下载文件中出现异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                // Setting abort to true asks the transfer to stop. _isDownLoading is cleared so
                // that a new download is not blocked.
                _isDownLoading = false;
                abort = true;
                UpdateProgressBarInfo(false, 5, "范本文件上传失败...");
                LogHelper.WriteLog("范本文件传输发生异常:" + exception.Message);
                FrmMessage.Show(exception.Message.ToString());
                SetBtnIsEnable(true);
                // Pauses the thread that raised the event for half a second after the error has
                // been shown.
                System.Threading.Thread.Sleep(500);

            }
            catch (Exception ex)
            {
                SetBtnIsEnable(true);

                UpdateProgressBarInfo(false, 5, "下载范本文件发生异常事件时...");
                LogHelper.WriteLog("下载范本文件发生异常事件时,处理失败,原因:" + ex.Message, ex);
            }
        }

        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }

        /// <summary>
        /// Runs after the file has been fully transferred. It picks the follow-up work from
        /// DownFunc: "下载" installs the package into the local library, "导出" repackages it to the
        /// export path, and "网络复制" does nothing.
        /// </summary>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The work is marshalled to the UI thread with Invoke, because it shows message boxes
            // and updates form controls.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {

                try
                {
                    UpdateProgressBarInfo(true, 65, "文件导出中...");

                    //记录日志信息
                    LogHelper.WriteLog("范本文件下载成功后,并开始进行相关处理【DateTime：" + DateTime.Now.ToString("yyyyMMdd HHmmss") + "】【fileName" + fileName + "】【File:" + fileName + "】");

                    if (!string.IsNullOrEmpty(this.DownFunc) && this.DownFunc.Equals("下载"))
                    {
                        DownFileOverOfBtDown();

                    }
                    else if (!string.IsNullOrEmpty(this.DownFunc) && this.DownFunc.Equals("导出"))
                    {
                        LogHelper.WriteLog(">>>下载完成，开始导出");
                        // The export needs the row, a non-empty temporary path and the file on
                        // disk. Otherwise it falls through to the existence check of
                        // DownLeadOutFullName below.
                        if (NetDownRow != null && !string.IsNullOrEmpty(DownFileFullName) && File.Exists(DownFileFullName))
                        {
                            LogHelper.WriteLog(">>>下载完成，临时文件【" + DownFileFullName + "】");
                            string saveDirTemp = Path.GetDirectoryName(DownFileFullName);
                            // The package is unpacked into an UnRarTemp folder next to the
                            // downloaded file, for example DownTemp\UnRarTemp\.
                            string savePathTemp = saveDirTemp + Path.DirectorySeparatorChar + "UnRarTemp" + Path.DirectorySeparatorChar;
                            TemplateZipToFile(DownFileFullName, savePathTemp);
                            // If unpacking produced no folder, the export stops here. The finally
                            // block still clears the download state and re-enables the buttons.
                            if (!Directory.Exists(savePathTemp))
                            {
                                UpdateProgressBarInfo(false, 5, "...");
                                SetBtnIsEnable(true);
                                string message = "下载文件后，更新xml的配置信息异常";
                                FrmMessage.Show(message);
                                LogHelper.WriteLog(message + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】【savePathTemp：" + savePathTemp + "】");
                                return;
                            }
                            List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> xmlNowItem = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(savePathTemp);
                            if (xmlNowItem != null && xmlNowItem.Count > 0)
                            {
                                // Only the first item in the package's base-info XML is marked,
                                // with isHaveUpload "true" and status "2", before the folder is
                                // zipped again.
                                xmlNowItem[0].isHaveUpload = "true";
                                xmlNowItem[0].status = "2";
                                if (!WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(savePathTemp, xmlNowItem))
                                {
                                    UpdateProgressBarInfo(false, 5, "...");
                                    SetBtnIsEnable(true);
                                    string message = "更新范本的信息xml异常";
                                    FrmMessage.Show(message);
                                    LogHelper.WriteLog(message + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");

                                    return;
                                }
                            }
                            else
                            {
                                UpdateProgressBarInfo(false, 5, "...");
                                SetBtnIsEnable(true);
                                string message = "获取范本的信息时异常";
                                FrmMessage.Show(message);
                                LogHelper.WriteLog(message + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");

                                return;
                            }
                            // The unpacked folder is zipped next to the export target with a .rar
                            // extension. For example, "C:\out\a.ezb" gives "C:\out\a.rar". The
                            // result is then moved onto the target name.
                            string file2 = Path.ChangeExtension(DownLeadOutFullName, "rar");//导出路径
                            LogHelper.WriteLog(">>>解压下载文件后，再次压缩【" + file2 + "】开始");
                            Comm.Library.Zip.ZipFile.ZipFileDirectory(savePathTemp, file2);
                            LogHelper.WriteLog(">>>解压下载文件后，再次压缩【" + file2 + "】完成");
                            if (File.Exists(file2))
                            {
                                LogHelper.WriteLog(">>>移动压缩文件到指定的目录【" + DownLeadOutFullName + "】开始");
                                // Whatever already occupies the target name, whether a file or a
                                // whole directory tree, is removed before the move, because
                                // File.Move throws when the destination exists.
                                if (File.Exists(DownLeadOutFullName))
                                {
                                    LogHelper.WriteLog(">>>移动前发现文件已存在【" + DownLeadOutFullName + "】先删除");
                                    File.Delete(DownLeadOutFullName);
                                }
                                else if (System.IO.Directory.Exists(DownLeadOutFullName))
                                {
                                    LogHelper.WriteLog(">>>移动前发现目录已存在【" + DownLeadOutFullName + "】先删除");
                                    System.IO.Directory.Delete(DownLeadOutFullName, true);
                                }
                                File.Move(file2, DownLeadOutFullName);
                                LogHelper.WriteLog(">>>移动压缩文件到指定的目录【" + DownLeadOutFullName + "】结束");
                                File.Delete(file2);
                            }
                            // The temporary folder and the downloaded package are deleted after
                            // the export, whether or not the zipped file was produced.
                            if (Directory.Exists(savePathTemp)) Directory.Delete(savePathTemp, true);
                            if (File.Exists(DownFileFullName)) File.Delete(DownFileFullName);
                        }

                        // Success is reported only if the export file exists at the end; otherwise
                        // the user is told the file was downloaded but the output could not be
                        // produced.
                        if (!string.IsNullOrEmpty(DownLeadOutFullName) && File.Exists(DownLeadOutFullName))
                        {

                            DownFileOverOfBtImportOut(DownLeadOutFullName);

                        }
                        else
                        {
                            LogHelper.WriteLog("下载文件成功,但生成对应的信息文件失败 ！");
                            FrmMessage.Show("下载文件成功,但生成对应的信息文件失败 ！");
                        }


                    }
                    else if (!string.IsNullOrEmpty(this.DownFunc) && this.DownFunc.Equals("网络复制"))
                    {
                    }


                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                    FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
                finally
                {
                    // Runs on every path through the callback, including the early returns above,
                    // so the download flag and the buttons are always reset.
                    _isDownLoading = false;
                    UpdateProgressBarInfo(false, 80, "文件导出中...");
                    SetBtnIsEnable(true);
                }

            }));
        }

        /// <summary>
        /// 下载完单个到本地的范本文件后，进行其他的处理操作。导出
        /// </summary>
        public void DownFileOverOfBtImportOut(string xmlFile)
        {

            // Called only after the export file has been confirmed to exist. Its visible effect is
            // the success message between the two log lines.
            LogHelper.WriteLog(">>>当前进度：下载范本文件完成，开始解压范本文件");


            FrmMessage.Show("文件导出成功");


            LogHelper.WriteLog(">>>当前进度：解压范本文件完成");


        }

        //下载完单个到本地的范本文件后，进行其他的处理操作。下载
        //DownTemplateType  对应的范本
        public void DownFileOverOfBtDown()
        {

            // Installs a downloaded package into the local library of DownTemplateType. It needs
            // NetDownRow, DownFileFullName and DownTemplateType from btNetDownLoad_Click, unpacks
            // the package, places its content by file type, and rewrites the category's template
            // list.
            LogHelper.WriteLog(">>>当前进度：下载范本文件完成，开始解压范本文件");
            if (NetDownRow == null)
            {
                FrmMessage.Show("文件配置信息获取异常");
                LogHelper.WriteLog(">>>当前进度：下载范本文件完成，NetDownRow 对象获取失败 ");
                return;
            }
            if (string.IsNullOrEmpty(DownFileFullName))
            {
                FrmMessage.Show("下载文件文件查找失败");
                LogHelper.WriteLog("下载范本文件完成，下载文件文件查找失败【DownFileFullName为空】");
                return;
            }
            if (!File.Exists(DownFileFullName))
            {
                FrmMessage.Show("下载文件文件查找失败");
                LogHelper.WriteLog(">>>当前进度：下载范本文件完成，下载文件文件查找失败【DownFileFullName:" + DownFileFullName + "】");
                return;

            }

            // The target folder is computed again from DownTemplateType, so it matches the folder
            // btNetDownLoad_Click prepared before the download.
            string curFolder = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(DownTemplateType);
            string saveDir = curFolder + Path.DirectorySeparatorChar;
            string backFullNameTemp = DownFileFullName;
            //当前的文件解压后重新配置xml文件信息
            string backDirTemp = Path.GetDirectoryName(backFullNameTemp);
            string backSavePath = backDirTemp + Path.DirectorySeparatorChar + "UnRarTemp" + Path.DirectorySeparatorChar;
            // The package is unpacked into DownTemp\UnRarTemp\. Its SingleFileBaseInfo data
            // describes the template's id and filePath.
            TemplateZipToFile(backFullNameTemp, backSavePath);
            List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> xmlNowItem = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(backSavePath);

            // Without at least one item in the package, there is no id or filePath to install
            // under, so the method stops.
            if (xmlNowItem == null || xmlNowItem.Count <= 0)
            {
                UpdateProgressBarInfo(false, 5, "...");
                string message = "下载文件解压后，获取对应的范本信息异常";
                FrmMessage.Show(message);
                LogHelper.WriteLog(message + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                return;
            }
            if (!Directory.Exists(saveDir)) Directory.CreateDirectory(saveDir);
            // FileType is checked case-insensitively by substring: a type containing "folder"
            // installs a directory, and one containing "doc" installs a single file. Any other
            // type skips both and only updates the template list.
            if (!string.IsNullOrEmpty(DownTemplateType.FileType) && DownTemplateType.FileType.ToLower().Contains("folder"))
            {
                string nowFolderId = xmlNowItem[0].id;
                string f = xmlNowItem[0].filePath;

                //第一步：移动当前的文件夹 把临时文件夹中的文件夹放到正式位置
                string temp2DirPath = Path.Combine(saveDir, f);
                // filePath comes from inside the package. It must be non-empty and resolve to a
                // location below saveDir, otherwise nothing is written.
                if (string.IsNullOrEmpty(f) || !IsPathInsideFolder(saveDir, temp2DirPath))
                {
                    UpdateProgressBarInfo(false, 5, "...");
                    string message = "范本文件路径无效";
                    FrmMessage.Show(message);
                    LogHelper.WriteLog(message + "【filePath：" + f + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                    return;
                }
                // Any existing folder for this template is deleted, and the whole UnRarTemp folder
                // is then moved to become the template folder, replacing the old copy.
                if (Directory.Exists(temp2DirPath)) Directory.Delete(temp2DirPath, true);
                Directory.Move(backSavePath, temp2DirPath);
                //更新xml的状态值为：已下载   2
                List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> xmlItem2 = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(temp2DirPath);
                if (xmlItem2 != null && xmlItem2.Count > 0)
                {
                    // The XML inside the moved folder is marked as downloaded (status "2",
                    // isHaveUpload "true"), to match the entry written to the template list below.
                    xmlItem2[0].status = "2";
                    xmlItem2[0].isHaveUpload = "true";
                    if (!WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(temp2DirPath, xmlItem2))
                    {
                        UpdateProgressBarInfo(false, 5, "...");
                        string message = "更新范本的信息xml异常";
                        FrmMessage.Show(message);
                        LogHelper.WriteLog(message + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                        return;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(DownTemplateType.FileType) && DownTemplateType.FileType.ToLower().Contains("doc"))
            {
                // For document templates, only the one file named by filePath is copied out of the
                // unpacked folder.
                string nowDocFile = xmlNowItem[0].filePath;
                string moveToFileFullPath = Path.Combine(saveDir, nowDocFile);
                if (string.IsNullOrEmpty(nowDocFile) || !IsPathInsideFolder(saveDir, moveToFileFullPath))
                {
                    UpdateProgressBarInfo(false, 5, "...");
                    string message = "范本文件路径无效";
                    FrmMessage.Show(message);
                    LogHelper.WriteLog(message + "【filePath：" + nowDocFile + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                    return;
                }
                // The search pattern is built from the text after the last dot. For example,
                // "sub\a.docx" gives "*docx". A name without a dot uses the whole name, because
                // LastIndexOf returns -1 and Substring(0) is taken.
                string aPath = nowDocFile.Substring(nowDocFile.LastIndexOf(".") + 1);
                string[] fileLists = Directory.GetFiles(backSavePath, string.Format("*{0}", aPath), SearchOption.AllDirectories);
                if (fileLists != null && fileLists.Length > 0)
                {
                    // The first unpacked file whose full path contains filePath is used.
                    String oldSavePath = fileLists.ToList().Find(c => c.Contains(nowDocFile));
                    if (!string.IsNullOrEmpty(oldSavePath) && File.Exists(oldSavePath))
                    {

                        // The file is copied over any existing file at the target path.
                        File.Copy(oldSavePath, moveToFileFullPath, true);
                    }
                    else
                    {
                        string message3 = "未找到解压后的文件";
                        FrmMessage.Show(message3);
                        LogHelper.WriteLog(message3 + "【File：" + oldSavePath + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                        return;
                    }
                }
                else
                {
                    UpdateProgressBarInfo(false, 5, "...");
                    string message4 = "未找到解压后的文件";
                    FrmMessage.Show(message4);
                    LogHelper.WriteLog(message4 + "【Path：" + backSavePath + "】【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                    return;
                }
            }
            // Rewrites the category's template list so that the downloaded item replaces any older
            // entry with the same id.
            List<WELRITEC.MaterialsManager.Models.TemplateCategory> templateCategory = new List<WELRITEC.MaterialsManager.Models.TemplateCategory>();
            templateCategory.Add(DownTemplateType);
            List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> queryNewItemList = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategory);
            if (queryNewItemList != null && !(queryNewItemList.Count < 0))
            {
                // All entries with this id are removed, and the new item is inserted at index 0,
                // so the list ends up with exactly one entry for it, placed first.
                queryNewItemList.RemoveAll(c => c.id.Equals(xmlNowItem[0].id));
                xmlNowItem[0].status = "2";
                xmlNowItem[0].isHaveUpload = "true";
                queryNewItemList.Insert(0, xmlNowItem[0]);
                // The success message appears only if the updated list is saved to the local file.
                if (WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(DownTemplateType, queryNewItemList))
                {
                    FrmMessage.Show("招标文件范本下载完成");
                }
                else
                {
                    UpdateProgressBarInfo(false, 5, "...");
                    FrmMessage.Show("更新配置文件异常");
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns true only when path resolves to a location strictly below baseDir. Both are
        /// normalised with Path.GetFullPath, and a separator is added to the base, so a sibling
        /// such as "C:\Tx" does not match a base of "C:\T".
        /// </summary>
        private static bool IsPathInsideFolder(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullBase += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            // With a base of "C:\T", "C:\T\a" is accepted. "C:\T\..\x" resolves to "C:\x" and is
            // rejected, and "C:\T" itself is rejected because it is not longer than "C:\T\". The
            // comparison ignores case.
            return fullPath.Length > fullBase.Length && fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Asks NetFileDeleteOrAbolish to delete the selected network file, after the same detach,
        /// check and reattach step as the other buttons.
        /// </summary>
        private void btNetDelete_Click(object sender, EventArgs e)
        {
            btNetDelete.Click -= new EventHandler(btNetDelete_Click);
            if (!btClickIsLeft(e))
            {
                btNetDelete.Click += new EventHandler(btNetDelete_Click);
                return;
            }
            btNetDelete.Click += new EventHandler(btNetDelete_Click);
            NetFileDeleteOrAbolish(FileManage_NetType.Delete);
        }

        /// <summary>
        /// Asks NetFileDeleteOrAbolish to abolish the selected network file, after the same detach,
        /// check and reattach step.
        /// </summary>
        private void btNetAbolish_Click(object sender, EventArgs e)
        {
            btNetAbolish.Click -= new EventHandler(btNetAbolish_Click);
            if (!btClickIsLeft(e))
            {
                btNetAbolish.Click += new EventHandler(btNetAbolish_Click);
                return;
            }
            btNetAbolish.Click += new EventHandler(btNetAbolish_Click);
            NetFileDeleteOrAbolish(FileManage_NetType.Abolish);
        }

        #region 范本添加时候的添加参考内容


        /// <summary>
        /// 内容预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewTemplateContent(object sender, EventArgs e)
        {
            try
            {
                // The base-info XML is looked for directly under the controller's
                // _currentFileVersionNo value, joined with a backslash.
                String nowXmlFile = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager._currentFileVersionNo + "\\" + "SingleFileBaseInfo.xml";
                if (File.Exists(nowXmlFile))
                {
                    // The file is read as a list of items with root element "templateList"; only
                    // the first item is previewed.
                    List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> nowItem = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem>>(nowXmlFile, "templateList");
                    if (nowItem != null && nowItem.Count > 0)
                    {
                        repositoryItemButtonEdit1_Click(nowItem[0]);
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors are only logged, and a missing XML file is ignored without a message, so
                // the preview simply does not open.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #endregion
    }
}
