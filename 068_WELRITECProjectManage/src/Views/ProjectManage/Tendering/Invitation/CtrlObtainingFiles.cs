/*
 * A user control that loads, edits and saves the tender-document fee and collection settings for
 * an invitation. Once its window handle exists, a background thread queries the stored settings,
 * builds the per-pack price rows, then hands off to the UI thread to fill the dates, radio
 * buttons, addresses and list. The radio buttons show or hide the address, payment, per-pack and
 * per-project panels, and the date pickers keep a day count that IsValid checks. IsValid and Save
 * both read the loaded query result and the shared row list, so they depend on loading having
 * finished; Save serialises the settings with JsonResolveTool and passes the string to
 * FrmMainControl.Manager.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FrmBatchPriceSetting = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmBatchPriceSetting;
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    /// <summary>
    /// 在线办/离线办
    /// </summary>
    public partial class CtrlObtainingFiles : UserControl, IOperate
    {
        /// <summary>
        /// Result of the settings query. It is assigned on the background thread in InitBaseInfo
        /// and stays null until that query returns, or if it fails, so IsValid and Save depend on
        /// loading having completed.
        /// </summary>
        private QueryTenderDocumentPriceInfoVoModel _queryTenderDocumentPriceInfoVoModel = null;

        /// <summary>
        /// Whole days between the start and end pickers, recomputed by both ValueChanged handlers;
        /// it starts at 0, so IsValid rejects until a picker value has changed.
        /// </summary>
        private int _intervalDays;

        /// <summary>
        /// Sent with both the query and Save, so the value picked in InitBaseInfo applies to both;
        /// any other QualificationMethod keeps "01".
        /// </summary>
        private string requestSource = "01";


        /// <summary>
        /// Rows bound to olvPackList. They are the same objects as in the query result's list, so
        /// grid edits are also seen by IsValid, which reads that list.
        /// </summary>
        private List<TenderDocumentPriceInfoVo> tenderDocumentPrices = new List<TenderDocumentPriceInfoVo>();
        public CtrlObtainingFiles()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it adds columns to the olvPackList created
            // there.
            InitializeMaterialContainer();
            // Loading waits for the first HandleCreated because the background thread uses Invoke,
            // which needs a window handle; the handler removes itself so a recreated handle does
            // not reload and overwrite edits.
            EventHandler onHandleCreated = null;
            onHandleCreated = (s, e) => { HandleCreated -= onHandleCreated; InitBaseInfo(); };
            HandleCreated += onHandleCreated;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitBaseInfo()
        {
            try
            {

                // Set before the thread starts so the query uses it.
                if (Constants.tenderProjectInfo.QualificationMethod == "01")//显示 上上传资审  requestSource:04
                {
                    requestSource = "04";


                }
                if (Constants.tenderProjectInfo.QualificationMethod == "00")//显示 不需要上传资审  requestSource:03
                {
                    requestSource = "03";
                }
                // The query runs off the UI thread so the control stays responsive; IsBackground
                // lets the process exit while the query is still running.
                new System.Threading.Thread(() =>
                {
                    string msg = "";
                    //获取标书费相关信息
                    _queryTenderDocumentPriceInfoVoModel = FrmMainControl.Manager.QueryTenderDocumentPriceInfoInvitation(Constants.invitationId, Constants.InvitationType, 
                                                                                            Constants.tenderProjectInfo.Id, requestSource, ref msg);
                    if (_queryTenderDocumentPriceInfoVoModel == null)
                    {
                        try
                        {
                            // Invoke throws InvalidOperationException when the control has no
                            // handle, for example when it was closed while the query ran; the
                            // failure is then only logged.
                            Invoke(new Action(() => FrmMessage.Show("获取标书费相关信息失败，" + msg)));
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        Comm.Library.LogHelper.WriteLog("获取标书费相关信息失败，" + msg);
                    }
                    // Both steps still run after a failed query; with a null result they throw,
                    // and each catch only logs, so the control keeps its designer defaults.
                    RefreshPackListDataSource();
                    ShowBaseInfo();
                })
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                // Only exceptions raised before the thread starts reach this catch; errors on the
                // thread are handled inside it.
                Comm.Library.LogHelper.WriteLog("初始化数据失败" + ex.Message);
            }
        }


        private void RefreshPackListDataSource()
        {
            try
            {
                if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentPriceInfoVo != null)
                {
                    // Order gives 1-based row numbers for the 序号 column, in the order the packs
                    // were returned.
                    int index = 1;
                    // A new list replaces the old one on each load, so rows are not duplicated.
                    tenderDocumentPrices = new List<TenderDocumentPriceInfoVo>();
                    foreach (var item in _queryTenderDocumentPriceInfoVoModel.TenderDocumentPriceInfoVo)
                    {
                        item.Order = (index++).ToString();

                        // Empty prices are kept as they are and show as an empty cell.
                        if (string.IsNullOrEmpty(item.DocumentPrice))
                        {
                            tenderDocumentPrices.Add(item);
                        }
                        else
                        {
                            // Commas are stripped before parsing, then the value is regrouped with
                            // "#,#", keeping any fraction digits and printing nothing for zero.
                            // For example, 1234567.8 shows as "1,234,567.8", and 0 shows as an
                            // empty cell, which is the same as "free".
                            double code = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(item.DocumentPrice.Replace(",", string.Empty)));
                            item.DocumentPrice = string.Format("{0:#,#.###############}", code);
                            tenderDocumentPrices.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A conversion failure ends the loop early, leaving a partial list that is still
                // shown.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
           
        }

        /// <summary>
        /// 显示标书费基础信息
        /// </summary>
        private void ShowBaseInfo()
        {
            try
            {
                // Everything here touches controls, so it runs on the UI thread; Invoke waits, and
                // an exception inside is rethrown here and logged.
                Invoke(new Action(() =>
                {
                    // Setting Checked fires the CheckedChanged handlers, which set panel
                    // visibility too; the explicit Visible lines agree with them.
                    if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveMethod == "00")
                    {
                        rbtOnLine.Checked = true;
                        pnlAddress.Visible = false;
                    }
                    else
                    {
                        rbtOffLine.Checked = true;
                    }
                    // The box is ticked only when the stored pay mode equals its Tag value "01",
                    // the same value Save sends back.
                    chkWeChat.Checked = _queryTenderDocumentPriceInfoVoModel.PayModeCode == "01";
                    if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentSaleMethod == "00")
                    {
                        rbtByPack.Checked = true;
                        pnlProjectSetting.Visible = false;
                    }
                    else
                    {
                        rbtByProject.Checked = true;
                        pnlPackSetting.Visible = false;
                        pnlBatchSetting.Visible = false;
                        // The single price is loaded only in per-project mode; assigning Text
                        // triggers txtprojectMoney_TextChanged, which regroups it.
                        txtprojectMoney.Text = _queryTenderDocumentPriceInfoVoModel.DocumentPrice;
                    }
                    // When the query reports "00" here, the sale method cannot be switched.
                    if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentSaleMethodChange == "00")
                    {
                        rbtByPack.Enabled = false;
                        rbtByProject.Enabled = false;
                    }
                    txtBuildAddress.Text = _queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveAddress;
                    txtBuyDetailAddress.Text = _queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveDetailAddress;

                    // Missing or unparsable times fall back to the current time. Start is set
                    // before end because its ValueChanged raises dtpTimeEnd.MinDate; an end value
                    // below that minimum makes DateTimePicker throw, which the catch logs.
                    DateTime timeStart;
                    var  dateToStart = DateTime.TryParse(_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveStartTime,out timeStart);
                    dtpTimeStart.Value = dateToStart ? timeStart : DateTime.Now;
                    DateTime timeEnd;
                    var dateToEnd = DateTime.TryParse(_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveEndTime, out timeEnd);
                    dtpTimeEnd.Value = dateToEnd ? timeEnd : DateTime.Now;

                    // Rebinds the rows built on the worker thread.
                    RefreshPackList();
                }));
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        private void RefreshPackList()
        {
            // Sizes the panel so every row fits: with a 28-pixel row height, three packs add 84
            // pixels to the header height plus 5.
            pnlPackSetting.Height = olvPackList.HeaderMinimumHeight + olvPackList.RowHeight * tenderDocumentPrices.Count + 5;
            olvPackList.SetObjects(tenderDocumentPrices);
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitializeMaterialContainer()
        {
            

            // Columns are added in this order, so the price column lands at index 3, the index
            // CellEditStarting and CellClick rely on; inserting a column before it shifts that
            // index.
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", false, 200, HorizontalAlignment.Left, headerFormatStyle));

            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段名称", "PackName", true, 200, HorizontalAlignment.Left, headerFormatStyle));

            var moneyColumn = new OLVColumn();
            moneyColumn = FrmMainControl.Manager.SetOlvColumn("标书费（元）", "DocumentPrice", false, 100,
                HorizontalAlignment.Right, headerFormatStyle);
            // The price is the only editable column, and CellEditUseWholeCell makes the editor
            // cover the whole cell.
            moneyColumn.IsEditable = true;
            moneyColumn.CellEditUseWholeCell = true;
            olvPackList.Columns.Add(moneyColumn);

            var operateColumn = new OLVColumn();
            operateColumn.Text = "操作";
            operateColumn.Width = 100;
            operateColumn.MinimumWidth = 100;
            operateColumn.FillsFreeSpace = false;
            operateColumn.IsEditable = false;
            operateColumn.HeaderTextAlign = HorizontalAlignment.Center;
            operateColumn.HeaderFormatStyle = headerFormatStyle;
            operateColumn.TextAlign = HorizontalAlignment.Center;
            // AspectGetter gives every row the same Enter marker, drawn with the text 修改 in
            // Constants.Const_Color_Blue; CellClick and CellOver react to that marker.
            var flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperateTypeEnum.Enter, Resources.Transparent, "修改", Constants.Const_Color_Blue);
            operateColumn.Renderer = flagRenderer;
            operateColumn.AspectGetter = delegate (object x) { return OperateTypeEnum.Enter; };
            olvPackList.Columns.Add(operateColumn);
            FrmMainControl.Manager.SetOlvStyle(olvPackList, 27, 27);
        }

        private void olvPackList_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // The row is selected first so the pack being edited is highlighted; edits on any
            // column but the price column at index 3 are cancelled.
            e.ListViewItem.Selected = true;
            if (e.Column.Index == 3)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void olvPackList_CellEditValidating(object sender, CellEditEventArgs e)
        {
            // Empty input is accepted and treated as free; Save later sends it as "0".
            if (string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                return;
            }

            double number = 0;
            // Any text double.TryParse accepts under the current culture passes, negative numbers
            // included.
            if (double.TryParse(e.NewValue.ToString(), out number))
            {
                return;
            }

            // Cancelling stops the invalid value from being committed.
            FrmMessage.Show("标书费必须为合法的数字");
            e.Cancel = true;
        }

        #region 公共方法


        public bool IsValid()
        {
           
            // Checks run in a fixed order and stop at the first failure: interval, then payment or
            // address, then the free-fee confirmation. DateDiff drops partial days, so 4 days 23
            // hours counts as 4 and is rejected.
            if (_intervalDays < 5)
            {
                FrmMessage.Show("【标书获取截止时间】距离【标书获取开始时间】应不小于5天");
                dtpTimeEnd.Focus();
                return false;
            }
            if (rbtOnLine.Checked)
            {
                // Online collection needs the WeChat box ticked, as it is the only pay method
                // offered.
                if (chkWeChat.CheckState == CheckState.Unchecked)
                {
                    FrmMessage.Show("请选择支付方式");
                    return false;
                }
            }
            else
            {
                // Offline collection needs an area chosen through btnBuyAreaName; the detail
                // address is optional.
                if (string.IsNullOrEmpty(txtBuildAddress.Text))
                {
                    FrmMessage.Show("请设置标书购买地址");
                    return false;
                }
            }
            string msgHint = "确认标书费免费吗？";
            bool isCheck = false;
            if (rbtByPack.Checked)
            {
                // Any non-empty, non-zero price skips the confirmation, so a list whose prices are
                // all empty or zero asks whether the fee is free.
                foreach (TenderDocumentPriceInfoVo infoVo in _queryTenderDocumentPriceInfoVoModel.TenderDocumentPriceInfoVo)
                {
                    if (!string.IsNullOrEmpty(infoVo.DocumentPrice)&& Convert.ToDouble(infoVo.DocumentPrice)!=0)
                    {
                        isCheck = true;
                        break;
                    }
                }

                if (!isCheck)
                {
                    if (FrmMessage.Show(msgHint, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Only empty text asks here; typing 0 is cleared to empty by
                // txtprojectMoney_TextChanged, so it asks too.
                if (string.IsNullOrEmpty(txtprojectMoney.Text))
                {
                    if (FrmMessage.Show(msgHint, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
                
            }
            return true;
        }

        public bool Save()
        {
            try
            {
                // Builds the request from the pickers, radio buttons and loaded result; it does
                // not run the IsValid checks itself.
                SaveTenderDocumentPriceInfoParamater para = new SaveTenderDocumentPriceInfoParamater();
                para.tenderId = Constants.tenderProjectInfo.Id;
                para.bizId = Constants.invitationId;
                para.requestSource = requestSource;
                // Times are sent with seconds although the pickers show minutes only.
                para.tenderDocumentReceiveStartTime = dtpTimeStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
                para.tenderDocumentReceiveEndTime = dtpTimeEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // These "00"/"01" codes match the ones ShowBaseInfo reads from
                // TenderDocumentReceiveMethod and TenderDocumentSaleMethod, so a saved choice
                // reloads the same way.
                para.tenderDocumentReceiveMethod = rbtOnLine.Checked ? "00" : "01";
                para.isReceiveTenderDocumentPrice = _queryTenderDocumentPriceInfoVoModel.IsReceiveTenderDocumentPrice;
                para.tenderDocumentSaleMethod = rbtByPack.Checked ? "00" : "01";

                // Only the fields for the selected method are set; the others stay at the
                // parameter's defaults.
                if (rbtOffLine.Checked)
                {
                    para.tenderDocumentReceiveAddress = txtBuildAddress.Text;
                    para.tenderDocumentReceiveDetailAddress = txtBuyDetailAddress.Text;
                }
                else
                {
                    // Sends the designer Tag "01" whether or not the box is ticked; IsValid is
                    // what requires it ticked.
                    para.payModeCode = chkWeChat.Tag.ToString();
                }
                if (rbtByProject.Checked)
                {
                    // Empty means free and is sent as "0"; otherwise the grouping commas added by
                    // TextChanged are removed.
                    if (string.IsNullOrEmpty(txtprojectMoney.Text))
                        para.documentPrice = "0";
                    else
                        para.documentPrice = txtprojectMoney.Text.Replace(",", string.Empty);
                }

                // Pack prices are sent in both sale modes. The rows are changed in place, so after
                // any call, failed or not, they hold raw values such as "1234567.8" rather than
                // "1,234,567.8".
                List<TenderDocumentPriceInfoVo> tenderDocumentPriceInfoVoNew = new List<TenderDocumentPriceInfoVo>();
                foreach (var infoVo in tenderDocumentPrices)
                {
                    if (string.IsNullOrEmpty(infoVo.DocumentPrice))
                        infoVo.DocumentPrice = "0";
                    else infoVo.DocumentPrice= infoVo.DocumentPrice.Replace(",", string.Empty);
                    tenderDocumentPriceInfoVoNew.Add(infoVo);
                }
                para.tenderDocumentPriceInfoDto = tenderDocumentPriceInfoVoNew;

                var msg = "";
                var result = false;
                para.invitationType = Constants.InvitationType;
                // msg receives the failure reason that is shown below.
                string data = JsonResolveTool.Serialize(para);
                result = FrmMainControl.Manager.SaveTenderDocumentPriceInfoinvitation(data, ref msg);
                if (result) { return true; }
                else
                {
                    FrmMessage.Show("保存失败：" + msg);
                            return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from serialising or from the call are shown to the user, not logged.
                FrmMessage.Show("保存失败："+ex.Message);
                return false;
            }
        }

       #endregion

        private void rbtByPack_CheckedChanged(object sender, EventArgs e)
        {
            // Per-pack shows the list and the batch link and hides the single price; per-project
            // is the reverse.
            if (rbtByPack.Checked)
            {
                pnlPackSetting.Visible = true;
                pnlBatchSetting.Visible = true;
                pnlProjectSetting.Visible = false;
            }
            else
            {
                pnlPackSetting.Visible = false;
                pnlBatchSetting.Visible = false;
                pnlProjectSetting.Visible = true;
            }
        }

        private void rbtByProject_CheckedChanged(object sender, EventArgs e)
        {
            // Tests rbtByPack like rbtByPack_CheckedChanged, so whichever button raises the event,
            // the panels follow the current selection.
            if (rbtByPack.Checked)
            {
                pnlPackSetting.Visible = true;
                pnlBatchSetting.Visible = true;
                pnlProjectSetting.Visible = false;
            }
            else
            {
                pnlPackSetting.Visible = false;
                pnlBatchSetting.Visible = false;
                pnlProjectSetting.Visible = true;
            }
        }

        private void rbtOnLine_CheckedChanged(object sender, EventArgs e)
        {
            // Online hides the address row and shows the payment row; offline is the reverse.
            if (rbtOnLine.Checked)
            {
                pnlAddress.Visible=false;
                pnlPayMethod.Visible = true;
            }
            else
            {
                pnlAddress.Visible = true;
                pnlPayMethod.Visible = false;
            }
        }

        private void rbtOffLine_CheckedChanged(object sender, EventArgs e)
        {
            // Same logic as rbtOnLine_CheckedChanged, so either button's event gives the same
            // result.
            if (rbtOnLine.Checked)
            {
                pnlAddress.Visible = false;
                pnlPayMethod.Visible = true;
            }
            else
            {
                pnlAddress.Visible = true;
                pnlPayMethod.Visible = false;
            }
        }

        private void btnBuyAreaName_Click(object sender, EventArgs e)
        {
            try
            {
                // The text box shows the chosen area text and its Tag keeps the area code; Save
                // sends only the text.
                FrmSelectProjectArea selectProjectArea = new FrmSelectProjectArea();
                DialogResult result = selectProjectArea.ShowDialog();

                if (result == DialogResult.OK)
                {
                    txtBuildAddress.Text = selectProjectArea.ConfirmString;
                    txtBuildAddress.Tag = selectProjectArea.ConfirmAreaCode;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message,ex);
            }
        }

        private void olvPackList_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // The new text is written to the row, then UpdatePrice regroups it and RefreshPackList
            // rebinds the list and resizes the panel.
            var infoVo = (TenderDocumentPriceInfoVo)e.RowObject;
            infoVo.DocumentPrice = e.NewValue.ToString();
            UpdatePrice(infoVo);
            RefreshPackList();

        }

        /// <summary>
        /// 比较两个时间的大小(dateTime1-dateTime2)
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns>dateTime1时间早于dateTime2返回 true，反之返回false</returns>
        private bool IsBeforeDateTime(string dateTime1, string dateTime2)
        {
            // Returns false when either string fails to parse and when both times are equal; true
            // only when the first is strictly earlier.
            bool isSmall = false;
            DateTime dt1;
            isSmall = DateTime.TryParse(dateTime1, out dt1);
            if (!isSmall)
            {
                return isSmall;
            }
            DateTime dt2;
            isSmall = DateTime.TryParse(dateTime2, out dt2);
            if (!isSmall)
            {
                return isSmall;
            }
            int dateResult = DateTime.Compare(dt1, dt2);
            isSmall = false;
            if (dateResult < 0)
            {
                isSmall = true;
            }

            return isSmall;
        }

        private void UpdatePrice(TenderDocumentPriceInfoVo infoVo)
        {
            // Every row with the same PackId is reformatted, but the loop returns at the first
            // match with an empty price, leaving later matches untouched.
            foreach (var item in tenderDocumentPrices)
            {
                if (item.PackId == infoVo.PackId)
                {
                    if (string.IsNullOrEmpty(item.DocumentPrice))
                    {
                        return;
                    }
                    else
                    {
                        // Same regrouping as in RefreshPackListDataSource, so edited prices look
                        // like loaded ones; a value that cannot be converted throws to the caller.
                        double code = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(item.DocumentPrice.Replace(",", string.Empty)));
                        item.DocumentPrice = string.Format("{0:#,#.###############}", code);
                    }

                }
            }
           
        }

        private void lblBatchPriceSetting_Click(object sender, EventArgs e)
        {
            // The dialog's price is copied as is to every row, without the regrouping cell edits
            // get; the list is refreshed even when the dialog is cancelled.
            FrmBatchPriceSetting frm = new FrmBatchPriceSetting();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                foreach (var item in tenderDocumentPrices)
                {
                    item.DocumentPrice = frm.Price;
                }
            }
            RefreshPackList();
        }

        private void txtprojectMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (code 8) and '.' get through; other keys are dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8) && (e.KeyChar != '.'))
                e.Handled = true;

            // A point is refused on empty text and when it would make a parsable number
            // unparsable: "12" + "." gives "12.", which parses and is allowed, while "12.5" + "."
            // gives "12.5." and is refused.
            if (e.KeyChar == '.')
            {
                if (!(txtprojectMoney.Text.Length > 0))
                    e.Handled = true;
                else
                {
                    float val, valTemp;
                    bool fakeFlag, flag = false;

                    flag = float.TryParse(txtprojectMoney.Text, out valTemp);

                    fakeFlag = float.TryParse((txtprojectMoney.Text + e.KeyChar.ToString()), out val);

                    if (!fakeFlag)
                    {
                        if (flag)
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }
            }
        }

        private void dtpTimeEnd_ValueChanged(object sender, EventArgs e)
        {
            // Both ValueChanged handlers recompute the day count and label and also store the
            // picked time in the shared Constants field.
            _intervalDays = DateDiff(dtpTimeStart.Value, dtpTimeEnd.Value);
            lblTip.Text = string.Format("共 {0} 天", _intervalDays);
            Constants.TenderDocumentReceiveEndTime = dtpTimeEnd.Value;
        }


        /// <summary>
        /// 求两个时间相差的天数
        /// </summary>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        private static int DateDiff(DateTime dateStart, DateTime dateEnd)
        {
            // Both values go through UTC before subtracting, and Days drops the partial day: 5
            // days 6 hours gives 5.
            DateTime d1 = Convert.ToDateTime(dateStart.ToUniversalTime());
            DateTime d2 = Convert.ToDateTime(dateEnd.ToUniversalTime());
            return d2.Subtract(d1).Days;
        }

        private void dtpTimeStart_ValueChanged(object sender, EventArgs e)
        {
            // Raising MinDate first keeps the end from lying before the start; an end already
            // earlier is moved up to the new minimum, which fires dtpTimeEnd_ValueChanged as well.
            dtpTimeEnd.MinDate = dtpTimeStart.Value;
            _intervalDays = DateDiff(dtpTimeStart.Value, dtpTimeEnd.Value);
            lblTip.Text = string.Format("共 {0} 天", _intervalDays);
            Constants.TenderDocumentReceiveStartTime = dtpTimeStart.Value;
        }

        private void txtprojectMoney_TextChanged(object sender, EventArgs e)
        {
            // Empty text is left alone, which keeps the free case empty.
            if (string.IsNullOrEmpty(txtprojectMoney.Text.Trim()))
            {
                return;
            }
            // The text is regrouped after every change. For a value of 1234.5, the integer part
            // truncates to 1234 and "#,0" gives "1,234", then the digits after the first point are
            // appended, giving "1,234.5"; "#,0" keeps a leading 0, so 0.5 stays "0.5". Without a
            // point "#,#" is used, so 12345 becomes "12,345" and 0 becomes empty.
            double code = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(txtprojectMoney.Text.Trim()));
            if (txtprojectMoney.Text.Contains('.'))
            {
                var moneyTohandle = txtprojectMoney.Text.Split('.');
                var int0 = moneyTohandle[0];
                var int1 = moneyTohandle[1];
                txtprojectMoney.Text = string.Format("{0:#,0}", Math.Truncate(code)) + "."+int1;
            }
            else
            {
                txtprojectMoney.Text = string.Format("{0:#,#}", code);
            }

        }

        private void olvPackList_CellEditFinished(object sender, CellEditEventArgs e)
        {
           
        }

        private void olvPackList_CellClick(object sender, CellClickEventArgs e)
        {
            // Rows without an object are ignored. A click on the Enter marker opens the price cell
            // at index 3 for editing.
            if (e.Item == null || e.Item.RowObject == null) return;

            var singleData = e.Item.RowObject as TenderDocumentPriceInfoVo;
            if (e.HitTest.UserData != null)
            {
                var type = (OperateTypeEnum)e.HitTest.UserData;
                switch (type)
                {
                    case OperateTypeEnum.Enter:
                        olvPackList.EditSubItem(e.Item, 3);
                        break;
                }
            }
        }

        private void olvPackList_CellOver(object sender, CellOverEventArgs e)
        {
            // Over the Enter marker the cursor becomes a hand; where the hit carries no user data
            // it goes back to the default.
            if (e.HitTest.UserData != null)
            {
                var type = (OperateTypeEnum)e.HitTest.UserData;
                switch (type)
                {
                    case OperateTypeEnum.Enter:
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                        break;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

    }
}
