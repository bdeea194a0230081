/*
 * Builds the template-type navigation for this template manager window and reacts to selections in
 * it. LoadInfos fetches the category list from MaterialsTemplateController and hands it to one of
 * two builders: a CtrlNavigations tree for "single" start mode, or a stack of UCButtonItem buttons
 * for "multi" mode. Either path ends by setting currentTypeCode and cmbTemplateTypeText and
 * calling BtQueryClickMessageShow to query the grid. Several form fields are shared across calls:
 * BeforeTypeCode (previous button), beforeSelectedChapter (previous code for column layout) and
 * _selectedTemplateCategory (current category). The rest opens a row for editing and marks it
 * edited in the local list, and handles the borderless window's buttons, dragging and border
 * painting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Diagnostics;
using System.IO;
using Comm.Library;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Controllers;
using System.Xml.Linq;
using Comm.Controls;
using WELRITEC.AppFrame;
using WELRITEC.Membership.Interface;
using WELRITEC.Membership;
using WELRITEC.MaterialsManager.Common;
using System.Linq;
using Comm.Controls.VCL;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 范本管理器
    /// </summary>
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        #region 加载数据

        /// <summary>
        /// Rebuilds the navigation panel from scratch, so it can be called again to reload. Any
        /// exception is only logged, and the panel may be left empty with no message to the user.
        /// </summary>
        private void LoadInfos(string exeStartType)
        {
            try
            {
                //清空导航菜单内容
                pnlTemplateALLList.Controls.Clear();
                //加载范本类型菜单
                listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTypeList();

                // With no categories returned, the panel stays cleared and neither builder runs.
                if (listTemplateType.Count > 0)
                {
                    //可执行类型
                    if (!string.IsNullOrEmpty(exeStartType))
                    {
                        //过滤掉启动类型不是当前类型的菜单项
                        List<TemplateCategory> listNavTemplateCategoryStartType = listTemplateType.FindAll(c => !string.IsNullOrEmpty(c.ExeStartType) && c.ExeStartType.ToLower().Equals(exeStartType.ToLower()));
                        // Filtering applies only when at least one category matches the start type
                        // case-insensitively. If none matches, the full unfiltered list is kept
                        // rather than an empty one.
                        if (null != listNavTemplateCategoryStartType && listNavTemplateCategoryStartType.Count > 0)
                        {
                            listTemplateType.Clear();
                            listTemplateType.AddRange(listNavTemplateCategoryStartType);
                        }
                        // Dispatches on the form's ExeStartType value, lower-cased. Any value
                        // other than "multi" or "single" builds no navigation.
                        switch (ExeStartType.ToLower())
                        {
                            case "multi":
                                MultiTemplateLoad(listTemplateType);
                                break;
                            case "single":
                                SingleTemplateLoad(listTemplateType);
                                break;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("异常" + ex.Message, ex);
            }
        }

        /// <summary>
        /// (product,commonFunction,procurement)加载
        /// </summary>
        /// <param name="currentlist"></param>
        private void SingleTemplateLoad(List<TemplateCategory> currentlist)
        {
            // A null or empty list leaves the panel untouched, so nothing is selected or queried.
            if (null != currentlist && currentlist.Count > 0)
            {
                int toolsbarheight = pnlTemplateTypeTitle.Height;
                // Only categories whose isShow is "true", in any letter case, appear in the tree.
                List<TemplateCategory> navTemplateTyplist = currentlist.FindAll(c => !string.IsNullOrEmpty(c.isShow) && c.isShow.ToLower().Equals("true"));
                //当前选择的参数项导航菜单
                pnlTemplateALLList.Controls.Clear();
                //添加右上角功能菜单
                pnlTemplateALLList.Controls.Add(pnlTemplateTypeTitle);
                // The tree fills the panel below the title bar with a 1-pixel margin. For example,
                // a 300x600 panel with a 40-pixel title gives a 298x558 tree at (1, 41). Anchoring
                // on all four sides keeps that margin when the panel resizes.
                CtrlNavigations nav = new CtrlNavigations(navTemplateTyplist);
                nav.Size = new Size(this.pnlTemplateALLList.Width - 2, this.pnlTemplateALLList.Height - pnlTemplateTypeTitle.Height - 2);
                nav.Location = new System.Drawing.Point(1, pnlTemplateTypeTitle.Height + 1);
                nav.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                nav.BringToFront();
                // Later clicks in the tree arrive through navTemplateItemClick with the clicked
                // category as sender.
                nav.ShowTemplateInfoEvent += navTemplateItemClick;
                pnlTemplateALLList.Controls.Add(nav);
                // The title bar was added before the tree, so it is raised again to stay above the
                // tree.
                pnlTemplateTypeTitle.BringToFront();
                // If the tree already has a selected category right after construction, that
                // category's data is loaded at once, giving an initial grid without a click.
                if (null != nav.tlvType.SelectedObject)
                {
                    TemplateCategory templateCategory = nav.tlvType.SelectedObject as TemplateCategory;
                    this._selectedTemplateCategory = templateCategory;
                    string selectedCode = templateCategory.code.ToString();
                    string selectedName = templateCategory.Name.ToString();
                    TemplateFirstLoadData(selectedName, selectedCode, templateCategory);
                }
            }
        }
        /// <summary>
        /// 导航区域点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navTemplateItemClick(object sender, MouseEventArgs e)
        {
            try
            {
                // CtrlNavigations raises this event with the TemplateCategory itself as sender,
                // not a control. If that is not the case, the null dereference on the next line
                // lands in the catch and is only logged.
                TemplateCategory templateCategory = sender as TemplateCategory;
                this._selectedTemplateCategory = templateCategory;
                // Unlike the initial load in SingleTemplateLoad, a click also records the
                // category's referenced-file directory.
                this._referencedFileDir = templateCategory.ReferencedFileDirectory;
                string selectedCode = templateCategory.code;
                string selectedName = templateCategory.Name;
                this.TemplateFirstLoadData(selectedName, selectedCode, templateCategory);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// (biddingFile,prequalificationFile,procurementFile)加载
        /// </summary>
        /// <param name="currentlist"></param>
        private void MultiTemplateLoad(List<TemplateCategory> currentlist)
        {
            int toolsbarheight = pnlTemplateTypeTitle.Height;
            // Filters the form's listTemplateType field, which LoadInfos has already narrowed,
            // keeping only isShow "true" categories.
            List<TemplateCategory> navTemplateTyplist = listTemplateType.FindAll(c => !string.IsNullOrEmpty(c.isShow) && c.isShow.ToLower().Equals("true"));
            // Walks the categories from last to first, so the first category's button is the last
            // one added to the panel.
            for (int i = navTemplateTyplist.Count - 1; i >= 0; i--)
            {
                // Categories without a name get no button but still reach the title-bar add below.
                if (!string.IsNullOrEmpty(navTemplateTyplist[i].Name))
                {
                    UCButtonItem uc = new UCButtonItem();
                    // A failure while filling in a button is logged, and the partly set-up button
                    // is still added to the panel.
                    try
                    {
                        uc.ID = navTemplateTyplist[i].code;
                        uc.Title = navTemplateTyplist[i].Name;
                        uc.name = navTemplateTyplist[i].Name;

                        if (!string.IsNullOrEmpty(navTemplateTyplist[i].imagePath))
                        {
                            // An image is attached only when the path is non-empty and the
                            // resolved file exists; see tryToAddImage.
                            tryToAddImage(uc, navTemplateTyplist[i].imagePath);
                        }
                        uc.Dock = DockStyle.Top;
                        uc.Size = new Size(pnlTemplateTypeTitle.Width - 16, uc.Height);
                        uc.Location = new Point(0, uc.Height * i + toolsbarheight);
                        // Every button shares one click handler, which tells buttons apart by
                        // their ID (the category code).
                        uc.MouseClick += new MouseEventHandler(NavigationMouseClick);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                    pnlTemplateALLList.Controls.Add(uc);
                }
                // Runs on each pass of the loop, including for skipped categories, so the title
                // bar is re-added to the panel repeatedly.
                pnlTemplateALLList.Controls.Add(pnlTemplateTypeTitle);
            }

            if (pnlTemplateALLList.Controls.Count > 0)
            {
                // Scanning from the end finds the last UCButtonItem added, which is the first
                // named category in list order. For example, categories A, B, C are added as C, B,
                // A, so A is met first and becomes the default selection.
                for (int j = pnlTemplateALLList.Controls.Count - 1; j >= 0; j--)
                {
                    if (pnlTemplateALLList.Controls[j] is UCButtonItem)
                    {
                        UCButtonItem navigationUserControl = pnlTemplateALLList.Controls[j] as UCButtonItem;
                        SetNavigationBackColor(navigationUserControl);
                        // The default button's name and code become the current type before the
                        // query runs, the same state NavigationMouseClick sets on a click.
                        cmbTemplateTypeText = navigationUserControl.name;
                        currentTypeCode = navigationUserControl.ID;
                        BtQueryClickMessageShow(true, 1, 1, 0);
                        break;
                    }
                }
            }

            // Re-enables the toolbar buttons whether or not any button was created.
            SetBtnIsEnable(true);
        }

        /// <summary>
        /// 列表初始化数据加载
        /// </summary>
        /// <param name="selectedName"></param>
        /// <param name="selectedCode"></param>
        /// <param name="templateCategory"></param>
        private void TemplateFirstLoadData(string selectedName, string selectedCode, TemplateCategory templateCategory = null)
        {
            try
            {
                string name = selectedName;
                string code = selectedCode;
                // The column and layout changes in this block apply only in local-file mode;
                // network mode skips straight to the query.
                if (currentFileManageType == FileManageType.LocalFile)
                {
                    bool isOpeningList = false;
                    // If the previously shown code needed special columns (bid opening list or
                    // bookmark manager), they are hidden first. This way they do not carry over to
                    // the newly selected type.
                    if (!string.IsNullOrEmpty(beforeSelectedChapter) && (beforeSelectedChapter.ToLower().Equals("bidopeninglist") || beforeSelectedChapter.ToLower().Equals("bookmarkmanager")))
                    {
                        SetGridColumnVisible(currentFileManageType, false);
                    }
                    //开标一览表的时候需要相应的列
                    if (!string.IsNullOrEmpty(code) && code.ToLower().Equals("bidopeninglist"))
                    {
                        // Shows the extra columns only for the bid opening list, after any reset
                        // above. Selecting it twice in a row therefore still ends with the columns
                        // visible.
                        SetGridColumnVisible(currentFileManageType, true);
                    }
                    //模板工作区域
                    if (!string.IsNullOrEmpty(code) && code.ToLower().Equals("bookmarkmanager"))
                    {
                        // The bookmark manager is the only code for which FormToInit gets true as
                        // its last argument.
                        FormToInit(currentFileManageType, false, false, true);
                    }
                    else
                    {
                        FormToInit(currentFileManageType, false, false, false);
                    }

                }
                //按钮菜单初始化后；执行列表初始化数据加载
                beforeSelectedChapter = code;
                // beforeSelectedChapter is updated before the query, so the next call compares
                // against this code. NavItemClick does nothing when code or name is empty.
                NavItemClick(code, name);
                MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                // The batch-update panel shows only when IsReferenced is exactly "true"
                // (case-sensitive here, unlike the isShow checks). It is then hidden again in
                // network mode.
                if (templateCategory != null && !string.IsNullOrEmpty(templateCategory.IsReferenced) && templateCategory.IsReferenced == "true")
                    this.pnlBatchUpdate.Visible = true;
                else
                    this.pnlBatchUpdate.Visible = false;
                //网络版不能批量更新
                if (currentFileManageType == FileManageType.NetWorkFile)
                    this.pnlBatchUpdate.Visible = false;
                /////////////////////提示文字设置/////////////////////////////////

                if (!string.IsNullOrEmpty(code))
                {
                    // Only two codes show a hint; any other non-empty code clears and hides the
                    // hint area. An empty code leaves whatever hint was already shown.
                    switch (code.ToLower())
                    {
                        case "biddersinstructions":
                            string msg = "该模块适用于制作投标人须知和申请人须知";
                            SetTigLocal(msg);
                            break;
                        case "evaluationfile":
                            string affectingClause = "该模块也适用于资格审查评审办法";
                            SetTigLocal(affectingClause);
                            break;
                        default:
                            SetTigLocal("", false);
                            break;
                    }
                }
                SetBtnIsEnable(true);
                // Ends by hiding the progress display. The catch does the same, so the bar is
                // cleared on both outcomes.
                this.UpdateProgressBarInfo(false, 5, "数据查询中...");
            }
            catch (Exception ex)
            {
                this.UpdateProgressBarInfo(false, 5, "数据查询中...");
                LogHelper.WriteLog("模板类型切换过程中数据查询异常，异常原因:" + ex.Message, ex);
                SetBtnIsEnable(true);
            }
        }

        /// <summary>
        /// 温馨提示区域的文字设置
        /// </summary>
        /// <param name="tigMsg"></param>
        /// <param name="isSetTigValue"></param>
        public void SetTigLocal(string tigMsg, bool isSetTigValue = true)
        {
            try
            {
                // A null tigMsg makes Trim throw, and that is caught and logged below. Both
                // branches marshal onto the UI thread through Invoke, so the method can be called
                // from worker threads.
                if (!string.IsNullOrEmpty(tigMsg.Trim()))
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        string alert = "温馨提示:";
                        // Half the header width is the limit for right-aligning the hint.
                        int widthHelf = pnlTemplateHeader.Width / 2;
                        //设置温馨提示文字
                        if (isSetTigValue)
                            this.lblTig.Text = alert + tigMsg;
                        ///控制温馨提示信息的显示区域，顶端对齐左端对齐

                        pnlTig.Size = new Size(lblTig.Width + 10, pnlTig.Height);
                        // A hint wider than half the header starts at the header's middle;
                        // otherwise it is right-aligned with a 10-pixel gap. For example, with an
                        // 800-pixel header and a 200-pixel label, the panel is 210 wide and sits
                        // at x = 800 - 210 - 10 = 580. A 450-pixel label gives 460 > 400, so x =
                        // 400.
                        if (pnlTig.Width > widthHelf)
                        {
                            pnlTig.Location = new Point(widthHelf, pnlTig.Location.Y);
                        }
                        else
                        {
                            pnlTig.Location = new Point(pnlTemplateHeader.Width - pnlTig.Width - 10, pnlTig.Location.Y);
                        }

                        pnlTig.Visible = true;
                        pnlTig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    }));
                }
                else if (string.IsNullOrEmpty(tigMsg.Trim()) && !isSetTigValue)
                {
                    // An empty message clears and hides the hint only when isSetTigValue is false.
                    // An empty message with isSetTigValue true changes nothing.
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        lblTig.Text = "";
                        pnlTig.Visible = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 菜单点击相关处理
        /// </summary>
        /// <param name="SelectedCode">菜单项的Code</param>
        /// <param name="SelectedName">菜单项的Name</param>
        public void NavItemClick(string SelectedCode, string SelectedName)
        {
            // Both code and name must be non-empty, or the current type and grid are left
            // unchanged.
            if (!string.IsNullOrEmpty(SelectedCode) && !string.IsNullOrEmpty(SelectedName))
            {
                currentTypeCode = SelectedCode;
                cmbTemplateTypeText = SelectedName;
                // Passes false as the first argument, where the button-click and multi-mode
                // default paths pass true.
                BtQueryClickMessageShow(false, 1, 1, 0);
            }
        }

        //尝试为控件添加图片
        private void tryToAddImage(UCButtonItem control, string imagePath)
        {
            try
            {
                if (null != control && !string.IsNullOrEmpty(imagePath))
                {
                    // The controller resolves the category's image path against its root. The
                    // image is set only if the resolved file exists, so a missing image leaves the
                    // button without one and is not an error.
                    string imagefilePath = MaterialsTemplateController.Manager.GetTemplateTypeImageFromRoot(imagePath);
                    if (File.Exists(imagefilePath))
                    {
                        control.imagePath = imagefilePath;
                        control.Image = new Bitmap(imagefilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("控件尝试加载图片异常，异常:" + ex.Message, ex);
            }
        }

        #endregion 加载数据

        #region 菜单相关

        /// <summary>
        /// 菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigationMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only left clicks change the selection; any other button just hides the progress
                // bar at the end.
                if (e.Button == MouseButtons.Left)
                {
                    if (!progressbar.Visible)
                    {
                        this.progressbar.Visible = true;
                    }
                    UCButtonItem uc = sender as UCButtonItem;
                    // Clicking the already selected type hides the progress bar and returns
                    // without re-querying.
                    if (this.currentTypeCode == uc.ID)
                    {
                        if (this.progressbar.Visible)
                        {
                            this.progressbar.Visible = false;
                        }
                        return;
                    }
                    // The outgoing code must be saved before currentTypeCode changes, because
                    // SetNavigationBackColor and ControlUpdateStatus use BeforeTypeCode to find
                    // the button to un-highlight.
                    BeforeTypeCode = currentTypeCode;
                    // The handler is detached from this button while the switch is made and
                    // re-attached after the highlight is set.
                    uc.MouseClick -= new MouseEventHandler(NavigationMouseClick);
                    currentTypeCode = uc.ID;
                    cmbTemplateTypeText = uc.name;
                    // Resets the search box to its grey placeholder text, so the new type is
                    // queried without the previous filter.
                    txtQueryName.Text = "请输入文件名称";
                    txtQueryName.ForeColor = Color.FromArgb(163, 163, 163);
                    // The worker thread does nothing but Invoke back onto the UI thread, which is
                    // busy in this handler. The query therefore runs once the UI thread is free
                    // again, after the highlight below has been requested.
                    Thread thread = new Thread(() =>
                    {
                        this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                        {
                            BtQueryClickMessageShow(true, 1, 1, 0);
                        }));
                    });
                    thread.Start();
                    SetNavigationBackColor(uc);
                    uc.MouseClick += new MouseEventHandler(NavigationMouseClick);
                }
                // Hides the progress bar on every path through the handler, including right after
                // the query has been queued.
                this.progressbar.Visible = false;
            }
            catch (Exception ex)
            {
                this.progressbar.Visible = false;
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 选择菜单项后的回调处理
        /// </summary>
        /// <param name="uc"></param>
        private void SetNavigationBackColor(UCButtonItem uc)
        {
            try
            {
                // Each button falls into one of three cases: the newly selected one is
                // highlighted, the previous one (BeforeTypeCode) is un-highlighted, and any other
                // button is reset to white if it is not white already.
                foreach (Control control in pnlTemplateALLList.Controls)
                {
                    if (control is UCButtonItem)
                    {
                        UCButtonItem item = (UCButtonItem)control;
                        if (item.ID == uc.ID)
                        {
                            //菜单项集合。
                            var navTemplateTyplist = listTemplateType.FindAll(c => !string.IsNullOrEmpty(c.isShow) && c.isShow.ToLower().Equals("true"));
                            //按照菜单项的ID为选择条件去筛选菜单项当前的菜单咨询
                            var nav = navTemplateTyplist.Where(r => r.code == item.ID).Take(1).SingleOrDefault();
                            this._selectedTemplateCategory = nav;
                            // The highlight is applied through a thread that Invokes back to the
                            // UI thread, so it runs after the current handler returns.
                            Thread thread = new Thread(delegate ()
                            {
                                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                                {
                                    //设置菜单项的状态为选择
                                    ControlUpdateStatus(item, true, uc.ID);
                                }));
                            });
                            thread.Start();
                        }
                        else if (!string.IsNullOrEmpty(BeforeTypeCode) && BeforeTypeCode.Equals(item.ID))
                        {
                            Thread thread = new Thread(delegate ()
                            {
                                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                                {
                                    //设置菜单项的状态为非选择
                                    ControlUpdateStatus(item, false, "");
                                }));
                            });
                            thread.Start();
                        }
                        else
                        {
                            // Buttons already white are skipped, so only stray highlighted buttons
                            // are repainted.
                            if (item.LabelBackColor == Color.White)
                            {
                                continue;
                            }
                            item.LabelBackColor = Color.White;
                            item.PanelBackColor = Color.White;
                            item.LabelForeColor = Color.Black;
                            item.SelectedImageVisible = false;

                            if (!string.IsNullOrEmpty(BeforeTypeCode) && BeforeTypeCode.Equals(item.ID))
                            {
                                item.UpdateNameImage(false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 菜单项的状态管理回调
        /// </summary>
        /// <param name="item"></param>
        /// <param name="UpdateNameImage"></param>
        /// <param name="navigationUserControlID"></param>
        public void ControlUpdateStatus(UCButtonItem item, bool UpdateNameImage, string navigationUserControlID)
        {
            try
            {
                // True means selected: selection colours, white text and the selected image are
                // shown.
                if (UpdateNameImage)
                {
                    item.LabelBackColor = btnRoundBackColor;
                    item.PanelBackColor = btnRoundBackColor;
                    item.LabelForeColor = Color.White;
                    item.SelectedImageVisible = true;
                    // The name image is left unchanged when the selected ID equals BeforeTypeCode.
                    if (!string.IsNullOrEmpty(BeforeTypeCode) && BeforeTypeCode.Equals(navigationUserControlID))
                    {
                        return;
                    }
                    item.UpdateNameImage(UpdateNameImage);
                }
                else
                {
                    item.SelectedImageVisible = false;
                    item.LabelBackColor = Color.White;
                    item.PanelBackColor = Color.White;
                    item.LabelForeColor = Color.Black;

                    //如果存储的类型类型为当前类型的话进行重置
                    if (!string.IsNullOrEmpty(BeforeTypeCode) && BeforeTypeCode.Equals(item.ID))
                    {
                        item.UpdateNameImage(false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("模板类型状态更新" + ex.Message, ex);
            }
        }
        #endregion
        #region 编号列的按钮点击

        private void repositoryItemButtonEdit1_Click(TemplateCategoryItem row)
        {
            if (row != null)
            {
                // A row without an id cannot be matched against the reloaded list, so the user is
                // told the file cannot be found and nothing is opened.
                string rowid = !string.IsNullOrEmpty(row.id) ? row.id.ToString() : string.Empty;
                if (string.IsNullOrEmpty(rowid))
                {
                    LogHelper.WriteLog("范本文件的GuidID为空");
                    FrmMessage.Show("找不到对应的范本文件");
                    return;
                }

                if (!string.IsNullOrEmpty(row.TemplateCode))
                {
                    // For these two codes, editing is refused while RunningInstance reports a
                    // process. Procurement files, which also use the external tool, are not
                    // checked here.
                    if (row.TemplateCode.ToLower().Equals("biddingfile") || row.TemplateCode.ToLower().Equals("prequalificationfile"))
                    {
                        Process curProcess = MaterialsTemplateController.Manager.RunningInstance();
                        if (curProcess != null)
                        {
                            FrmMessage.Show("范本制作工具已启动并正在编辑");
                            return;
                        }
                    }
                }
                string templateFileName = row.TemplateName.ToString();
                // Looks up the row's category by template code and rereads that category's item
                // list. The row is then matched against the stored entry by id, not used directly.
                var tc = getCurrentTC("", "", row.TemplateCode);
                List<TemplateCategory> fileDirList = new List<TemplateCategory>();
                fileDirList.Add(tc);
                List<TemplateCategoryItem> itemlist = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(fileDirList);
                if (null != itemlist && itemlist.Count > 0)
                {
                    TemplateCategoryItem item = itemlist.Find(c => !string.IsNullOrEmpty(c.id) && c.id.Equals(rowid));
                    //文件地址
                    if (null != item)
                    {
                        // The file location is the category's instance directory joined with the
                        // item's relative filePath by a backslash.
                        string fileDirectory = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(tc), item.filePath);
                        this.UpdateProgressBarInfo(true, 15, "启动编辑...");
                        try
                        {
                            string fileName = "";
                            // When the category sets isGetSingleXmlFileName to "true", the default
                            // file name is taken from the first entry of the folder's single-file
                            // base info. An empty result leaves the name empty.
                            if (!string.IsNullOrEmpty(tc.isGetSingleXmlFileName)
                                    && "true".Equals(tc.isGetSingleXmlFileName.ToLower()))
                            {
                                List<TemplateCategoryItem> singleList = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(fileDirectory);
                                if (null != singleList && singleList.Count > 0)
                                {
                                    fileName = singleList[0].defaultFileName;
                                }
                            }
                            // If the path is itself an existing file whose name contains "doc" in
                            // any case, it is split into folder and file name. That name replaces
                            // any name read from the base info.
                            if (File.Exists(fileDirectory) && Path.GetFileName(fileDirectory).ToLower().Contains("doc"))
                            {
                                fileName = Path.GetFileName(fileDirectory);
                                fileDirectory = Path.GetDirectoryName(fileDirectory);
                            }

                            //处理参数
                            string paraStr = MaterialsTemplateController.Manager.GetTemplateToolParaStr(fileDirectory, row.TemplateName, row.TemplateCode, "", "", row.professionalName, row.professionalCode, row.id, row.isBiddingDocStruVisble, fileName);
                            // The bid opening list also needs its sub type passed to the editor.
                            if (row.TemplateCode.ToLower().ToString().Equals("bidopeninglist"))
                            {
                                paraStr += string.Format("&bidOpenListSubType={0}", row.bidOpenListSubType).ToString();
                            }
                            if (!string.IsNullOrEmpty(row.name))
                            {
                                // Any '&' is removed from the name before it is appended, since
                                // '&' separates the parameters. For example, "A&B" becomes
                                // "&name=AB".
                                string temName = row.name.Replace("&", "");
                                paraStr += string.Format("&name={0}", temName);
                            }
                            // The logged copy is taken before the access token, user name and
                            // password are appended, so the log line written below does not
                            // include them.
                            string paraStrForLog = paraStr;
                            paraStr += string.Format("&accessToken={0}", Consts.AccessToken);
                            paraStr += string.Format("&userName={0}", Consts.UserName);
                            paraStr += string.Format("&password={0}", Consts.Password);
                            if (!string.IsNullOrEmpty(paraStr))
                            {
                                this.toolTipController1.Dispose();
                                // The configuration list is read once and then kept in listConfig
                                // for later edits.
                                if (null == listConfig)
                                {
                                    listConfig = MaterialsTemplateController.Manager.GetConfigList();
                                }
                                // If the configuration list is empty, no editor is opened, but the
                                // code still goes on to the base-info update and marks the row
                                // edited.
                                if (null != listConfig && listConfig.Count > 0)
                                {
                                    try
                                    {
                                        if (string.IsNullOrEmpty(row.TemplateCode))
                                        {
                                            this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                            FrmMessage.Show("模板类型获取异常");
                                            LogHelper.WriteLog("模板类型Code获取异常");
                                            return;
                                        }
                                        // These three codes start the external program named by
                                        // the exefilepath config key, with the whole parameter
                                        // string quoted as one argument. Process.Start does not
                                        // wait, so the status update below runs while the tool is
                                        // still open.
                                        if (row.TemplateCode.ToLower().Equals("biddingfile") || (row.TemplateCode.ToLower().Equals("prequalificationfile")) || row.TemplateCode.ToLower().Equals("procurementfile"))
                                        {
                                            WelritecScglConfigItem itemkey = listConfig.Find(c => !string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("exefilepath"));
                                            if (null != itemkey && !string.IsNullOrEmpty(itemkey.value))
                                            {
                                                var filept = MaterialsTemplateController.Manager.GetConfigPathByCombine(itemkey.value.ToString());
                                                if (File.Exists(filept))
                                                {
                                                    LogHelper.WriteLog("文件知识库启动参数【编辑】:" + paraStrForLog);
                                                    ProcessStartInfo prostart = new ProcessStartInfo();
                                                    prostart.FileName = filept;
                                                    prostart.Arguments = $"\"{paraStr}\"";
                                                    Process.Start(prostart);
                                                }
                                            }
                                        }
                                        else if (row.TemplateCode.ToLower().Equals("evaluationindex")
                                                || row.TemplateCode.ToLower().Equals("evaluationindex_qualification")
                                                        || row.TemplateCode.ToLower().Equals("invalidclause")
                                                        || row.TemplateCode.ToLower().Equals("tenderdocument"))
                                        {
                                            // The remaining branches open modal editors in this
                                            // process; ShowDialog blocks until the editor closes,
                                            // and only then is the row marked edited.
                                            this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                            FrmMaterialsForm frm = new FrmMaterialsForm(paraStr);
                                            frm.ShowDialog();
                                        }
                                        else if (row.TemplateCode.ToLower().Equals("prerequisites"))
                                        {
                                            this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                            WELRITEC.QualificationCondition.Views.FrmQualificationConditionList frm = new WELRITEC.QualificationCondition.Views.FrmQualificationConditionList(paraStr);
                                            frm.ShowDialog();
                                        }
                                        else if (row.TemplateCode.ToLower().Equals("bookmarkmanager"))
                                        {
                                            this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                            WELRITEC.MaterialsManagerForChoice.FrmVariableManagerList frm = new MaterialsManagerForChoice.FrmVariableManagerList(paraStr);
                                            frm.ShowDialog();
                                        }
                                        else if (row.TemplateCode.ToLower().Equals("bidopeninglist"))
                                        {
                                            // This branch hides the progress bar directly instead
                                            // of calling UpdateProgressBarInfo.
                                            if (this.progressbar.Visible)
                                            {
                                                this.progressbar.Visible = false;
                                            }
                                            WELRITEC.BidOpeningList.FrmMaterialsBidOpeningManager frm = new WELRITEC.BidOpeningList.FrmMaterialsBidOpeningManager(paraStr);
                                            frm.ShowDialog();
                                        }
                                        else
                                        {
                                            this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                            WELRITEC.MaterialsManagerForChoice.FrmForWordNewEdit frm = new MaterialsManagerForChoice.FrmForWordNewEdit(paraStr);
                                            // The generic Word editor receives the parameters both
                                            // in its constructor and through RefreshData before it
                                            // is shown.
                                            frm.RefreshData(paraStr);
                                            frm.ShowDialog();
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        this.UpdateProgressBarInfo(false, 15, "启动编辑...");
                                        LogHelper.WriteLog("启动范本制作工具异常，信息:" + ex.Message, ex);

                                        // Any error while opening an editor ends the edit here,
                                        // with the row status left unchanged.
                                        FrmMessage.Show("配置文件中的范本制作工具启动类型获取异常");
                                        return;
                                    }
                                }

                                this.UpdateProgressBarInfo(true, 55, "更新本地数据信息...");

                                //这里改成读取Setting.Xml列操作
                                MaterialsTemplateController.Manager.setSingleFileBaseInfoToEdit(fileDirectory);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A failure in the launch block is logged and ends the edit silently,
                            // without a message box.
                            LogHelper.WriteLog("范本制作工具执行异常:" + ex.Message, ex);
                            this.UpdateProgressBarInfo(false, 5, "更新本地数据信息...");
                            return;
                        }

                        this.UpdateProgressBarInfo(true, 75, "更新本地数据信息...");
                        // The entry in the reloaded list is marked status "1" and stamped in
                        // "yyyyMMdd HH:mm:ss" form. The whole list is then written back to the
                        // category's local file.
                        item.status = "1";
                        item.createDate = System.DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                        if (MaterialsTemplateController.Manager.UpdateMaterialItemListToToLocalFile(tc, itemlist))
                        {
                            // The grid row is updated only after the file write succeeds, so the
                            // display never shows an edit that was not saved.
                            row.status = "1";
                            this.olvLocalList.RefreshSelectedObjects();
                        }
                        else
                        {
                            this.UpdateProgressBarInfo(false, 5, "范本数据信息查询...");
                            FrmMessage.Show("更新配置文件异常");
                            return;
                        }
                        this.UpdateProgressBarInfo(false, 5, "范本数据信息查询...");
                    }
                    else
                    {
                        // Reached when the reloaded list has no entry with the row's id.
                        string msg = "未找到对应的文件，请确认对应的文件是否存在";
                        this.UpdateProgressBarInfo(false, 5, "范本数据信息查询...");
                        FrmMessage.Show(msg);
                    }

                }
                else
                {
                    // Reached when the category's item list is null or empty.
                    string msg = "未找到对应的文件，请确认对应的文件是否存在 ";
                    this.UpdateProgressBarInfo(false, 5, "范本数据信息查询...");
                    FrmMessage.Show(msg);
                }
            }
        }
        #endregion 编号列的按钮点击

        #region 程序按钮事件
        /// <summary>
        /// 退出程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExit_Click(object sender, EventArgs e)
        {
            // Anything but Yes in the confirmation leaves the window open.
            DialogResult dr = FrmMessage.Show("确定要关闭工具？", FrmMessageType.Confirm);
            if (dr != DialogResult.Yes)
                return;
            else
            {
                try
                {
                    // In multi mode the window will not close while RunningInstance reports a
                    // process.
                    if (!string.IsNullOrEmpty(ExeStartType) && ExeStartType.ToLower().Equals("multi"))
                    {
                        Process currprocess = MaterialsTemplateController.Manager.RunningInstance();
                        if (currprocess != null)
                        {
                            FrmMessage.Show("范本制作工具正在编辑不能进行关闭");
                            return;
                        }
                    }
                    Close();
                }
                catch (Exception)
                {
                    // If that check throws, the error is logged and the window closes anyway.
                    LogHelper.WriteLog("关闭时检测招标文件制作工具是否启动异常");

                    Close();
                }
            }
        }

        /// <summary>
        /// 最大化最小化程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMax_Click(object sender, EventArgs e)
        {
            // Toggles between maximized and normal and swaps the button image. A minimized window
            // matches neither branch and is not changed.
            if (WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.picMax.Image = WELRITEC.MaterialsManager.Properties.Resources.NewExe_Max;
                string tigMsg = lblTig.Text;
                // Re-places the existing hint for the new header width without changing its text;
                // lblTig.Text already includes the prefix, so it is not added twice.
                SetTigLocal(tigMsg, false);
            }
            else if (WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                this.picMax.Image = WELRITEC.MaterialsManager.Properties.Resources.Exe_Normal;

                //重新设置位置
                string tigMsg = lblTig.Text;
                SetTigLocal(tigMsg, false);
            }
        }

        /// <summary>
        /// 窗体界面最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void picMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 标题栏鼠标按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                // Stores where the press landed inside the header. Moving then keeps that point
                // under the cursor.
                this.mousePoint.X = e.X;
                this.mousePoint.Y = e.Y;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("窗体移动异常,异常信息:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 标题栏鼠标按钮按下之后进行移动的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlHeader_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                if (e.Button == MouseButtons.Left)
                {
                    // The form's top-left is the screen cursor position minus the stored offset.
                    // For example, a press at (30, 10) with the cursor now at (500, 300) puts the
                    // form at Left 470, Top 290.
                    this.Top = Control.MousePosition.Y - this.mousePoint.Y;
                    this.Left = Control.MousePosition.X - this.mousePoint.X;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("窗体移动异常,异常信息:" + ex.Message, ex);
            }
        }
        #endregion 程序按钮事件
        #region 绘制

        private void pnlTemplateTypeTitle_Paint(object sender, PaintEventArgs e)
        {
            Color backcolor = Color.FromArgb(146, 166, 204);
            //设置范本类型菜单边框颜色
            ControlPaint.DrawBorder(e.Graphics, pnlTemplateTypeTitle.ClientRectangle, backcolor, 0, ButtonBorderStyle.Solid, ChapterBorderColor, 1, ButtonBorderStyle.Solid, ChapterBorderColor, 1, ButtonBorderStyle.Solid, ChapterBorderColor, 1, ButtonBorderStyle.Solid);
        }


        private void splitForm_Panel2_Paint(object sender, PaintEventArgs e)
        {
            Color backcolor = Color.FromArgb(146, 166, 204);
            // Draws the split container's border with a white top edge and 1-pixel edges in the
            // fixed RGB colour on the other three sides.
            ControlPaint.DrawBorder(e.Graphics, splitForm.ClientRectangle, backcolor, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, backcolor, 1, ButtonBorderStyle.Solid, backcolor, 1, ButtonBorderStyle.Solid);
        }


        private void pnlGridMain_Paint(object sender, PaintEventArgs e)
        {
            Color backcolor = ChapterBorderColor;
            // Draws a uniform 1-pixel ChapterBorderColor border on all four sides of the grid
            // panel.
            ControlPaint.DrawBorder(e.Graphics, pnlGridMain.ClientRectangle, backcolor, 1, ButtonBorderStyle.Solid, backcolor, 1, ButtonBorderStyle.Solid, backcolor, 1, ButtonBorderStyle.Solid, backcolor, 1, ButtonBorderStyle.Solid);
        }
        #endregion 绘制
    }
}
