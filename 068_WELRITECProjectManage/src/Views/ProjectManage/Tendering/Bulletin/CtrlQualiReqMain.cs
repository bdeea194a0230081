/*
 * Shows tender packages in a left-hand list and the qualification requirements of the selected
 * package in an embedded list control. RefreshData loads the packages on a background thread,
 * fills the list on the UI thread and selects the first row; that selection raises
 * SelectedIndexChanged, which asks the embedded list to load that package's requirements. The New,
 * Quote and Copy buttons open dialogs, and requirements they return are stamped with the selected
 * package's ids before being handed to the embedded list. The constructor must build the columns
 * and the embedded list before any load starts.
 */
using Comm.Controls;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlQualiReqMain : UserControl, IOperate
    {
        /// <summary>
        /// Created in InitQualicationContainer and used by every button handler. The selection
        /// handler checks it for null so that events raised before it exists do nothing.
        /// </summary>
        private CtrlQualificationOlvList _ctrlQualificationOlvList;
        private OLVColumn _colPackage;
        private OLVColumn _colIcon;


        /// <summary>
        /// Written on the background thread in AsyncListQualificationPackage and read inside the
        /// Invoke delegate. Each refresh replaces it, and a null value means the query failed.
        /// </summary>
        private List<PackageInfo> packageInfoList;
        public CtrlQualiReqMain()
        {
            InitializeComponent();

            // The package columns are built first, then the embedded qualification list is placed
            // in its container.
            InitializePackageContainer();
            InitQualicationContainer();

            // Replaces the designer's button and selection colours with the shared constant.
            btnNew.BackColor = Constants.Const_Color_Blue;
            btnQuote.BackColor = Constants.Const_Color_Blue;
            btnCopy.BackColor = Constants.Const_Color_Blue;

            olvPackageList.SelectedBackColor = Constants.Const_Color_Blue;
            olvPackageList.UnfocusedSelectedBackColor = Constants.Const_Color_Blue;
        }

        /// <summary>
        /// 外部刷新
        /// </summary>
        public void RefreshData()
        {
            // Returns at once; the list is filled later on the UI thread.
            AsyncListQualificationPackage();
        }

        #region 资格要求列表
        private void InitQualicationContainer()
        {
            _ctrlQualificationOlvList = new CtrlQualificationOlvList("01");
            // Lets the embedded list run a query on its own; QueryAction supplies the ids of the
            // selected package.
            _ctrlQualificationOlvList.QueryAction += new Action(QueryAction);
            _ctrlQualificationOlvList.Dock = DockStyle.Fill;
            this.pnlOlvContainer.Controls.Clear();
            this.pnlOlvContainer.Controls.Add(_ctrlQualificationOlvList);
        }

        /// <summary>
        /// 在查询方法执行前调用
        /// </summary>
        private void QueryAction()
        {
            // With no package selected, nothing is queried.
            PackageInfo package = this.olvPackageList.SelectedObject as PackageInfo;
            if (package != null)
                _ctrlQualificationOlvList.AsyncListBidderQualification(package.BulletinId, package.PackId, package.StageId, package.TenderId);
        }
        #endregion

        /// <summary>
        /// 初始化包件列表
        /// </summary>
        private void InitializePackageContainer()
        {
            this.olvPackageList.HeaderMaximumHeight = 0;
            this.olvPackageList.Columns.Add(_colIcon = FrmMainControl.Manager.SetOlvColumn("图标", "", false, 25, HorizontalAlignment.Center, headerFormatStyle));
            this.olvPackageList.Columns.Add(_colPackage = FrmMainControl.Manager.SetOlvColumn("标段", "PackageNameAndCode", true, 50, HorizontalAlignment.Left, headerFormatStyle));
            // Replaces the designer's SingleClick setting so that package cells cannot be edited.
            olvPackageList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            var icnleaveRenderer = new FlagRendererEx();
            icnleaveRenderer.Add(1, Resources.对勾_g, "");
            icnleaveRenderer.Add(2, Resources.对勾_w, "");
            _colIcon.Renderer = icnleaveRenderer;

            // Returns 2 for the selected row and 1 for all others, which picks the matching image
            // in the flag renderer. Because the value depends on selection, rows must be redrawn
            // for the icon to follow, as the CellOver handler does.
            _colIcon.AspectGetter = delegate (object x)
            {
                if (this.olvPackageList.SelectedObject == x)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            };
        }

        #region 按钮操作相关

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            // The dialog is given the init info held by the embedded list.
            FrmAddQualification frm = new FrmAddQualification(_ctrlQualificationOlvList._qualificationInitInfo);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                PackageInfo package = this.olvPackageList.SelectedObject as PackageInfo;
                // If no package is selected, the requirement entered in the dialog is dropped
                // without saving.
                if (package == null) { frm.Dispose(); return; }
                frm._bidderQualification.PackId = package.PackId;
                frm._bidderQualification.StageId = package.StageId;
                frm._bidderQualification.TenderId = package.TenderId;
                // The new requirement goes after the existing ones; with 3 items already listed,
                // SortNo becomes "4".
                frm._bidderQualification.SortNo = (_ctrlQualificationOlvList.ItemCount() + 1).ToString()??"";
                _ctrlQualificationOlvList.AsyncSaveData(frm._bidderQualification);
            }
            frm.Dispose();
        }

        /// <summary>
        /// 引用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuote_Click_Event(object sender, MouseEventArgs e)
        {
            FrmQualificationLib frm = new FrmQualificationLib();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                PackageInfo package = this.olvPackageList.SelectedObject as PackageInfo;
                if (package == null) { frm.Dispose(); return; }
                // Each item picked from the library is bound to the selected package before it is
                // added, so every added item shares one package id, stage id and tender id.
                foreach (var item in frm.SelectedBidderQualificationList)
                {
                    item.PackId = package.PackId;
                    item.TenderId = package.TenderId;
                    item.StageId = package.StageId;
                }
                _ctrlQualificationOlvList.AddItem(frm.SelectedBidderQualificationList);
            }
            frm.Dispose();
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click_Event(object sender, MouseEventArgs e)
        {
            // The selection may be null, and it is passed to the copy dialog as it is.
            PackageInfo package = this.olvPackageList.SelectedObject as PackageInfo;
            FrmCopyQualification frm = new FrmCopyQualification(package);
            frm.ShowDialog(this);
            frm.Dispose();
        }
        #endregion

        #region 包件列表

        /// <summary>
        /// 查询包件列表
        /// </summary>
        private void AsyncListQualificationPackage()
        {
            // Captured by the thread lambda and filled by ref by the manager calls; its text is
            // appended to the error message when the query fails.
            string lInfo = string.Empty;
            // The loading image stays visible until the UI delegate hides it.
            picLoadingPackageList.Visible = true;
            new Thread(() =>
            {
                // The manager queries run on this background thread; the delegate below runs on
                // the UI thread.
                string isPacked = FrmMainControl.Manager.QueryTenderProjectIsPack(Constants.tenderProjectInfo.Id, ref lInfo);
                // A TenderMethod of "00" queries packages by bulletin id; any other value queries
                // them by invitation id.
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    packageInfoList = FrmMainControl.Manager.ListQualificationPackage(Constants.bulletinId, ref lInfo);
                }
                else
                {
                    packageInfoList = FrmMainControl.Manager.ListQualificationPackageInvitation(Constants.invitationId, ref lInfo);
                }
                MethodInvoker method = new MethodInvoker(() =>
                {
                    // The package panel is hidden when isPacked equals "00" and shown otherwise.
                    pnlPackageList.Visible = isPacked == "00" ? false : true;
                    picLoadingPackageList.Visible = false;
                    if (packageInfoList == null)
                    {
                        FrmMessage.Show("查询包件列表异常，" + lInfo);
                        LogHelper.WriteLog("查询包件列表异常，" + lInfo);
                    }
                    else
                    {

                        try
                        {
                            // Numbers the packages 1, 2, 3… in the order the query returned them.
                            int i = 1; foreach (var pack in packageInfoList) { pack.Order = i++; }
                            olvPackageList.SetObjects(packageInfoList);
                            if (packageInfoList.Count > 0) {
                                // Setting the index raises SelectedIndexChanged, which loads the
                                // first package's requirements. An empty result leaves the
                                // requirement list untouched.
                                olvPackageList.SelectedIndex = 0;
                            }
                                
                        }
                        catch (Exception) { }
                    }
                });
                // Invoke needs a window handle, so this thread spins until the handle exists. The
                // UI updates then run on the UI thread through Invoke.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        Invoke(method);
                        break;
                    }
                }

            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 包件列表选中事件
        /// </summary>
        private void olvPackageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ctrlQualificationOlvList == null)  return;
            PackageInfo package = this.olvPackageList.SelectedObject as PackageInfo;
            if(package != null)
                _ctrlQualificationOlvList.AsyncListBidderQualification(package.BulletinId, package.PackId, package.StageId, package.TenderId);
        }

        /// <summary>
        /// 包件列表单元格触发事件
        /// </summary>
        private void olvPackageList_CellOver(object sender, CellOverEventArgs e)
        {
            // Redraws the list so the icon column follows the current selection.
            this.olvPackageList.Refresh();
        }

        #endregion

        #region 接口成员

        /// <summary>
        /// Both IOperate members return true with no checks and no saving; requirements are saved
        /// through the embedded list instead.
        /// </summary>
        public bool IsValid()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }
        #endregion

    }
}
