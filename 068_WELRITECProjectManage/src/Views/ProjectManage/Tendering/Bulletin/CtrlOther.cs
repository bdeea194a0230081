/*
 * A user control for a bulletin's bail (deposit) settings: media partners, the collection mode,
 * and whether bail is charged per package or per project. RefreshData loads the saved settings on
 * a background thread into _bailPriceInfo, then fills the controls on the UI thread. Package
 * prices are edited in the list and written back into that same object, while the per-project
 * price lives only in txtBailPrice. IsValid sets _isReceiveTenderBailPrice, and Save then reads it
 * when building the request, so IsValid should run before Save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.BusinessLogic.Interface;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlOther : UserControl,IOperate
    {
        /// <summary>
        /// Loaded by the background query and then read and changed on the UI thread; null until
        /// the first load succeeds, so handlers that walk its list assume RefreshData has finished.
        /// </summary>
        ProjectManageService.Model.TenderBailPriceBasicInfo _bailPriceInfo;
        ProjectManageService.Model.TenderBailPriceBasicInfoForSave _bailPriceInfoForSave;
        /// <summary>
        /// Stays empty when TenderMethod or QualificationMethod match none of the codes tested in
        /// the constructor.
        /// </summary>
        string requestSource = string.Empty;
        /// <summary>
        /// Starts as "01" and becomes "00" only when the user confirms in IsValid that no bail is
        /// charged.
        /// </summary>
        string _isReceiveTenderBailPrice = "01"; //是否收取投标保证金平台端标识
        public CtrlOther()
        {
            InitializeComponent();
            //获取保证金请求入参请求来源
            if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "00")
            {
                // For example, TenderMethod "01" with QualificationMethod "00" gives requestSource
                // "03"; any other TenderMethod leaves it empty.
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.QualificationMethod == "01")
                    requestSource = "01";
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.QualificationMethod == "00")
                    requestSource = "00";
            }
            else if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "01")
            {
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.QualificationMethod == "01")
                    requestSource = "04";
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.QualificationMethod == "00")
                    requestSource = "03";
            }
            // Columns are built once here, before any data arrives, so SetObjects later only
            // supplies rows.
            InitializePackageContainer();
        }

        #region 接口实现
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Returns at once; the controls are filled later, once the query thread finishes.
            InitializeBailPriceInfoDisplay();
        }
        #endregion

        #region 界面初始化

        private void InitializePackageContainer()
        {
            // Column order matters: Order, PackNo, PackName and BailPrice take indexes 0 to 3, and
            // the Edit handler opens index 3.
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvPackageList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段名称", "PackName", true, 200, HorizontalAlignment.Left, headerFormatStyle));
            var col = new ObjectListViewEx.OLVColumn();
            col = FrmMainControl.Manager.SetOlvColumn("保证金（元）", "BailPrice", false, 120, HorizontalAlignment.Right, headerFormatStyle);
            // Only the bail price column can be edited in place; the other columns are
            // display-only.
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
            var flgReadnerOp = new ObjectListViewEx.FlagRendererEx();
            flgReadnerOp.Add(
                Common.OperateTypeEnum.Edit,
                WELRITEC.ProjectManage.Properties.Resources.Transparent,
                "[修改保证金]",
                WELRITEC.ProjectManage.Common.Constants.Const_Color_Blue);
            col.Renderer = flgReadnerOp;
            // Every row returns Edit, so every row shows the same link; CellClick reads this flag
            // back through HitTest.UserData.
            col.AspectGetter = delegate(object x)
            {
                return WELRITEC.ProjectManage.Common.OperateTypeEnum.Edit;
            };
            olvPackageList.Columns.Add(col);
            FrmMainControl.Manager.SetOlvStyle(olvPackageList, 27, 27);
        }

        private void InitializeBailPriceInfoDisplay()
        {
            // Captured by the thread delegate: the query fills it by ref, and the UI callback
            // shows it when the result is null.
            string lInfo = string.Empty;
            picLoadingBailPriceInfo.Visible = true;
            new System.Threading.Thread(delegate()
            {
                // The query runs off the UI thread so the window stays responsive while the
                // loading picture is shown.
                if (WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.TenderMethod == "00")
                    _bailPriceInfo = FrmMainControl.Manager.QueryTenderBailPriceInfo(WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id, WELRITEC.ProjectManage.Common.Constants.bulletinId, WELRITEC.ProjectManage.Common.Constants.BulletinType, requestSource, ref lInfo);
                else
                    _bailPriceInfo = FrmMainControl.Manager.QueryTenderBailPriceInfoInvitation(WELRITEC.ProjectManage.Common.Constants.tenderProjectInfo.Id, WELRITEC.ProjectManage.Common.Constants.invitationId, "01", requestSource, ref lInfo);//修改时固定为整体修改
                MethodInvoker methodInvokerDelegate = delegate()
                {
                    if (_bailPriceInfo == null)
                    {
                        FrmMessage.Show("获取保证金异常，" + lInfo);
                        LogHelper.WriteLog("获取保证金异常，" + lInfo);
                    }
                    else
                    {
                        InitializeControlValue();
                    }
                    picLoadingBailPriceInfo.Visible = false;
                };
                // Invoke needs a window handle, so the thread polls IsHandleCreated until the
                // control has been shown, then hands the result to the UI thread once and ends.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(methodInvokerDelegate);
                        break;
                    }
                }
            }) { IsBackground = true }.Start();
        }


        //初始化界面资源
        private void InitializeControlValue()
        {
            //媒体自定义判断是否选中
            if (!string.IsNullOrEmpty(_bailPriceInfo.MediaPartners))
            {
                // Only the public service platform box depends on the saved list; for example
                // "00,01" checks it and "00" clears it.
                string[] mediaArr = _bailPriceInfo.MediaPartners.Split(',');
                //门户默认选中，不用判断
                chkPublicServicePlatform.Checked = (Array.IndexOf(mediaArr, chkPublicServicePlatform.Tag.ToString()) < 0 ? false : true);
            }

            // Any code other than "00", including null, selects offline transfer.
            if (_bailPriceInfo.BailCollectMode == "00")
                rdoBankEnterPrise.Checked = true;
            else
                rdoOfflineTransfer.Checked = true;

            // Setting Checked raises the CheckedChanged handlers, which also show or hide the
            // panels and the batch link.
            rdoByPack.Checked = (_bailPriceInfo.ReceiveBailPriceMethod == "00" ? true : false);
            rdoByPrj.Checked = (_bailPriceInfo.ReceiveBailPriceMethod == "00" ? false : true);

            pnlPackage.Visible = rdoByPack.Checked;
            pnlBailPrice.Visible = !rdoByPack.Checked;

            if (_bailPriceInfo.ReceiveBailPriceMethod == "00") //按标段收取
            {
                rdoByPack.Checked = true;
                rdoByPrj.Checked = false;
                pnlPackage.Visible = true;
                pnlBailPrice.Visible = false;
            }
            else //按项目收取
            {
                rdoByPack.Checked = false;
                rdoByPrj.Checked = true;
                pnlPackage.Visible = false;
                pnlBailPrice.Visible = true;
            }
            this.txtBailPrice.Text = _bailPriceInfo.BailPrice;
            // When ReceiveBailPriceMethodChange is "00", both choices are locked and the saved
            // method cannot be changed.
            rdoByPack.Enabled = (_bailPriceInfo.ReceiveBailPriceMethodChange == "00" ? false : true);
            rdoByPrj.Enabled = (_bailPriceInfo.ReceiveBailPriceMethodChange == "00" ? false : true);

            if (_bailPriceInfo.TenderBailPriceInfoVoList != null)
            {
                // Numbers the rows from 1 in list order for the Order column; this is for display
                // and is not read back.
                int orderNum = 1;
                foreach (var item in _bailPriceInfo.TenderBailPriceInfoVoList)
                {
                    item.Order = orderNum++;
                }
            }
            olvPackageList.SetObjects(_bailPriceInfo.TenderBailPriceInfoVoList);
        }
        #endregion

        #region 界面校验和数据保存
        //验证保证金是否全部填写
        public bool IsValid()
        {
            bool IsRst = false;
            // Reset on every call so an earlier "free" answer does not carry over to this check.
            _isReceiveTenderBailPrice = "01";
            try
            {
                if (rdoByPack.Checked)//按标段收取
                {
                    if (_bailPriceInfo != null && _bailPriceInfo.TenderBailPriceInfoVoList != null)
                    {
                        foreach (var tbpVo in _bailPriceInfo.TenderBailPriceInfoVoList)
                        {
                            // One non-empty, non-zero price is enough; for example prices "", "0"
                            // and "500" pass at "500" without asking.
                            if (!string.IsNullOrEmpty(tbpVo.BailPrice) && Convert.ToDouble(tbpVo.BailPrice) != 0)
                            {
                                IsRst = true;
                                break;
                            }
                        }
                        // If every price is empty or zero, the user must confirm free bail, and
                        // answering No fails validation.
                        if (!IsRst)
                        {
                            var dlgRes = FrmMessage.Show("确认保证金免费吗？", FrmMessageType.Question);
                            if (dlgRes == DialogResult.Yes)
                            {
                                _isReceiveTenderBailPrice = "00";
                                IsRst = true;
                            }
                        }
                    }
                }
                else //按项目收取
                {
                    // Any non-empty text counts as a charge; no numeric check is made here.
                    if (string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
                    {
                        var dlgRes = FrmMessage.Show("确认保证金免费吗？", FrmMessageType.Question);
                        if (dlgRes == DialogResult.Yes)
                        {
                            IsRst = true;
                            _isReceiveTenderBailPrice = "00";
                        }
                    }
                    else
                        IsRst = true;
                }
                return IsRst;
            }
            catch (Exception ex)
            {
                // A conversion error, such as a price that is not a number, ends up here and
                // returns whatever IsRst held, which is false at this point unless the loop had
                // already set it.
                LogHelper.WriteLog("【公告规则-其他】界面校验异常，", ex);
                return IsRst;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                string errMsg = string.Empty;
                // The request is built from the current control state and the loaded info, then
                // sent as JSON.
                var req = JsonResolveTool.Serialize(InitializeBailPriceInfoDtoModel());
                var rst =  FrmMainControl.Manager.SaveTenderBailPriceInfo(req, ref errMsg);
                if (!rst)
                {
                    // The message includes the service's error text returned through errMsg.
                    FrmMessage.Show("保存保证金信息失败，" + errMsg);
                    LogHelper.WriteLog("保存保证金信息失败，" + errMsg);
                }
                return rst;
            }
            catch (Exception ex)
            {
                FrmMessage.Show("保存保证金信息失败，" + ex);
                LogHelper.WriteLog("保存保证金信息失败，", ex);
                return false;
            }
        }

        ProjectManageService.Model.TenderBailPriceBasicInfoForSave InitializeBailPriceInfoDtoModel()
        {
            // A new object on each call, so nothing from an earlier save is reused.
            _bailPriceInfoForSave = new ProjectManageService.Model.TenderBailPriceBasicInfoForSave();
            try
            {
                _bailPriceInfoForSave.TenderId = _bailPriceInfo.TenderId;
                _bailPriceInfoForSave.BizId = _bailPriceInfo.BizId;
                // The web site tag always comes first; with the platform checked the result is
                // "00,01".
                _bailPriceInfoForSave.MediaPartners = chkWebSite.Tag.ToString();
                if (chkPublicServicePlatform.Checked)
                {
                    _bailPriceInfoForSave.MediaPartners = _bailPriceInfoForSave.MediaPartners + "," + chkPublicServicePlatform.Tag.ToString();
                }
                _bailPriceInfoForSave.BailPriceReceiveChannel = "00";//平台端渠道暂时固定，按银企直连收取后台处理

                // The saved code is taken from the Tag of the checked radio button, "00" or "02".
                _bailPriceInfoForSave.BailCollectMode = (rdoBankEnterPrise.Checked ? rdoBankEnterPrise.Tag.ToString() : rdoOfflineTransfer.Tag.ToString());
                _bailPriceInfoForSave.RequestSource = requestSource;

                _bailPriceInfoForSave.ReceiveBailPriceMethod = rdoByPack.Checked ? "00" : "01";
                _bailPriceInfoForSave.IsReceiveTenderBailPrice = _isReceiveTenderBailPrice;
                // Per project, an empty box leaves BailPrice unset; per package, the edited row
                // objects are sent as they are and the text box is ignored.
                if (rdoByPrj.Checked)
                {
                    if (!string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
                    {
                        _bailPriceInfoForSave.BailPrice = Convert.ToDouble(txtBailPrice.Text.Trim());
                    }
                }
                else
                {
                    _bailPriceInfoForSave.TenderBailPriceInfoVoList = _bailPriceInfo.TenderBailPriceInfoVoList;
                }
                return _bailPriceInfoForSave;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and passed on, so Save reports it and sends nothing.
                LogHelper.WriteLog("初始化保证金的保存入参异常，", ex);
                throw;
            }
        }
        #endregion


        #region 界面事件
        private void rdoByPack_CheckedChanged(object sender, EventArgs e)
        {
            // Neither handler reads Checked, so each one sets its layout whether its button has
            // just been checked or unchecked.
            pnlBailPrice.Visible = false;
            pnlPackage.Visible = true;
            llbBatchPriceSetting.Visible = true;
        }

        private void rdoByPrj_CheckedChanged(object sender, EventArgs e)
        {
            pnlPackage.Visible = false;
            llbBatchPriceSetting.Visible = false;
            pnlBailPrice.Visible = true;
        }
        private void txtBond_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace (8) get through; every other key is dropped.
            if (((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.') || e.KeyChar == 8)
            {
                if (e.KeyChar == '.')
                {
                    TextBox tb = sender as TextBox;
                    // A leading point is refused, and so is a second one, checked against the
                    // whole text and not the selection.
                    if (tb.Text.Length == 0)
                        e.Handled = true;
                    else
                    {
                        if (tb.Text.Contains("."))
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

        private void txtBond_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text becomes empty; because the value then no longer changes, this
            // does not loop.
            if (string.IsNullOrEmpty(txtBailPrice.Text.Trim()))
            {
                txtBailPrice.Text = string.Empty;
            }
            else
            {
                // Text with a decimal point is left as typed. Otherwise the "{0:#,#}" format adds
                // thousand marks and prints zero as empty, so "0" clears the box. Setting Text puts
                // the caret back at the start, so the next line moves it to the end.
                double dValue = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(txtBailPrice.Text.Trim()));
                if (!txtBailPrice.Text.Contains("."))
                {
                    // Assigning Text raises TextChanged again; for example "12345" becomes
                    // "12,345", and the second pass gives the same string, so no further change
                    // follows.
                    txtBailPrice.Text = string.Format("{0:#,#}", dValue);
                    txtBailPrice.Select(txtBailPrice.Text.Length, 0);
                }
            }
        }
        #endregion

        #region 标段明细
        private void olvPackageList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            //表格点击
            if (e.Item == null || e.Item.RowObject == null)
                return;
            //编辑
            if (e.HitTest.UserData != null)
            {
                // UserData holds the flag drawn by the operate column's renderer, so only a click
                // on the link itself opens the editor.
                Common.OperateTypeEnum varType = (Common.OperateTypeEnum)e.HitTest.UserData;
                switch (varType)
                {
                    case Common.OperateTypeEnum.Edit:
                        // Index 3 is the BailPrice column set up in InitializePackageContainer.
                        olvPackageList.EditSubItem(e.Item, 3);
                        break;
                    default:
                        break;
                }
            }
        }

        private void olvPackageList_CellEditValidating(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            //编辑表格验证
            if (!string.IsNullOrEmpty(e.NewValue.ToString().Trim()))
            {
                double dTest;
                // Empty input passes so a price can be cleared; anything else must parse as a
                // double, or the edit is cancelled and the old value kept.
                if (!double.TryParse(e.NewValue.ToString(), out dTest))
                {
                    FrmMessage.Show("请输入正确数字");
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void olvPackageList_CellEditFinishing(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            ProjectManageService.Model.TenderBailPriceInfoVo tbp = e.RowObject as ProjectManageService.Model.TenderBailPriceInfoVo;
            // Rows are matched by PackId, and only the first match is updated; the price is stored
            // as text, as the list expects.
            foreach (var item in _bailPriceInfo.TenderBailPriceInfoVoList)
            {
                if (item.PackId == tbp.PackId)
                {
                    item.BailPrice = e.NewValue.ToString();
                    break;
                }
            }
        }
        #endregion

        private void llbBatchPriceSetting_Click(object sender, EventArgs e)
        {
            FrmBatchPriceSetting fbp = new FrmBatchPriceSetting();
            if (fbp.ShowDialog(this) == DialogResult.OK)
            {
                // On OK every package gets the same price from the dialog; Cancel leaves all
                // prices as they were.
                foreach (var item in _bailPriceInfo.TenderBailPriceInfoVoList)
                {
                    item.BailPrice = fbp.Price;
                }
            }
            fbp.Dispose();
            // Reloads the list after either result so the display shows the current prices.
            olvPackageList.SetObjects(_bailPriceInfo.TenderBailPriceInfoVoList);
        }
    }
}
