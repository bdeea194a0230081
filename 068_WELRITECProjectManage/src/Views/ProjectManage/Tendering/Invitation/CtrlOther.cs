/*
 * Loads, edits and saves the bail settings of an invitation tender inside one user control. The
 * constructor builds the package grid first, then a background thread queries the bail info and
 * hands the result back to the UI thread, which fills the radio buttons, the project-wide amount
 * box and the grid. Grid edits and the batch dialog write straight into the rows of the shared
 * _bailPriceInfo, while the project amount lives only in txtBailPrice. Save copies the free-bail
 * flag that IsValid last set, so calling IsValid first lets a confirmed free bail be saved as
 * such.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Threading;
using System.Windows.Forms;


using FrmBatchPriceSetting = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmBatchPriceSetting;
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    /// <summary>
    /// Its public IsValid and Save members are the entry points a host calls; everything else runs
    /// from the constructor or from control events.
    /// </summary>
    public class CtrlOther : UserControl, IOperate
    {
        /// <summary>
        /// 保证金实体（展示）
        /// </summary>
        private TenderBailPriceBasicInfo _bailPriceInfo;
        /// <summary>
        /// 保证金实体（保存）
        /// </summary>
        private TenderBailPriceBasicInfoForSave _bailPriceInfoForSave;
        private Label lblMedia;
        private CheckBox chkWebSite;
        private CheckBox chkPublicServicePlatform;
        private Label label1;
        private Label label2;
        private CheckBox checkBox1;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private Label label3;
        private Label label4;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private RadioButton rdoByPrj;
        private RadioButton rdoByPack;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlPackListContainer;
        private PictureBox picLoadingBailPriceInfo;
        private Label label5;
        private Comm.Controls.VCL.PanelEx pnlBailPrice;
        private TextBox txtBailPrice;
        private Comm.Controls.VCL.PanelEx pnlPackage;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.ObjectListView olvPackageList;
        private Comm.Controls.VCL.PanelEx pnlMediaPartners;
        private Comm.Controls.VCL.PanelEx pnlReceiveChannel;
        private LinkLabel llbBatchPriceSetting;
        private Label lblUnit;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private RadioButton rdoOfflineTransfer;
        private RadioButton rdoBankEnterPrise;
        /// <summary>
        /// Set once in the constructor and passed to the bail query: "03" only in the
        /// prequalification stage of a qualification project, "04" in every other case.
        /// </summary>
        private string requestSource = string.Empty;
        /// <summary>
        /// Starts at "01" and is reset to "01" at the start of each IsValid call. It becomes "00"
        /// only when the user confirms a free bail, and InitializeBailPriceInfoDtoModel sends it as
        /// IsReceiveTenderBailPrice.
        /// </summary>
        private string _isReceiveTenderBailPrice = "01";
        private System.ComponentModel.IContainer components = null;

        public CtrlOther()
        {
            InitializeComponent();
            if (Constants.tenderProjectInfo.IsQualification)
            {
                if (Constants.IsPrequalificationStage)
                    requestSource = "03";
                else
                    requestSource = "04";
            }
            else
            {
                requestSource = "04";
            }
            // The grid columns must exist before the async load finishes, because
            // InitializeControlValue ends by calling SetObjects on olvPackageList.
            InitializePackageContainer();
            InitializeBailPriceInfoDisplay();
        }



        /// <summary>
        /// 初始化标段列表
        /// </summary>
        private void InitializePackageContainer()
        {
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段名称", "PackName", true, 200, HorizontalAlignment.Left, headerFormatStyle));

            var col = new ObjectListViewEx.OLVColumn();
            // This is the fourth column, index 3. olvPackageList_CellClick opens it with
            // EditSubItem(e.Item, 3), so inserting a column before it changes which cell the edit
            // flag opens.
            col = FrmMainControl.Manager.SetOlvColumn("保证金（元）", "BailPrice", false, 120, HorizontalAlignment.Right, headerFormatStyle);
            col.IsEditable = true;
            col.CellEditUseWholeCell = true;
            olvPackageList.Columns.Add(col);


            col = new ObjectListViewEx.OLVColumn();
            col.Text = "操作";
            col.Width = 100;
            col.MinimumWidth = 100;
            col.FillsFreeSpace = false;
            col.IsEditable = false;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            col.HeaderFormatStyle = headerFormatStyle;
            col.TextAlign = HorizontalAlignment.Center;

            //设置编辑操作
            var oper = new ObjectListViewEx.FlagRendererEx();
            oper.Add(OperateTypeEnum.Edit, Resources.Transparent, "编辑", Constants.Const_BackColor_StepSelected);
            col.Renderer = oper;
            // Every row returns Edit, so the flag renderer draws the edit marker in each row.
            // olvPackageList_CellClick reads that value back from the hit test as an
            // OperateTypeEnum.
            col.AspectGetter = (row) => OperateTypeEnum.Edit;

            olvPackageList.Columns.Add(col);

            FrmMainControl.Manager.SetOlvStyle(olvPackageList);
        }
        /// <summary>
        /// 显示保证金信息
        /// </summary>
        private void InitializeBailPriceInfoDisplay()
        {
            // The query fills this by ref, and its text is appended to the error message when no
            // info comes back.
            string info = string.Empty;
            picLoadingBailPriceInfo.Visible = true;
            //开启线程加载保证金信息
            new Thread(() =>
            {
                // Runs on the worker thread so the remote query does not block the UI; the result
                // is stored in the field that the other methods share.
                _bailPriceInfo = FrmMainControl.Manager.QueryTenderBailPriceInfoInvitation(Constants.tenderProjectInfo.Id, Constants.invitationId, "01", requestSource, ref info);
                // Controls may only be touched on the thread that created them, so the display
                // code is packed into a delegate and handed to Invoke.
                MethodInvoker method = () =>
                {
                    if (null == _bailPriceInfo)
                    {
                        FrmMessage.Show("获取保证金异常，" + info);
                        LogHelper.WriteLog("获取保证金异常，" + info);
                    }
                    else
                    {
                        InitializeControlValue();
                    }
                    this.picLoadingBailPriceInfo.Visible = false;
                };
                // Invoke needs a window handle. The constructor starts this thread before the
                // control is shown, so the loop keeps checking IsHandleCreated and invokes once
                // the handle exists.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(method);
                        break;
                    }
                }
            }) { IsBackground = true }.Start();
        }
        /// <summary>
        /// 初始化控件上的值
        /// </summary>
        private void InitializeControlValue()
        {
            #region 保证金模块初始化
            // "00" selects bank-enterprise and any other value selects offline transfer. On save
            // the choice maps back through the radio Tags, "00" and "02".
            if (_bailPriceInfo.BailCollectMode == "00")
                rdoBankEnterPrise.Checked = true;
            else
                rdoOfflineTransfer.Checked = true;

            //初始化接受方式
            rdoByPack.Checked = _bailPriceInfo.ReceiveBailPriceMethod == "00" ? true : false;
            rdoByPrj.Checked = _bailPriceInfo.ReceiveBailPriceMethod == "00" ? false : true;
            pnlPackage.Visible = rdoByPack.Checked;
            pnlBailPrice.Visible = !rdoByPack.Checked;
            lblUnit.Visible = pnlBailPrice.Visible;

            //保证金获取方式初始化
            if (_bailPriceInfo.ReceiveBailPriceMethod == "00")
            {
                // "00" means by package: the grid is shown, and the amount box and its unit are
                // hidden. The visibility is set here again after the Checked changes because each
                // CheckedChanged handler runs whether its button became checked or unchecked.
                rdoByPack.Checked = true;
                rdoByPrj.Checked = false;
                pnlPackage.Visible = true;
                pnlBailPrice.Visible = false;
                lblUnit.Visible = false;
            }
            else
            {
                rdoByPack.Checked = false;
                rdoByPrj.Checked = true;
                pnlPackage.Visible = false;
                pnlBailPrice.Visible = true;
                lblUnit.Visible = true;
            }
            #region 保证金额度初始化
            // The project-wide amount is loaded even in package mode, and assigning it fires
            // txtBond_TextChanged, which adds thousands separators.
            txtBailPrice.Text = _bailPriceInfo.BailPrice;   //依旧默认按项目收取的保证金金额
            #endregion
            //依据是否可编辑处理启禁用
            rdoByPack.Enabled = _bailPriceInfo.ReceiveBailPriceMethodChange == "00" ? false : true;
            // "00" locks both receive-method buttons, so the user keeps the method the server
            // returned.
            rdoByPrj.Enabled = _bailPriceInfo.ReceiveBailPriceMethodChange == "00" ? false : true;
            #endregion

            // Rows are numbered in list order for the sequence column; three packages get 1, 2 and
            // 3. SetObjects below still runs when the list is null.
            if (_bailPriceInfo.TenderBailPriceInfoVoList != null)
            {
                int order = 1;
                foreach (TenderBailPriceInfoVo vo in _bailPriceInfo.TenderBailPriceInfoVoList)
                {
                    vo.Order = order++;
                }
            }
            olvPackageList.SetObjects(_bailPriceInfo.TenderBailPriceInfoVoList);
        }
        /// <summary>
        /// 验证其他项
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Returns true when an amount is entered or the user confirms a free bail. Any
            // exception is logged and turns into false.
            try
            {
                bool flag = false;  //标志是否录入保证金金额
                _isReceiveTenderBailPrice = "01";
                #region 保证金的金额
                // In package mode one row with a non-empty, non-zero amount is enough. For rows
                // "", "0" and "500", the third row sets the flag and ends the loop.
                if (rdoByPack.Checked)  //按标段收取保证金
                {
                    // If nothing was loaded or the package list is null, flag stays false and the
                    // method returns false without prompting.
                    if (_bailPriceInfo != null && _bailPriceInfo.TenderBailPriceInfoVoList != null)
                    {
                        foreach (var vo in _bailPriceInfo.TenderBailPriceInfoVoList)
                        {
                            if (!string.IsNullOrEmpty(vo.BailPrice) && Convert.ToDouble(vo.BailPrice) != 0d)
                            {
                                flag = true;
                                break;
                            }
                        }
                        // Every amount is empty or zero, so the user is asked to confirm a free
                        // bail. Cancel leaves flag false and blocks the step.
                        if (!flag)
                        {
                            DialogResult result = FrmMessage.Show("确认保证金免费吗？", FrmMessageType.OKCancel);
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                _isReceiveTenderBailPrice = "00";
                                flag = true;
                            }
                        }
                    }
                }
                else    //按项目收取保证金
                {
                    // Only emptiness is checked here. Typing "0" in the box is already cleared to
                    // empty by txtBond_TextChanged, so a zero amount also reaches this prompt.
                    if (string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
                    {
                        DialogResult result = FrmMessage.Show("确认保证金免费吗？", FrmMessageType.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            flag = true;
                            _isReceiveTenderBailPrice = "00";
                        }
                    }
                    else
                        flag = true;
                }
                #endregion

                return flag;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告规则-其他校验信息异常，", ex);
                return false;
            }
        }
        /// <summary>
        /// 保存其他项
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Builds the save model, serializes it to JSON and passes the string to the manager;
            // on failure info carries the message that is shown and logged.
            try
            {
                string info = string.Empty;
                string data = JsonResolveTool.Serialize(InitializeBailPriceInfoDtoModel());
                bool reValue = FrmMainControl.Manager.SaveTenderBailPriceInfoInvitation(data, ref info);
                if (!reValue)
                {
                    FrmMessage.Show("保存保证金信息失败，" + info);
                    LogHelper.WriteLog("保存保证金信息失败，" + info);
                }
                return reValue;
            }
            catch (Exception ex)
            {
                // This also catches the exception rethrown by InitializeBailPriceInfoDtoModel, for
                // example when _bailPriceInfo is null because the load failed.
                FrmMessage.Show("保存保证金信息失败，" + ex);
                LogHelper.WriteLog("保存保证金信息失败，", ex);
                return false;
            }
        }
        /// <summary>
        /// 初始化保存的方法
        /// </summary>
        /// <returns></returns>
        private TenderBailPriceBasicInfoForSave InitializeBailPriceInfoDtoModel()
        {
            // A new object is built on each call and kept in the field, so it always reflects the
            // current control state.
            _bailPriceInfoForSave = new TenderBailPriceBasicInfoForSave();
            try
            {
                _bailPriceInfoForSave.TenderId = _bailPriceInfo.TenderId;
                _bailPriceInfoForSave.BizId = _bailPriceInfo.BizId;
                // The save always sends "04", independent of the requestSource value used for the
                // query; the receive channel below is fixed at "00" as well.
                _bailPriceInfoForSave.RequestSource = "04";
                _bailPriceInfoForSave.BailPriceReceiveChannel = "00";
                // The radio Tags set in InitializeComponent supply the code: "00" for
                // bank-enterprise and "02" for offline transfer.
                _bailPriceInfoForSave.BailCollectMode = rdoBankEnterPrise.Checked ? rdoBankEnterPrise.Tag.ToString() : rdoOfflineTransfer.Tag.ToString();
                _bailPriceInfoForSave.ReceiveBailPriceMethod = rdoByPack.Checked ? "00" : "01";
                _bailPriceInfoForSave.IsReceiveTenderBailPrice = _isReceiveTenderBailPrice;

                if (rdoByPrj.Checked)
                {
                    if (!string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
                    {
                        _bailPriceInfoForSave.BailPrice = Convert.ToDouble(txtBailPrice.Text.Trim());
                    }
                }
                else
                {
                    // Package mode sends the loaded list itself, including the amounts written by
                    // cell edits and by the batch dialog.
                    _bailPriceInfoForSave.TenderBailPriceInfoVoList = _bailPriceInfo.TenderBailPriceInfoVoList;
                }
                return _bailPriceInfoForSave;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化保证金的保存入参异常，", ex);
                // The exception goes on to Save after the log entry, so no partly filled
                // object is sent.
                throw;
            }
        }

        /// <summary>
        /// Runs when the button is checked and again when it is unchecked, because it never looks
        /// at Checked. The batch link is shown only in package mode.
        /// </summary>
        private void rdoByPack_CheckedChanged(object sender, EventArgs e)
        {
            pnlBailPrice.Visible = false;
            lblUnit.Visible = false;
            pnlPackage.Visible = true;
            llbBatchPriceSetting.Visible = true;
        }

        private void rdoByPrj_CheckedChanged(object sender, EventArgs e)
        {
            pnlPackage.Visible = false;
            llbBatchPriceSetting.Visible = false;
            pnlBailPrice.Visible = true;
            lblUnit.Visible = true;
        }
        /// <summary>
        /// 输入框数字处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBond_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace (code 8) get through. A dot is refused as the first
            // character or as a second dot: "12" then '.' is accepted, but "12.5" then '.' is
            // refused.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.') || e.KeyChar == 8)
            {
                if (e.KeyChar == '.')
                {
                    TextBox txt = sender as TextBox;
                    if (txt.Text.Length == 0)
                        e.Handled = true;
                    else
                    {
                        if (txt.Text.Contains("."))
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }
                else
                    e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        void txtBond_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text is cleared to empty, so the later parse never sees it.
            if (string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
            {
                txtBailPrice.Text = string.Empty;
            }
            else
            {
                // Existing separators are stripped first, so when the assignment below re-enters
                // this handler the grouped text parses again.
                string plain = FrmMainControl.Manager.SkipThousandMark(txtBailPrice.Text.Trim()).ToString();
                double temp = Convert.ToDouble(plain);
                int dot = plain.IndexOf('.');
                // "#,#" renders 0 as an empty string. So "1234" becomes "1,234" and "0" clears
                // the box; with a decimal point the integer part is grouped and the typed
                // fraction is kept, so "1234.6" becomes "1,234.6". Assigning Text re-enters
                // this handler.
                txtBailPrice.Text = dot < 0 ? string.Format("{0:#,#}", temp) : string.Format("{0:#,0}", Math.Truncate(temp)) + plain.Substring(dot);
                // Assigning Text moves the caret, so it is put back at the end to let typing
                // continue.
                txtBailPrice.Select(txtBailPrice.Text.Length, 0);
            }
        }
        private void olvPackageList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicks on the empty area or the header have no row object and are ignored.
            if (null == e.Item || e.Item.RowObject == null) return;
            TenderBailPriceInfoVo vo = e.Item.RowObject as TenderBailPriceInfoVo;
            if (null != e.HitTest.UserData)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        // Opens the editor of the bail column (index 3) for the clicked row.
                        olvPackageList.EditSubItem(e.Item, 3);
                        break;
                }
            }
        }
        private void olvPackageList_CellEditValidating(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            // An empty value is allowed and counts as no bail for that package. Text that does not
            // parse shows a message and sets Cancel, so the value is not taken.
            if (!string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double temp = Convert.ToDouble(e.NewValue.ToString());
                }
                catch
                {
                    FrmMessage.Show("请输入正确数字");
                    e.Cancel = true;
                }
            }
        }
        private void olvPackageList_CellEditFinishing(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            TenderBailPriceInfoVo vo = e.RowObject as TenderBailPriceInfoVo;
            // The row is matched by PackId and only the first match is updated; the value is
            // stored as the typed string.
            foreach (var item in _bailPriceInfo.TenderBailPriceInfoVoList)
            {
                if (item.PackId == vo.PackId)
                {
                    item.BailPrice = e.NewValue.ToString();
                    break;
                }
            }
        }

        private void llbBatchPriceSetting_Click(object sender, EventArgs e)
        {
            // Before the load completes there is nothing to fill, so the click does nothing.
            if (null == _bailPriceInfo) return;
            var form = new FrmBatchPriceSetting();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Every package gets the same price string from the dialog.
                foreach (TenderBailPriceInfoVo vo in _bailPriceInfo.TenderBailPriceInfoVoList)
                {
                    vo.BailPrice = form.Price;
                }
            }
            // The grid is rebound even after Cancel, which simply redraws the current amounts.
            olvPackageList.SetObjects(_bailPriceInfo.TenderBailPriceInfoVoList);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Both the amount panel and the package panel start
        /// hidden until InitializeControlValue runs, and the events of the amount box, the radio
        /// buttons, the batch link and the grid are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOther));
            this.lblMedia = new System.Windows.Forms.Label();
            this.chkWebSite = new System.Windows.Forms.CheckBox();
            this.chkPublicServicePlatform = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoByPrj = new System.Windows.Forms.RadioButton();
            this.rdoByPack = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.rdoOfflineTransfer = new System.Windows.Forms.RadioButton();
            this.rdoBankEnterPrise = new System.Windows.Forms.RadioButton();
            this.llbBatchPriceSetting = new System.Windows.Forms.LinkLabel();
            this.pnlMediaPartners = new Comm.Controls.VCL.PanelEx();
            this.pnlReceiveChannel = new Comm.Controls.VCL.PanelEx();
            this.pnlPackListContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlBailPrice = new Comm.Controls.VCL.PanelEx();
            this.txtBailPrice = new System.Windows.Forms.TextBox();
            this.pnlPackage = new Comm.Controls.VCL.PanelEx();
            this.lblUnit = new System.Windows.Forms.Label();
            this.olvPackageList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoadingBailPriceInfo = new System.Windows.Forms.PictureBox();
            this.panelEx15.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlMediaPartners.SuspendLayout();
            this.pnlReceiveChannel.SuspendLayout();
            this.pnlPackListContainer.SuspendLayout();
            this.pnlBailPrice.SuspendLayout();
            this.pnlPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBailPriceInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMedia
            // 
            this.lblMedia.AutoSize = true;
            this.lblMedia.Enabled = false;
            this.lblMedia.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMedia.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMedia.Location = new System.Drawing.Point(82, 33);
            this.lblMedia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.Size = new System.Drawing.Size(61, 19);
            this.lblMedia.TabIndex = 116;
            this.lblMedia.Text = "发布媒介";
            this.lblMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkWebSite
            // 
            this.chkWebSite.AutoSize = true;
            this.chkWebSite.Checked = true;
            this.chkWebSite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWebSite.Enabled = false;
            this.chkWebSite.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkWebSite.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkWebSite.Location = new System.Drawing.Point(5, 4);
            this.chkWebSite.Name = "chkWebSite";
            this.chkWebSite.Size = new System.Drawing.Size(80, 23);
            this.chkWebSite.TabIndex = 1;
            this.chkWebSite.Tag = "00";
            this.chkWebSite.Text = "门户网站";
            this.chkWebSite.UseVisualStyleBackColor = true;
            // 
            // chkPublicServicePlatform
            // 
            this.chkPublicServicePlatform.AutoSize = true;
            this.chkPublicServicePlatform.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkPublicServicePlatform.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkPublicServicePlatform.Location = new System.Drawing.Point(97, 4);
            this.chkPublicServicePlatform.Name = "chkPublicServicePlatform";
            this.chkPublicServicePlatform.Size = new System.Drawing.Size(132, 23);
            this.chkPublicServicePlatform.TabIndex = 2;
            this.chkPublicServicePlatform.Tag = "01";
            this.chkPublicServicePlatform.Text = "中国公共服务平台";
            this.chkPublicServicePlatform.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(30, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 119;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(44, 74);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 118;
            this.label2.Text = "保证金收取方式";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox1.Location = new System.Drawing.Point(5, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(54, 23);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Tag = "00";
            this.checkBox1.Text = "电汇";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox3.Location = new System.Drawing.Point(68, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(54, 23);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Tag = "01";
            this.checkBox3.Text = "保函";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox4.Location = new System.Drawing.Point(283, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(80, 23);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Tag = "04";
            this.checkBox4.Text = "银行本票";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox5.Location = new System.Drawing.Point(194, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(80, 23);
            this.checkBox5.TabIndex = 6;
            this.checkBox5.Tag = "03";
            this.checkBox5.Text = "银行汇票";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox6.Location = new System.Drawing.Point(131, 4);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(54, 23);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Tag = "02";
            this.checkBox6.Text = "现金";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkBox7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox7.Location = new System.Drawing.Point(372, 4);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(54, 23);
            this.checkBox7.TabIndex = 8;
            this.checkBox7.Tag = "05";
            this.checkBox7.Text = "支票";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(59, 114);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 19);
            this.label3.TabIndex = 121;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(72, 113);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 19);
            this.label4.TabIndex = 120;
            this.label4.Text = "保证金设置";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelEx15
            // 
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx15.Controls.Add(this.label5);
            this.panelEx15.Controls.Add(this.rdoByPrj);
            this.panelEx15.Controls.Add(this.rdoByPack);
            this.panelEx15.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx15.ForeColor = System.Drawing.Color.Transparent;
            this.panelEx15.Location = new System.Drawing.Point(167, 107);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.panelEx15.Size = new System.Drawing.Size(426, 30);
            this.panelEx15.TabIndex = 122;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.DarkOrange;
            this.label5.Location = new System.Drawing.Point(211, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(171, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "注：金额为0或不填即为不收取";
            // 
            // rdoByPrj
            // 
            this.rdoByPrj.AutoSize = true;
            this.rdoByPrj.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoByPrj.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoByPrj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoByPrj.Location = new System.Drawing.Point(97, 1);
            this.rdoByPrj.Margin = new System.Windows.Forms.Padding(4);
            this.rdoByPrj.Name = "rdoByPrj";
            this.rdoByPrj.Size = new System.Drawing.Size(92, 28);
            this.rdoByPrj.TabIndex = 10;
            this.rdoByPrj.Text = "按项目收取";
            this.rdoByPrj.UseVisualStyleBackColor = true;
            this.rdoByPrj.CheckedChanged += new System.EventHandler(this.rdoByPrj_CheckedChanged);
            // 
            // rdoByPack
            // 
            this.rdoByPack.AutoSize = true;
            this.rdoByPack.Checked = true;
            this.rdoByPack.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoByPack.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoByPack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoByPack.Location = new System.Drawing.Point(5, 1);
            this.rdoByPack.Margin = new System.Windows.Forms.Padding(4);
            this.rdoByPack.Name = "rdoByPack";
            this.rdoByPack.Size = new System.Drawing.Size(92, 28);
            this.rdoByPack.TabIndex = 9;
            this.rdoByPack.TabStop = true;
            this.rdoByPack.Text = "按标段收取";
            this.rdoByPack.UseVisualStyleBackColor = true;
            this.rdoByPack.CheckedChanged += new System.EventHandler(this.rdoByPack_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.llbBatchPriceSetting);
            this.panelEx1.Controls.Add(this.pnlMediaPartners);
            this.panelEx1.Controls.Add(this.lblMedia);
            this.panelEx1.Controls.Add(this.panelEx15);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.Transparent;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(747, 142);
            this.panelEx1.TabIndex = 123;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.rdoOfflineTransfer);
            this.panelEx3.Controls.Add(this.rdoBankEnterPrise);
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx3.Location = new System.Drawing.Point(167, 68);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(558, 32);
            this.panelEx3.TabIndex = 129;
            // 
            // rdoOfflineTransfer
            // 
            this.rdoOfflineTransfer.AutoSize = true;
            this.rdoOfflineTransfer.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoOfflineTransfer.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoOfflineTransfer.Location = new System.Drawing.Point(97, 4);
            this.rdoOfflineTransfer.Margin = new System.Windows.Forms.Padding(4);
            this.rdoOfflineTransfer.Name = "rdoOfflineTransfer";
            this.rdoOfflineTransfer.Size = new System.Drawing.Size(79, 23);
            this.rdoOfflineTransfer.TabIndex = 14;
            this.rdoOfflineTransfer.Tag = "02";
            this.rdoOfflineTransfer.Text = "线下转账";
            this.rdoOfflineTransfer.UseVisualStyleBackColor = true;
            // 
            // rdoBankEnterPrise
            // 
            this.rdoBankEnterPrise.AutoSize = true;
            this.rdoBankEnterPrise.Checked = true;
            this.rdoBankEnterPrise.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoBankEnterPrise.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.rdoBankEnterPrise.Location = new System.Drawing.Point(5, 4);
            this.rdoBankEnterPrise.Margin = new System.Windows.Forms.Padding(4);
            this.rdoBankEnterPrise.Name = "rdoBankEnterPrise";
            this.rdoBankEnterPrise.Size = new System.Drawing.Size(79, 23);
            this.rdoBankEnterPrise.TabIndex = 13;
            this.rdoBankEnterPrise.TabStop = true;
            this.rdoBankEnterPrise.Tag = "00";
            this.rdoBankEnterPrise.Text = "银企直连";
            this.rdoBankEnterPrise.UseVisualStyleBackColor = true;
            // 
            // llbBatchPriceSetting
            // 
            this.llbBatchPriceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llbBatchPriceSetting.AutoSize = true;
            this.llbBatchPriceSetting.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbBatchPriceSetting.LinkColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.llbBatchPriceSetting.Location = new System.Drawing.Point(650, 121);
            this.llbBatchPriceSetting.Name = "llbBatchPriceSetting";
            this.llbBatchPriceSetting.Size = new System.Drawing.Size(87, 19);
            this.llbBatchPriceSetting.TabIndex = 125;
            this.llbBatchPriceSetting.TabStop = true;
            this.llbBatchPriceSetting.Text = "批量设置金额";
            this.llbBatchPriceSetting.Click += new System.EventHandler(this.llbBatchPriceSetting_Click);
            // 
            // pnlMediaPartners
            // 
            this.pnlMediaPartners.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMediaPartners.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMediaPartners.Controls.Add(this.chkWebSite);
            this.pnlMediaPartners.Controls.Add(this.chkPublicServicePlatform);
            this.pnlMediaPartners.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMediaPartners.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlMediaPartners.Location = new System.Drawing.Point(167, 28);
            this.pnlMediaPartners.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMediaPartners.Name = "pnlMediaPartners";
            this.pnlMediaPartners.Size = new System.Drawing.Size(558, 32);
            this.pnlMediaPartners.TabIndex = 123;
            // 
            // pnlReceiveChannel
            // 
            this.pnlReceiveChannel.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlReceiveChannel.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlReceiveChannel.Controls.Add(this.checkBox1);
            this.pnlReceiveChannel.Controls.Add(this.checkBox3);
            this.pnlReceiveChannel.Controls.Add(this.checkBox4);
            this.pnlReceiveChannel.Controls.Add(this.checkBox5);
            this.pnlReceiveChannel.Controls.Add(this.checkBox6);
            this.pnlReceiveChannel.Controls.Add(this.checkBox7);
            this.pnlReceiveChannel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlReceiveChannel.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlReceiveChannel.Location = new System.Drawing.Point(15, 125);
            this.pnlReceiveChannel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReceiveChannel.Name = "pnlReceiveChannel";
            this.pnlReceiveChannel.Size = new System.Drawing.Size(111, 32);
            this.pnlReceiveChannel.TabIndex = 124;
            this.pnlReceiveChannel.Visible = false;
            // 
            // pnlPackListContainer
            // 
            this.pnlPackListContainer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlPackListContainer.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlPackListContainer.Controls.Add(this.pnlBailPrice);
            this.pnlPackListContainer.Controls.Add(this.pnlPackage);
            this.pnlPackListContainer.Controls.Add(this.pnlReceiveChannel);
            this.pnlPackListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackListContainer.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPackListContainer.ForeColor = System.Drawing.Color.Transparent;
            this.pnlPackListContainer.Location = new System.Drawing.Point(0, 142);
            this.pnlPackListContainer.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlPackListContainer.Name = "pnlPackListContainer";
            this.pnlPackListContainer.Padding = new System.Windows.Forms.Padding(167, 1, 0, 1);
            this.pnlPackListContainer.Size = new System.Drawing.Size(747, 330);
            this.pnlPackListContainer.TabIndex = 124;
            // 
            // pnlBailPrice
            // 
            this.pnlBailPrice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.pnlBailPrice.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBailPrice.Controls.Add(this.txtBailPrice);
            this.pnlBailPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBailPrice.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlBailPrice.Location = new System.Drawing.Point(171, 7);
            this.pnlBailPrice.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBailPrice.Name = "pnlBailPrice";
            this.pnlBailPrice.Size = new System.Drawing.Size(222, 32);
            this.pnlBailPrice.TabIndex = 116;
            this.pnlBailPrice.Visible = false;
            // 
            // txtBailPrice
            // 
            this.txtBailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBailPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBailPrice.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBailPrice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBailPrice.Location = new System.Drawing.Point(3, 7);
            this.txtBailPrice.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBailPrice.MaxLength = 100;
            this.txtBailPrice.Name = "txtBailPrice";
            this.txtBailPrice.Size = new System.Drawing.Size(215, 18);
            this.txtBailPrice.TabIndex = 0;
            this.txtBailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBailPrice.TextChanged += new System.EventHandler(this.txtBond_TextChanged);
            this.txtBailPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBond_KeyPress);
            // 
            // pnlPackage
            // 
            this.pnlPackage.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.pnlPackage.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlPackage.Controls.Add(this.lblUnit);
            this.pnlPackage.Controls.Add(this.olvPackageList);
            this.pnlPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPackage.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.pnlPackage.Location = new System.Drawing.Point(167, 1);
            this.pnlPackage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackage.Name = "pnlPackage";
            this.pnlPackage.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pnlPackage.Size = new System.Drawing.Size(580, 328);
            this.pnlPackage.TabIndex = 117;
            this.pnlPackage.Visible = false;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUnit.Location = new System.Drawing.Point(230, 13);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(22, 19);
            this.lblUnit.TabIndex = 121;
            this.lblUnit.Text = "元";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // olvPackageList
            // 
            this.olvPackageList.AllowSelectNullItem = false;
            this.olvPackageList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPackageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackageList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPackageList.CellEditUseWholeCell = false;
            this.olvPackageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackageList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackageList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPackageList.FullRowSelect = true;
            this.olvPackageList.GridLineStyle.HasLeftLine = false;
            this.olvPackageList.GridLineStyle.HasRightLine = false;
            this.olvPackageList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackageList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackageList.HeaderMaximumHeight = 40;
            this.olvPackageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackageList.HeaderWordWrap = true;
            this.olvPackageList.HideSelection = false;
            this.olvPackageList.Location = new System.Drawing.Point(1, 1);
            this.olvPackageList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.olvPackageList.MultiSelect = false;
            this.olvPackageList.Name = "olvPackageList";
            this.olvPackageList.RowHeight = 28;
            this.olvPackageList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPackageList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPackageList.ShowGroups = false;
            this.olvPackageList.ShowSortIndicators = false;
            this.olvPackageList.Size = new System.Drawing.Size(579, 327);
            this.olvPackageList.TabIndex = 96;
            this.olvPackageList.TabStop = false;
            this.olvPackageList.UseAlternatingBackColors = true;
            this.olvPackageList.UseCompatibleStateImageBehavior = false;
            this.olvPackageList.UseHotItem = true;
            this.olvPackageList.View = System.Windows.Forms.View.Details;
            this.olvPackageList.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvPackageList_CellEditFinishing);
            this.olvPackageList.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.olvPackageList_CellEditValidating);
            this.olvPackageList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackageList_CellClick);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // picLoadingBailPriceInfo
            // 
            this.picLoadingBailPriceInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingBailPriceInfo.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingBailPriceInfo.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingBailPriceInfo.Image")));
            this.picLoadingBailPriceInfo.Location = new System.Drawing.Point(357, 220);
            this.picLoadingBailPriceInfo.Name = "picLoadingBailPriceInfo";
            this.picLoadingBailPriceInfo.Size = new System.Drawing.Size(32, 32);
            this.picLoadingBailPriceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingBailPriceInfo.TabIndex = 148;
            this.picLoadingBailPriceInfo.TabStop = false;
            this.picLoadingBailPriceInfo.Visible = false;
            // 
            // CtrlOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlPackListContainer);
            this.Controls.Add(this.picLoadingBailPriceInfo);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlOther";
            this.Size = new System.Drawing.Size(747, 472);
            this.panelEx15.ResumeLayout(false);
            this.panelEx15.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlMediaPartners.ResumeLayout(false);
            this.pnlMediaPartners.PerformLayout();
            this.pnlReceiveChannel.ResumeLayout(false);
            this.pnlReceiveChannel.PerformLayout();
            this.pnlPackListContainer.ResumeLayout(false);
            this.pnlBailPrice.ResumeLayout(false);
            this.pnlBailPrice.PerformLayout();
            this.pnlPackage.ResumeLayout(false);
            this.pnlPackage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingBailPriceInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
