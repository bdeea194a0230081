/*
 * Event handlers for the materials-template form. A toolbox menu opens below a clicked rectangle.
 * A local template row is resolved to a file path and handed, with flags, to an external checking
 * executable started as a separate process. Clicking an edit cell in the online list opens a modal
 * history dialog, and hovering over that cell changes the cursor. A batch update dialog opens over
 * the form's table. Each selected row's audit-state code sets the action button's caption and the
 * `_currentState` field that the button's later action reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObjectListViewEx;
using System.Diagnostics;
using WELRITEC.MaterialsManager.Controllers;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        #region 工具栏菜单调用

        private void FrmMaterialsTemplateManageExeSingleNew_ToolsClick(object sender, EventArgs e)
        {
            // The menu opens 2 pixels below the rectangle's bottom edge.
            int yOffsetHeight = 2;
            // The sender must be a boxed Rectangle or the cast throws. Screen coordinates are the
            // form's Left/Top plus the rectangle's position: form (100,50) and rect X 20, Y 10,
            // Height 30 gives (120, 92).
            Rectangle obtains = (Rectangle)sender;
            this.toolBoxMenuStrip.Show(
                this.Left + obtains.Left,
                obtains.Y + this.Top + obtains.Height + yOffsetHeight);
        }

        /// <summary>
        /// Unhooks the list's CellClick handler while the check tool is launched, then hooks it
        /// back so exactly that subscription is restored afterwards.
        /// </summary>
        private void CheckTemplateContent(TemplateCategoryItem row)
        {
            //清除右键菜单
            this.olvLocalList.CellClick -= olvOnlineCacheList_CellClick;
            // The category is looked up by the row's TemplateCode and determines which instance
            // directory the row's relative file path is joined to.
            TemplateCategory category = getCurrentTC("", "", row.TemplateCode);               
            string localInstanceAbsPath = WELRITEC.MaterialsManager.Controllers.MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(category);
            // Path.Combine returns row.filePath alone if it is already rooted.
            string fullPath = Path.Combine(localInstanceAbsPath, row.filePath);
            CheckFile(fullPath, row.name, true, false);
            //增加右键菜单
            this.olvLocalList.CellClick += olvOnlineCacheList_CellClick;             
        }

        private bool CheckFile(string fileFullPath, string fileName, bool autoStart, bool noneQuesAutoClose)
        {
            // The IsSuCai flag is true only when ExeStartType equals "single" ignoring case.
            bool IsSuCai = false;
            //素材工具
            if (ExeStartType.ToLower() == "single")
            {
                IsSuCai = true;
            }
            //“BookMarkMonitoringTool.exe”这个工具，可以启动范本检查工具
            string path = MaterialsTemplateController.Manager.GetConfigPathByCombine("utils\\welritec_fbjc\\BookMarkMonitoringTool.exe");
            string autoArgs = string.Empty;
            // Builds a single argument string of key=value pairs joined by '&'. Booleans format as
            // "True"/"False", for example "AutoStart=True&NoneQuesAutoClose=False".
            autoArgs = "FileFullPath=" + fileFullPath + string.Format("&AutoStart={0}", autoStart) + string.Format("&NoneQuesAutoClose={0}", noneQuesAutoClose) + "&FileName=" + fileName + string.Format("&IsSuCai={0}", IsSuCai);
            // Returns true once the process has been started, without waiting for it. Returns
            // false and only logs when the executable is missing, so callers get no dialog.
            if (System.IO.File.Exists(path))
            {
                LogHelper.WriteLog(">>>范本检查工具启动参数【检查】:" + autoArgs);
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = path;
                info.Arguments = autoArgs;
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                LogHelper.WriteLog("异常：无法找到范本检查工具【" + path + "】，请确认目录【" + Path.GetDirectoryName(path) + "】是否存在");
                return false;
            }
            return true;
        }

        #endregion 工具栏菜单调用
        #region 网上废标件事件



        /// <summary>
        /// 选中历史操作列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvNetWordList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks outside any row are ignored.
                if (e.Item == null || e.Item.RowObject == null)
                {
                    return;
                }
                NetTemplateTempClass selectItem = e.Item.RowObject as NetTemplateTempClass;
                // Only cells whose hit-test UserData is the edit operation open the dialog; any
                // other click does nothing. A failed cast or null row lands in the catch and is
                // only logged.
                if (e.HitTest.UserData != null)
                {
                    if ((TemplateOperTypes)e.HitTest.UserData == TemplateOperTypes.edit)
                    {
                        //执行修改操作列表
                        using (FrmHistoricalOperationList frm = new FrmHistoricalOperationList(selectItem.HistoryVersionsList))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看历史版本异常，", ex);
            }
        }

        private void olvNetWordList_CellOver(object sender, CellOverEventArgs e)
        {
            // Over a non-edit cell with UserData set, the cursor is left as it was; only a null
            // UserData resets it to Default.
            if (e.HitTest.UserData != null)
            {
                if ((TemplateOperTypes)e.HitTest.UserData == TemplateOperTypes.edit)
                {
                    (sender as ObjectListView).Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            else
            {
                (sender as ObjectListView).Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        #endregion 网上废标件事件
        #region 更新
        /// <summary>
        /// 批量更新按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBatchUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is opened only when the local list has rows; it receives the full
                // table dtALL, the current row and the referenced-file directory.
                if (olvLocalList.Items.Count > 0)
                {
                    TemplateCategoryItem selectModel = GetCurrentSelectedRow();                    
                    using (FrmReferencedTemplateList referencedDataBaseTemplate = new FrmReferencedTemplateList(this.dtALL, selectModel, _referencedFileDir))
                    {
                        referencedDataBaseTemplate.ShowDialog();
                    }
                }
                else
                {
                    FrmMessage.Show("没有可更新的素材文件");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("批量更新异常，", ex);
                FrmMessage.Show("批量更新异常，原因：" + ex.Message);
            }
        }


        #endregion 更新
        #region 网上模板操作

        /// <summary>
        /// 选择网上互查件的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvNetWordList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (olvNetWordList.SelectedItem != null && olvNetWordList.SelectedItem.RowObject != null)
                {
                    NetTemplateTempClass tempRow = olvNetWordList.SelectedItem.RowObject as NetTemplateTempClass;
                    btnNetEffect.Text = tempRow.auditState == "02" ? "生效" : "审核";

                    // The caption set earlier is overwritten here. Codes "00" and "03" share the
                    // Examine action. An unknown code leaves the caption "审核" but keeps the
                    // previous _currentState, so caption and state can disagree.
                    string btnTxt = "审核";
                    switch (tempRow.auditState)
                    {
                        case "00":
                        case "03":
                            btnTxt = "审核";
                            _currentState = FileManage_NetType.Examine;
                            break;
                        case "01":
                            btnTxt = "废止";
                            _currentState = FileManage_NetType.Abolish;
                            break;
                        case "02":
                            btnTxt = "生效";
                            _currentState = FileManage_NetType.Effect;
                            break;
                    }
                    btnNetEffect.Text = btnTxt;
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("选择文件异常，原因：" + ex.Message);
            }
        }



        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: managed components are released only on explicit
            // disposal, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
