/*
 * Pairs a left-hand list of packages (标段) with an embedded qualification-requirement list that
 * shows the requirements of whichever package is selected. The constructor builds both lists and
 * starts a background package load. When the load finishes, the first package is selected, which
 * raises SelectedIndexChanged and makes the embedded list load that package's requirements. The
 * New, Quote and Copy buttons work on the selected package, stamping its ids onto records before
 * handing them to the embedded list or a dialog. The embedded list asks for reloads through
 * QueryAction, and the IOperate members always report success.
 */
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

using FrmAddQualification = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmAddQualification;
using FrmQualificationLib = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmQualificationLib;
using FrmCopyQualification = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmCopyQualification;
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlQualiReqMain : UserControl, IOperate
    {
        #region 字段
        /// <summary>
        /// 资格要求列表
        /// </summary>
        private CtrlQualificationOlvList _ctrlQualificationOlvList;
        /// <summary>
        /// 标段列
        /// </summary>
        private OLVColumn _colPackage;
        /// <summary>
        /// 图标
        /// </summary>
        private OLVColumn _colIcon;
        /// <summary>
        /// 标段列表
        /// </summary>
        List<PackageInfo> packageInfoList;
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first because the later steps use designer controls. The
        /// embedded list is created before the package load starts, and the selection handler also
        /// returns early while it is still null.
        /// </summary>
        public CtrlQualiReqMain()
        {
            InitializeComponent();

            InitializePackageContainer();

            InitQualicationContainer();
            AsyncListQualificationPackage();

            //按钮颜色
            btnNew.BackColor = Constants.Const_Color_Blue;
            // These colours replace the colours set in the designer.
            btnQuote.BackColor = Constants.Const_Color_Blue;
            btnCopy.BackColor = Constants.Const_Color_Blue;

            //选中行背景色为蓝色
            olvPackageList.SelectedBackColor = Constants.Const_Color_Blue;
            olvPackageList.UnfocusedSelectedBackColor = Constants.Const_Color_Blue;
        }

        /// <summary>
        /// 初始化资格要求列表容器
        /// </summary>
        private void InitQualicationContainer()
        {
            // QueryAction is wired to the embedded list so it can ask this control to reload for
            // the current package.
            _ctrlQualificationOlvList = new CtrlQualificationOlvList("01");
            _ctrlQualificationOlvList.QueryAction += QueryAction;
            _ctrlQualificationOlvList.Dock = DockStyle.Fill;
            // Clearing first keeps exactly one embedded list in the container.
            pnlOlvContainer.Controls.Clear();
            pnlOlvContainer.Controls.Add(_ctrlQualificationOlvList);
        }

        private void QueryAction()
        {
            // Nothing is loaded when no package is selected.
            var packageInfo = olvPackageList.SelectedObject as PackageInfo;
            if (packageInfo != null)
                _ctrlQualificationOlvList.AsyncListBidderQualification(packageInfo.BulletinId,packageInfo.PackId, packageInfo.StageId, packageInfo.TenderId);
        }

        /// <summary>
        /// 初始化标段容器
        /// </summary>
        private void InitializePackageContainer()
        {
            //不显示标题头
            this.olvPackageList.HeaderMaximumHeight = 0;
            // A zero header height hides the header row. The icon column is 25 wide with no bound
            // aspect, and the package column is 50 wide and shows the PackageNameAndCode aspect.
            this.olvPackageList.Columns.Add(_colIcon = FrmMainControl.Manager.SetOlvColumn("图标", "", false, 25, HorizontalAlignment.Center, headerFormatStyle));
            this.olvPackageList.Columns.Add(_colPackage = FrmMainControl.Manager.SetOlvColumn("标段", "PackageNameAndCode", true, 50, HorizontalAlignment.Left, headerFormatStyle));

            // This turns off the single-click editing set in the designer.
            olvPackageList.CellEditActivation = ObjectListView.CellEditActivateMode.None;

            // The flag renderer draws 对勾_g for value 1 and 对勾_w for value 2.
            var rendererEx = new FlagRendererEx();
            rendererEx.Add(1, Resources.对勾_g, "");
            rendererEx.Add(2, Resources.对勾_w, "");
            _colIcon.Renderer = rendererEx;
            // The aspect depends on the current selection, so the selected row gets 2 and every
            // other row gets 1. Rows must be repainted for the icon to follow selection changes.
            _colIcon.AspectGetter = x=> olvPackageList.SelectedObject == x ? 2 : 1;
        }
        #endregion

        #region 事件       
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            // The `is` test is also false when nothing is selected.
            if (!(olvPackageList.SelectedObject is PackageInfo))
            {
                FrmMessage.Show("请先选择标段");
                return;
            }
            // The dialog is seeded from the embedded list's _qualificationInitInfo. It is disposed
            // whether or not the user confirms.
            FrmAddQualification frmAddQualification = new FrmAddQualification(_ctrlQualificationOlvList._qualificationInitInfo);
            if (frmAddQualification.ShowDialog(this) == DialogResult.OK)
            {
                var selectPackInfo = olvPackageList.SelectedObject as PackageInfo;
                // The new record inherits the selected package's ids. Its SortNo is the current
                // item count plus one, so with 3 items listed it becomes "4".
                frmAddQualification._bidderQualification.PackId = selectPackInfo.PackId;
                frmAddQualification._bidderQualification.StageId = selectPackInfo.StageId;
                frmAddQualification._bidderQualification.TenderId = selectPackInfo.TenderId;
                frmAddQualification._bidderQualification.SortNo = (_ctrlQualificationOlvList.ItemCount() + 1).ToString() ?? "";
                _ctrlQualificationOlvList.AsyncSaveData(frmAddQualification._bidderQualification);
            }
            frmAddQualification.Dispose();
        }

        /// <summary>
        /// 引用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuote_Click_Event(object sender, MouseEventArgs e)
        {
            if (!(olvPackageList.SelectedObject is PackageInfo))
            {
                FrmMessage.Show("请先选择标段");
                return;
            }
            FrmQualificationLib frmQualificationLib = new FrmQualificationLib();
            if (frmQualificationLib.ShowDialog(this) == DialogResult.OK)
            {
                var selectPackInfo = olvPackageList.SelectedObject as PackageInfo;

                // Each record picked from the library is tagged with the selected package's
                // PackId, TenderId and StageId. The whole list is then passed to AddItem, whereas
                // New goes through AsyncSaveData.
                foreach (BidderQualification info in frmQualificationLib.SelectedBidderQualificationList)
                {
                    info.PackId = selectPackInfo.PackId;
                    info.TenderId = selectPackInfo.TenderId;
                    info.StageId = selectPackInfo.StageId;
                }
                this._ctrlQualificationOlvList.AddItem(frmQualificationLib.SelectedBidderQualificationList);
            }
            frmQualificationLib.Dispose();
        }        

        /// <summary>
        /// 复制到其他标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click_Event(object sender, MouseEventArgs e)
        {
            // No selection check is made here, so the dialog receives whatever the `as` cast
            // yields, including null.
            var package = olvPackageList.SelectedObject as PackageInfo;
            FrmCopyQualification frmCopyQualification = new FrmCopyQualification(package);
            frmCopyQualification.ShowDialog(this);
            frmCopyQualification.Dispose();
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 异步加载标段列表
        /// </summary>
        private void AsyncListQualificationPackage()
        {
            // Both service calls write into strInfo by ref, so an error message shows its value
            // after both calls have run.
            string strInfo = string.Empty;
            // The loading picture stays visible until the callback hides it on the UI thread.
            picLoadingPackageList.Visible = true;
            new Thread(() =>
            {
                // The service calls run on this background thread; only the UI updates in the
                // callback execute on the UI thread after Invoke.
                string sRet=FrmMainControl.Manager.QueryTenderProjectIsPack(Constants.tenderProjectInfo.Id, ref strInfo);
                List<PackageInfo> loadedList = FrmMainControl.Manager.ListQualificationPackageInvitation(Constants.invitationId, ref strInfo);
                MethodInvoker CallBack = new MethodInvoker(() =>
                {
                    // A first-query result of "00" hides the package panel, and any other value
                    // shows it.
                    pnlPackageList.Visible = sRet!="00";
                    packageInfoList = loadedList;
                    picLoadingPackageList.Visible = false;
                    // A null list is treated as a failed query and nothing is bound.
                    if (packageInfoList == null)
                    {
                        FrmMessage.Show("查询包件列表异常，" + strInfo);
                        LogHelper.WriteLog("查询包件列表异常，" + strInfo);
                        return;
                    }
                    try
                    {
                        //添加序号
                        int order = 1;
                        // Order numbers run from 1 in the order the service returned the packages.
                        foreach (var package in this.packageInfoList)
                        {
                            package.Order = order++;
                        }
                        this.olvPackageList.SetObjects(this.packageInfoList);
                        if (this.packageInfoList.Count > 0)
                        {
                            // Selecting row 0 raises SelectedIndexChanged, which loads the first
                            // package's requirements.
                            this.olvPackageList.SelectedIndex = 0;       //模拟点击第一行
                        }
                    }
                    catch (Exception ex)
                    {
                        FrmMessage.Show("加载包件列表异常，" + ex.Message);
                        LogHelper.WriteLog("加载包件列表异常，" + ex.Message);
                    }
                });

                // Invoke needs a window handle. The thread polls until the handle exists, marshals
                // the callback once and then exits.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(CallBack);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 列表框选择项改变
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void olvPackageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This guard covers selection changes that arrive before the embedded list exists.
            if (_ctrlQualificationOlvList == null)
                return;

            var packageInfo = this.olvPackageList.SelectedObject as PackageInfo;
            if (packageInfo != null)
                _ctrlQualificationOlvList.AsyncListBidderQualification(packageInfo.BulletinId,packageInfo.PackId, packageInfo.StageId, packageInfo.TenderId);
        }

        /// <summary>
        /// Repainting on hover redraws the icon column, whose images depend on the selected object.
        /// </summary>
        private void olvPackageList_CellOver(object sender, CellOverEventArgs e)
        {
            olvPackageList.Refresh();
        }

        #endregion

        #region IOperate成员

        /// <summary>
        /// Always reports valid, since this control makes no checks of its own here.
        /// </summary>
        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Always reports success without doing any work, because records are saved by the embedded
        /// list.
        /// </summary>
        public bool Save()
        {
            return true;
        }

        #endregion
    }
}
