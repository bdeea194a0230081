/*
 * Handles template transfers and network template actions for the template management form, and
 * keeps its search box, grid, scroll bars and cursors laid out. The network buttons store the
 * selected row in NetDownRow and an operation name in DownFunc before calling NetFileDownFunc.
 * When a transfer completes, fileDownload_FileTranOver reads DownFunc and picks the
 * unzip-and-register, export or network-copy follow-up, then clears _isDownLoading. Delete,
 * abolish and effect all go through NetFileDeleteOrAbolish, which checks the row's auditState,
 * asks for confirmation and calls the controller. The search box uses textboxHasText together with
 * a placeholder text, and the size handlers reposition panels and restyle the grid and combo
 * scroll bars.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

using Comm.Library;

using WELRITEC.MaterialsManager.Models;
using Comm.Controls.VCL;
using WELRITEC.MaterialsManager.Controllers;
using Comm.Controls;


using System.IO;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManage : DevExpress.XtraEditors.XtraForm
    {
        #region 传输文件
        /// <summary>
        /// 范本文件下载完成
        /// </summary>
        void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Invoke runs the body on the form's UI thread, so the message boxes and control
            // changes below happen on that thread whichever thread raises the completion event.
            this.Invoke(new MethodInvoker(() => 
            {
                try
                {
                    // DownFunc chooses the follow-up. If it is empty or matches none of the three
                    // names, nothing runs, but the finally block still clears _isDownLoading.
                    if(!string.IsNullOrEmpty(DownFunc) && DownFunc.Equals("下载"))
                    {
                        DownFileOverOfBtDown();
                    }
                    else if(!string.IsNullOrEmpty(DownFunc) && DownFunc.Equals("导出"))
                    {
                        string xmlFile = string.Empty;
                        if(NetDownRow != null)
                        {
                            string newDir = string.Empty;
                            if(!string.IsNullOrEmpty(newDir) && !System.IO.Directory.Exists(newDir))
                            {
                                System.IO.Directory.CreateDirectory(newDir);
                            }

                            // Builds the template info object from the downloaded row so the
                            // controller can write an info XML file next to the export.
                            var templateInfoXmlOBj = new AddFormBaseinfo();
                            templateInfoXmlOBj.guidID = NetDownRow.templateId;
                            templateInfoXmlOBj.fileName = NetDownRow.templateName;
                            // For BiddingFile templates FilePath is the template id. For other
                            // types it is the template name plus ".docx", so the name "A" gives
                            // "A.docx".
                            if(NetDownRow.templateType.Equals("BiddingFile"))
                            {
                                templateInfoXmlOBj.FilePath = templateInfoXmlOBj.guidID;
                            }
                            else
                            {
                                templateInfoXmlOBj.FilePath = string.Format("{0}.docx", templateInfoXmlOBj.fileName);
                            }
                            templateInfoXmlOBj.templateType = NetDownRow.templateType;
                            templateInfoXmlOBj.templateTypeCode = NetDownRow.templateType;
                            templateInfoXmlOBj.industryType = NetDownRow.industryName;
                            templateInfoXmlOBj.industryTypeCode = NetDownRow.industryType;
                            templateInfoXmlOBj.version = NetDownRow.versionNumber;
                            templateInfoXmlOBj.desc = NetDownRow.remark;
                            templateInfoXmlOBj.status = NetDownRow.auditState;
                            xmlFile = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(templateInfoXmlOBj);
                        }

                        // The export only counts as successful when the controller returned a path
                        // and that file exists. An empty result from a null NetDownRow also ends
                        // in the failure message.
                        if(!string.IsNullOrEmpty(xmlFile) && File.Exists(xmlFile))
                        {
                            DownFileOverOfBtImportOut(xmlFile);
                        }
                        else
                        {
                            FrmMessage.Show("下载文件成功,但生成对应的信息文件失败 ！");
                        }
                    }
                    else if(!string.IsNullOrEmpty(DownFunc) && DownFunc.Equals("网络复制"))
                    {
                        DownFileOverOfBtNetCopy();
                    }
                }
                catch(Exception ex)
                {
                    // An exception from any branch is logged, and the user is told that the
                    // download itself succeeded.
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:" + ex.Message, ex);
                    FrmMessage.Show("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
                finally
                {
                    // Clears the busy flag on every path, including exceptions, so another
                    // transfer can start.
                    _isDownLoading = false;
                }
            }));
        }
        /// <summary>
        /// 下载文件成功
        /// </summary>
        public void DownFileOverOfBtDown()
        {
            LogHelper.WriteLog(">>>当前进度：下载范本文件完成，开始解压范本文件");
            // Everything below builds paths from NetDownRow, so the method stops without it.
            if(NetDownRow == null)
            {
                FrmMessage.Show("文件配置信息获取异常");
                LogHelper.WriteLog(">>>当前进度：下载范本文件完成，NetDownRow 对象获取失败 ");
                return;
            }
            //下载文件完成继续 有关操作
            string rootDirSign = Path.DirectorySeparatorChar.ToString();
            // The archive is expected as a file named by templateId under a DownTemp folder of the
            // category's instance directory. With root "D:\T\" and id "abc" that is
            // "D:\T\DownTemp\abc". These paths use DownTemplateType as it was set before this
            // call; it is reassigned further down.
            string localDirRoot = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(DownTemplateType) + rootDirSign;
            //下载的临时文件存放目录
            string DownloadFileDirPath = localDirRoot +
                                            "DownTemp" + rootDirSign
                                            + NetDownRow.templateId;
            //保存范本文件为本地文件的目录(存在就删除，后重新拷贝)
            string LocalDirPath = localDirRoot + rootDirSign + NetDownRow.templateId;
            //下载的范本文件,暂存地址
            string templateZipFilePath = LocalDirPath;
            // File.Exists is used because DownloadFileDirPath names the downloaded archive file,
            // not a folder.
            if(!File.Exists(DownloadFileDirPath))
            {
                FrmMessage.Show("下载文件文件查找失败");
                LogHelper.WriteLog(">>>当前进度：下载范本文件完成，下载文件文件查找失败 " + DownloadFileDirPath);
                return;
            }
            // Unzips into an UnRarTemp folder beside the archive, such as
            // "D:\T\DownTemp\UnRarTemp\", and then moves that folder into place.
            string tempDir = Path.GetDirectoryName(DownloadFileDirPath) + rootDirSign + "UnRarTemp" + rootDirSign;
            TemplateZipToFile(DownloadFileDirPath, tempDir);//解压缩文件
            // Any existing template folder is deleted first because Directory.Move throws when the
            // destination already exists.
            if(Directory.Exists(templateZipFilePath))
            {
                Directory.Delete(templateZipFilePath, true);//删除原来的文件夹
            }
            Directory.Move(tempDir, templateZipFilePath);//移动解压后的文件夹
            LogHelper.WriteLog(">>>当前进度：解压范本文件完成");
            if(Directory.Exists(templateZipFilePath))
            {
                //获取资料清单报表基础信息
                var reportBaseInfo = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(templateZipFilePath);
                if(reportBaseInfo != null
               && reportBaseInfo.Count > 0)
                {
                    List<TemplateCategory> templateCategories = new List<TemplateCategory>();
                    // The category is recomputed from the row's templateType so that the list is
                    // rebuilt and saved for the category of the downloaded template.
                    DownTemplateType = getCurrentTC(NetDownRow.templateType, "", "");
                    if(DownTemplateType != null)
                        templateCategories.Add(DownTemplateType);
                    //获取招标文件范本，或其他任何文件范本模块下所有的切分文件的数据结构
                    var reportItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateCategories);
                    // Count can never be negative, so only a null list skips the update.
                    if(reportItemList != null
                           && reportItemList.Count >= 0)
                    {
                        // Puts the downloaded template's base info at index 0, ahead of the
                        // existing items, and the whole list is then written back to the local
                        // file. If reportBaseInfo is null or empty, no message is shown at all.
                        reportItemList.Insert(0, reportBaseInfo[0]);
                        // On success the grid is refreshed through BtQueryClickMessageShow(false).
                        // On failure only the progress bar is hidden before the error message.
                        if(MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(DownTemplateType, reportItemList))
                        {
                            BtQueryClickMessageShow(false);
                            FrmMessage.Show("招标文件范本下载完成");
                        }
                        else
                        {
                            this.progressbar.Visible = false;
                            FrmMessage.Show("更新配置文件异常");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="xmlFile"></param>
        public void DownFileOverOfBtImportOut(string xmlFile)
        {
            // Only logs and reports success; the export file was already written by the transfer
            // and the info XML by the caller.
            LogHelper.WriteLog(">>>当前进度：下载范本文件完成，开始解压范本文件");
            FrmMessage.Show("文件导出成功");
            LogHelper.WriteLog(">>>当前进度：解压范本文件完成");
        }

        /// <summary>
        /// 网络复制文件
        /// </summary>
        public void DownFileOverOfBtNetCopy()
        {
            LogHelper.WriteLog(">>>当前进度：下载范本文件完成，开始解压范本文件");
            // Shows the same success message as the export path once a network copy download
            // finishes.
            FrmMessage.Show("文件导出成功");
            LogHelper.WriteLog(">>>当前进度：解压范本文件完成");
        }

        void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            //transBytes:已经下载大小；totalBytes:总大小；speed：下载速度；progressPercentage:完成进度
        }

        /// <summary>
        /// 网络文件,删除或废止
        /// </summary>
        public void NetFileDeleteOrAbolish(FileManage_NetType _NetType)
        {
            try
            {
                string msgStrValue = string.Empty;
                // Uses the grid's current selection; with no selection, only the "nothing
                // selected" message is shown.
                Template tmpObj = GetNetCurrentSelectedRow();
                if(tmpObj != null)
                {
                    string msg = string.Empty;
                    bool isBreak = false;
                    // Delete is refused when auditState is "01", which the message calls approved.
                    // Abolish is refused unless it is "01", and Effect is refused unless it is
                    // "02". A null or empty auditState passes all three checks.
                    switch(_NetType)
                    {
                        #region 删除网络资料模板
                        case FileManage_NetType.Delete:
                            msgStrValue = "删除";
                            if(!string.IsNullOrEmpty(tmpObj.auditState) && tmpObj.auditState.Equals("01"))
                            {
                                msg = "审核通过的范本文件不能进行删除";
                                FrmMessage.Show(msg);
                                isBreak = true;
                            }
                            break;
                        #endregion
                        #region 废止网络资料模板
                        case FileManage_NetType.Abolish:
                            msgStrValue = "废止";
                            if(!string.IsNullOrEmpty(tmpObj.auditState) && !tmpObj.auditState.Equals("01"))
                            {
                                msg = "范本文件不是审核通过状态，不能进行废止操作";
                                FrmMessage.Show(msg);
                                isBreak = true;
                            }
                            break;
                        #endregion
                        #region 生效网络资料模板
                        case FileManage_NetType.Effect:
                            msgStrValue = "生效";
                            if(!string.IsNullOrEmpty(tmpObj.auditState) && !tmpObj.auditState.Equals("02"))
                            {
                                msg = "范本文件不是废止状态，不能进行生效操作";
                                FrmMessage.Show(msg);
                                isBreak = true;
                            }
                            break;
                        #endregion
                    }
                    if(isBreak)
                    {
                        return;
                    }
                    string reportName = tmpObj.templateName.ToString();
                    // The action runs only when the user presses OK; Cancel leaves everything
                    // unchanged.
                    if(FrmMessage.Show("是否" + msgStrValue + " " + reportName + " 的网络文件?", @"提示", WELRITEC.BaseLibrary.FrmMessageType.MessageBoxButtonsOKCancel) == DialogResult.OK)
                    {
                        this.progressbar.LoadingInfo = string.Format("文件{0}中...", msgStrValue);
                        this.progressbar.Visible = true;
                        string Id = tmpObj.templateId.ToString();
                        string templateType = tmpObj.templateType.ToString();
                        // The same controller call serves all three actions, because the action
                        // type goes along with the row.
                        if(!MaterialsTemplateController.Manager.DeleteNetTemplateById(tmpObj, _NetType))//2,调用网络服务删除模板
                        {
                            this.progressbar.Visible = false;
                            FrmMessage.Show("网络文件" + msgStrValue + "失败");
                            return;
                        }
                        BtQueryClickMessageShow(false);
                        this.progressbar.Visible = false;
                        FrmMessage.Show("范本文件" + msgStrValue + "完成");
                    }
                }
                else
                {
                    FrmMessage.Show("没有选中的范本文件");
                }
            }
            catch(Exception ex)
            {
                string excpMsg = ex.Message;
                LogHelper.WriteLog("功能异常:" + excpMsg, ex);
                progressbar.Visible = false;
                FrmMessage.Show("网络文件操作失败,具体情况请查看日志！");
            }
            finally
            {
                // Hides the progress bar on every exit, including the early returns and the
                // OK-only branch.
                progressbar.Visible = false;
            }
        }

        /// <summary>
        /// 删除网络资料模板
        /// </summary>
        private void btNetDelete_Click(object sender, EventArgs e)
        {
            // The handler detaches itself, checks for a left click and then reattaches on both
            // paths before acting, so the button keeps the same subscriptions. Clicks that are not
            // left clicks do nothing.
            btNetDelete.Click -= new EventHandler(btNetDelete_Click);
            bool isLeft = btClickIsLeft(e);
            if(!isLeft)
            {
                btNetDelete.Click += new EventHandler(btNetDelete_Click);
                return;
            }
            btNetDelete.Click += new EventHandler(btNetDelete_Click);
            NetFileDeleteOrAbolish(FileManage_NetType.Delete);
        }

        /// <summary>
        /// 废止网络资料模板
        /// </summary>
        private void btNetAbolish_Click(object sender, EventArgs e)
        {
            // Same detach, left-click check and reattach pattern as the delete button, here for
            // abolishing.
            btNetAbolish.Click -= new EventHandler(btNetAbolish_Click);
            bool isLeft = btClickIsLeft(e);
            if(!isLeft)
            {
                btNetAbolish.Click += new EventHandler(btNetAbolish_Click);
                return;
            }
            btNetAbolish.Click += new EventHandler(btNetAbolish_Click);
            NetFileDeleteOrAbolish(FileManage_NetType.Abolish);
        }

        /// <summary>
        /// 生效网络资料模板
        /// </summary>
        private void btnNetEffect_Click(object sender, EventArgs e)
        {
            // Same detach, left-click check and reattach pattern, here for making the template
            // effective.
            btnNetEffect.Click -= new EventHandler(btnNetEffect_Click);
            bool isLeft = btClickIsLeft(e);
            if(!isLeft)
            {
                btnNetEffect.Click += new EventHandler(btnNetEffect_Click);
                return;
            }
            btnNetEffect.Click += new EventHandler(btnNetEffect_Click);
            NetFileDeleteOrAbolish(FileManage_NetType.Effect);
        }

        /// <summary>
        /// 导出网络范本文件
        /// </summary>
        private void btNetLeadOut_Click(object sender, EventArgs e)
        {
            try
            {
                // The detach, left-click check and reattach steps sit inside the try, so an
                // exception from btClickIsLeft is logged rather than thrown.
                btNetLeadOut.Click -= new EventHandler(btNetLeadOut_Click);
                bool isLeft = btClickIsLeft(e);
                if(!isLeft)
                {
                    btNetLeadOut.Click += new EventHandler(btNetLeadOut_Click);
                    return;
                }
                btNetLeadOut.Click += new EventHandler(btNetLeadOut_Click);
                Template tmpObj = GetNetCurrentSelectedRow();
                if(tmpObj != null)
                {
                    SaveFileDialog savefile = new SaveFileDialog();
                    savefile.Filter = "压缩文件(*.zip)|*.zip";
                    savefile.FilterIndex = 2;
                    savefile.RestoreDirectory = true;
                    
                    string exportFilePath;
                    string reportId;
                    string reportDownLoadUrl;
                    // On OK, NetDownRow and DownFunc are set before NetFileDownFunc so that the
                    // completion handler takes the export branch for this row. The target is the
                    // zip path the user chose; Cancel returns without a message.
                    if(savefile.ShowDialog() == DialogResult.OK)
                    {
                        exportFilePath = savefile.FileName;
                        savefile.Dispose();
                        reportId = tmpObj.templateId;
                        reportDownLoadUrl = tmpObj.templateDownUrl;
                        NetDownRow = tmpObj;
                        DownFunc = "导出";
                        NetFileDownFunc(reportDownLoadUrl,exportFilePath);
                    }
                    else
                    {
                        savefile.Dispose();
                        return;
                    }
                    // This message only says that the export started; the success or failure
                    // message comes from the export branch of fileDownload_FileTranOver.
                    string msg = "范本文件 " + tmpObj.templateName + " 的导出已开始";
                    FrmMessage.Show(msg);
                }
                else
                {
                    FrmMessage.Show("没有选中的范本数据");
                }
            }
            catch(Exception ex)
            {
                string excpMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: {0}", excpMsg), ex);
            }
        }

        /// <summary>
        /// 复制网络范本文件到本地
        /// </summary>
        private void btNetCopy_Click(object sender, EventArgs e)
        {
            try
            {
                btNetCopy.Click -= new EventHandler(btNetCopy_Click);
                bool isLeft = btClickIsLeft(e);
                if(!isLeft)
                {
                    btNetCopy.Click += new EventHandler(btNetCopy_Click);
                    return;
                }
                btNetCopy.Click += new EventHandler(btNetCopy_Click);
                Template tmpObj = GetNetCurrentSelectedRow();
                if(tmpObj != null)
                {
                    // Formatting with "{0}" turns the URL into a string, and a null URL becomes
                    // "".
                    string reportDownLoadUrl = string.Format("{0}", (tmpObj.templateDownUrl));

                    var rootDirSign = Path.DirectorySeparatorChar;
                    // Despite its name, this variable holds the template type. getCurrentTC maps
                    // it to a category, and when no category matches, the copy does nothing.
                    string templateName = tmpObj.templateType;

                    TemplateCategory currentTC = getCurrentTC(templateName, "", "");
                    if(currentTC != null)
                    {
                        string localDirRoot = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(currentTC) + rootDirSign;
                        // This is the same DownTemp path that DownFileOverOfBtDown checks, built
                        // here from the category of the selected row.
                        string DownloadFileDirPath = localDirRoot +
                            "DownTemp" + rootDirSign
                            + tmpObj.templateId;

                        // Opens the add form modally, prefilled with the row's name, type and
                        // industry. The download starts only if that form returns OK.
                        FrmMaterialsTemplateAdd form = new FrmMaterialsTemplateAdd(new NetTemplateTempClass { templateName = tmpObj.templateName, templateType = tmpObj.templateType, industryType = tmpObj.industryType });
                        DialogResult formResult = form.ShowDialog();
                        form.Dispose();
                        if(formResult == DialogResult.OK)
                        {
                            NetDownRow = tmpObj;
                            // "网络复制" sends the completion handler to DownFileOverOfBtNetCopy.
                            DownFunc = "网络复制";
                            NetFileDownFunc(reportDownLoadUrl, DownloadFileDirPath);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                string excpMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: ", excpMsg), ex);
            }
        }
        #endregion
        #region 查询和查询组件交互
        
        /// <summary>
        /// 查询组件，当鼠标离开时，触发的事件
        /// </summary>
        private void textBox1_MouseLeave(object sender, EventArgs e)
        {
            // An empty box gets the placeholder back and is marked as having no real text; any
            // other text marks it as real.
            if(textBox1.Text == "")
            {
                textBox1.Text = "请输入文件名称";
                textboxHasText = false;
            }
            else
                textboxHasText = true;
        }

        /// <summary>
        /// 查询组件，当鼠标进入时，触发的事件
        /// </summary>
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            if(!textboxHasText && "请输入文件名称".Equals(textBox1.Text))
                textBox1.Text = "";
        }


        /// <summary>
        /// 查询组件，当【查询组件】中，按键被按下，同时快捷键ctrl和Enter
        /// 查询的结果为，textbox的所有信息
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Fires when Ctrl or Return is released. Query errors are logged here rather than leaving the
            // key handler.
            if(e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Return)
            {
                try
                {
                    // Runs the same query as the query button, passing a null sender and null
                    // event arguments.
                    btQuery_Click(null, null);
                }
                catch(Exception ex)
                {
                    LogHelper.WriteLog("异常：" + ex.Message, ex);
                }
            }

        }

        #endregion
        #region 查询组件界面的控件布局

        private void FrmMaterialsTemplateManage_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            {
                /*当窗体变大，布局发送变化
                 * panel2是最底层的，包括panel8上方的信息*/
                var sz_panel2 = panel2.Width;
                var sz_plPagiNation = plPagiNation.Width;

                // Centers the pagination panel horizontally inside panel2. A width of 800 and a
                // pagination width of 300 give X = 250.
                plPagiNation.Location =
                        new System.Drawing.Point((sz_panel2 - sz_plPagiNation) / 2
                                                       , plPagiNation.Location.Y);

                // panelRound1 is 412 wide when panel8 is wider than 521 and 222 otherwise; a width
                // of exactly 521 falls into the last branch. panelRound2 always follows 6 px to
                // the right, so X 10 with width 412 puts it at 428.
                if(panel8.Size.Width > 521)
                {
                    int width = panel8.Width;

                    panelRound1.Size = new Size(412, panelRound1.Size.Height);

                    panelRound2.Location =
                        new System.Drawing.Point(panelRound1.Location.X + panelRound1.Width + 6, panelRound2.Location.Y);
                }
                else if(panel8.Size.Width < 521 && panel8.Width > 300)
                {
                    int width = panel8.Width;

                    panelRound1.Size = new Size(222, panelRound1.Size.Height);

                    panelRound2.Location =
                        new System.Drawing.Point(panelRound1.Location.X + panelRound1.Width + 6, panelRound2.Location.Y);
                }
                else
                {
                    int width = panel8.Width;

                    panelRound1.Size = new Size(222, panelRound1.Size.Height);

                    panelRound2.Location =
                        new System.Drawing.Point(panelRound1.Location.X + panelRound1.Width + 6, panelRound2.Location.Y);
                }

                // Column widths are recomputed after the panels move, for whichever file
                // management type is current.
                GridViewAutoColumnWidth(currentFileManageType);
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ", ex.Message), ex);
            }

        }

        private void btPageGO_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        #region 控制鼠标的形状
        public void MouseHoverToHand(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        #endregion

        /// <summary>
        /// Restores the default cursor and pairs with the hover handlers that set the hand cursor.
        /// </summary>
        public void MouseHoverLeaveToArr()
        {
            this.Cursor = Cursors.Default;
        }



        private void btQuery_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        #endregion

        #region gridcontrol的布局

        /// <summary>
        /// gridControl加载时，设置垂直滚动条
        /// </summary>
        private void gridControl1_Load(object sender, EventArgs e)
        {
            // The vertical scroll bar is set up both on load and on every size change.
            GridviewVScrollBarVisible();
        }
        /// <summary>
        /// gridControl的尺寸改变之后，需要调整gridControl的水平滚动条。
        /// </summary>
        private void gridControlTemplateMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                #region 垂直滚动条
                GridviewVScrollBarVisible();
                #endregion

                #region 水平滚动条
                // Looks for the grid's DevExpress horizontal scroll bar among its child controls;
                // if there is none, nothing is restyled.
                DevExpress.XtraEditors.HScrollBar hscrollBar = gridControlTemplateMain.Controls.OfType<DevExpress.XtraEditors.HScrollBar>().FirstOrDefault();
                if(hscrollBar != null)
                {
                    // The anchor is cleared while the bar is resized and moved so that anchoring
                    // does not shift it during the changes, and it is anchored to the bottom again
                    // afterwards.
                    hscrollBar.Anchor = AnchorStyles.None;

                    // LayoutChanged comes before GetViewInfo so that the column panel rectangle
                    // reflects the new grid size, and the bar is then made exactly that wide.
                    gridViewTemplateMain.LayoutChanged();
                    var vi = gridViewTemplateMain.GetViewInfo() as GridViewInfo;

                    var skinName = hscrollBar.LookAndFeel.SkinName;
                    hscrollBar.LookAndFeel.SkinName = "Seven Classic";
                    hscrollBar.Height = 20;
                    hscrollBar.Width = vi.ViewRects.ColumnPanel.Width;
                    // Shifts the bar 2 px up from its current position each time this handler
                    // runs.
                    hscrollBar.Location = new Point(hscrollBar.Location.X, hscrollBar.Location.Y - 2);

                    hscrollBar.Anchor = AnchorStyles.Bottom;
                }
                #endregion
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ", ex.Message), ex);
            }

        }
        #endregion

        #region 范本类别，修改滚动条位置

        private void cmbTemplateType_MouseDown(object sender, MouseEventArgs e)
        {
            // Restyles the combo's vertical scroll bar when the combo is pressed: 2 px further
            // left, 20 px wide and anchored to the right, with the anchor cleared during the
            // change as in the grid handler.
            DevExpress.XtraEditors.VScrollBar vscrollBar = cmbTemplateType.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();
            if(vscrollBar != null)
            {
                vscrollBar.Anchor = AnchorStyles.None;

                vscrollBar.Location = new Point(vscrollBar.Location.X - 2, vscrollBar.Location.Y);

                vscrollBar.LookAndFeel.SkinName = "Seven Classic";
                vscrollBar.Height = vscrollBar.Height;
                vscrollBar.Width = 20;

                vscrollBar.Anchor = AnchorStyles.Right;
            }
        }
        #endregion

        /// <summary>
        /// KeyPress fires before the typed character is inserted, so clearing the placeholder here
        /// leaves only the new character in the box.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string _textContent = textBox1.Text.Trim();
                if(!string.IsNullOrEmpty(_textContent) && _textContent.Contains("请输入文件名称"))
                {
                    textBox1.Text = "";
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("当输入数据时，对数据文件中的内容进行判断,异常:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Text that is blank or only whitespace, such as "  ", is replaced by the placeholder when
        /// focus leaves.
        /// </summary>
        private void textBox1_LostFocus(object sender, EventArgs e)
        {
            try
            {
                string _textContent = textBox1.Text.Trim();
                if(string.IsNullOrEmpty(_textContent))
                {
                    textBox1.Text = "请输入文件名称";
                    textboxHasText = false;
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("当输入数据时，对数据文件中的内容进行判断,异常:" + ex.Message, ex);
            }
        }

        private void gridViewTemplateMain_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridHitInfo hInfo = gridViewTemplateMain.CalcHitInfo(e.Location);
                if(hInfo == null)
                    return;
                // Shows the hand cursor only over row cells whose column field name contains
                // "edit" in any case, so "btnEdit" matches. It returns early when the hand is
                // already set.
                if(hInfo.InRowCell && !string.IsNullOrEmpty(hInfo.Column.FieldName)
                       && hInfo.Column.FieldName.ToLower().Contains("edit"))
                {
                    if(gridControlTemplateMain.Cursor == Cursors.Hand)
                    {
                        return;
                    }
                    else
                        gridControlTemplateMain.Cursor = Cursors.Hand;
                }
                else
                {
                    gridControlTemplateMain.Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("gridControl的button按钮，鼠标形状变换异常", ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container only for explicit disposal, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
