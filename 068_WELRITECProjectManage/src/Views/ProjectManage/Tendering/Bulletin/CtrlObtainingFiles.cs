/*
 * Loads, edits and saves the tender-document acquisition settings for one tender project: the
 * acquisition time window, online or offline receipt, the payment option or purchase address, and
 * whether the fee is set per pack or once for the whole project. RefreshData fetches a price-info
 * model on a background thread. RefreshPackListDataSource then numbers and formats its per-pack
 * prices into tenderDocumentPrices, and ShowBaseInfo pushes everything into the controls on the UI
 * thread. After that, grid edits, the batch dialog and the project amount box change
 * tenderDocumentPrices and the text boxes in place. IsValid checks the form, and Save turns the
 * current control state back into a save request. Constants.tenderProjectInfo.TenderMethod decides
 * which query and which save call are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlObtainingFiles : UserControl, IOperate
    {
        /// <summary>
        /// Request source code passed to the price-info query in RefreshData and copied into the
        /// save request.
        /// </summary>
        string requestSource = "01";
        /// <summary>
        /// Last model loaded by RefreshData; it stays null until a query succeeds. ShowBaseInfo and
        /// Save read it without a check, so a Save before any data has loaded reports the null
        /// access through its catch.
        /// </summary>
        QueryTenderDocumentPriceInfoVoModel _queryTenderDocumentPriceInfoVoModel;
        /// <summary>
        /// Rows bound to olvPackList. The grid shows these same objects, so grid edits, the batch
        /// dialog and Save all change them directly.
        /// </summary>
        List<TenderDocumentPriceInfoVo> tenderDocumentPrices = new List<TenderDocumentPriceInfoVo>();
        /// <summary>
        /// Whole days between the two pickers, updated only by their ValueChanged handlers. IsValid
        /// rejects anything under 5, including the initial 0 if neither picker value has changed.
        /// </summary>
        private int _intervalDays;

        public CtrlObtainingFiles()
        {
            // InitializeComponent must run first because the column setup adds columns to
            // olvPackList, which it creates.
            InitializeComponent();

            InitializeMaterialContainer();
        }

        /// <summary>
        /// 显示控件加载数据
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // The query runs on a background thread and the UI updates are marshalled back in
                // ShowBaseInfo. The surrounding catch covers only creating and starting the
                // thread; errors thrown inside the lambda are not caught by it.
                new System.Threading.Thread(() =>
                {
                    String strResult = "";

                    // TenderMethod "00" selects the bulletin query keyed by bulletinId and
                    // BulletinType; every other value uses the invitation query keyed by
                    // invitationId and InvitationType. Both pass the project id and requestSource,
                    // and strResult supplies the text shown when the query returns null.
                    if (Constants.tenderProjectInfo.TenderMethod == "00")
                    {
                        _queryTenderDocumentPriceInfoVoModel = FrmMainControl.Manager.QueryTenderDocumentPriceInfo(Constants.bulletinId, Constants.BulletinType, Constants.tenderProjectInfo.Id, requestSource, ref strResult);

                        // On failure the message is shown and logged, and the two refresh steps
                        // below are skipped.
                        if (_queryTenderDocumentPriceInfoVoModel == null)
                        {
                            FrmMessage.Show("获取标书费相关信息失败，" + strResult);
                            LogHelper.WriteLog("获取标书费相关信息失败，" + strResult);
                        }
                    }
                    else
                    {
                        _queryTenderDocumentPriceInfoVoModel = FrmMainControl.Manager.QueryTenderDocumentPriceInfoInvitation(Constants.invitationId, Constants.InvitationType, Constants.tenderProjectInfo.Id, requestSource, ref strResult);
                        if (_queryTenderDocumentPriceInfoVoModel == null)
                        {
                            FrmMessage.Show("获取标书费相关信息失败，" + strResult);
                            LogHelper.WriteLog("获取标书费相关信息失败，" + strResult);
                        }
                    }
                    // A null result from either branch stops here, so the grid and the controls
                    // keep their previous state.
                    if (_queryTenderDocumentPriceInfoVoModel == null)
                        return;
                    // The list must be rebuilt before ShowBaseInfo, because ShowBaseInfo ends with
                    // RefreshPackList, which sizes the panel and binds tenderDocumentPrices.
                    RefreshPackListDataSource();
                    ShowBaseInfo();
                })
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化数据失败" + ex.Message);
            }
        }

        void InitBaseInfo()
        {
            try
            {
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    if (Constants.tenderProjectInfo.QualificationMethod == "01")
                        requestSource = "01";

                    if (Constants.tenderProjectInfo.QualificationMethod == "00")
                        requestSource = "00";
                }
                else if (Constants.tenderProjectInfo.TenderMethod == "01")
                {
                    if (Constants.tenderProjectInfo.QualificationMethod == "01")
                        requestSource = "04";

                    if (Constants.tenderProjectInfo.QualificationMethod == "00")
                        requestSource = "03";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化数据失败", ex);
            }
        }

        /// <summary>
        /// 刷新分标准设置数据
        /// </summary>
        void RefreshPackListDataSource()
        {
            try
            {
                // If the model has no per-pack list, tenderDocumentPrices is left as it was.
                // Otherwise a fresh list replaces it, with Order numbering rows from 1 in received
                // order, empty prices kept empty and the others reparsed and regrouped.
                if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentPriceInfoVo != null)
                {
                    int i = 1;
                    tenderDocumentPrices = new List<TenderDocumentPriceInfoVo>();
                    foreach (TenderDocumentPriceInfoVo item in _queryTenderDocumentPriceInfoVoModel.TenderDocumentPriceInfoVo)
                    {
                        item.Order = i++.ToString();
                        if (string.IsNullOrEmpty(item.DocumentPrice))
                        {
                            tenderDocumentPrices.Add(item);
                        }
                        else
                        {
                            // A price that still fails to parse throws, and the catch only logs
                            // it, so the list is left with the rows added up to that point.
                            var money = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(item.DocumentPrice.Replace(",", string.Empty)));
                            // The custom format "#,0.##" groups thousands and keeps up to two decimals,
                            // so 12345.67 shows as "12,345.67". A zero price shows as "0".
                            item.DocumentPrice = string.Format("{0:#,0.##}", money);
                            tenderDocumentPrices.Add(item);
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
        /// 界面数据更新
        /// </summary>
        void ShowBaseInfo()
        {
            try
            {
                // Invoke runs the updates on the UI thread and blocks the background thread until
                // they finish.
                this.Invoke(new Action(() =>
                {
                    // Checking a radio button raises its CheckedChanged handler, which already
                    // toggles the panels. The Visible lines here give the same result when the
                    // button was already checked and no event fires.
                    if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveMethod == "00")
                    {
                        rbtOnLine.Checked = true;
                        pnlAddress.Visible = false;
                    }
                    else
                    {
                        rbtOffLine.Checked = true;
                    }

                    // Only the code "01" checks WeChat; it matches that check box's Tag, which
                    // Save sends back as payModeCode.
                    chkWeChat.Checked = _queryTenderDocumentPriceInfoVoModel.PayModeCode == "01";

                    // Sale method "00" selects the per-pack grid; any other value shows the single
                    // project amount box, filled from the model's DocumentPrice.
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
                        // Assigning Text raises txtprojectMoney_TextChanged, which regroups the
                        // digits.
                        txtprojectMoney.Text = _queryTenderDocumentPriceInfoVoModel.DocumentPrice;
                    }

                    // When this flag is "00", both sale-method buttons are disabled, so the sale
                    // method loaded here can't be changed.
                    if (_queryTenderDocumentPriceInfoVoModel.TenderDocumentSaleMethodChange == "00")
                    {
                        rbtByPack.Enabled = false;
                        rbtByProject.Enabled = false;
                    }

                    this.txtBuildAddress.Text = _queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveAddress;
                    this.txtBuyDetailAddress.Text = _queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveDetailAddress;

                    DateTime timeStart;
                    // DateTime.TryParse uses the current culture, and an empty or unparsable time
                    // falls back to now. Assigning Value raises ValueChanged when the value
                    // differs, which updates _intervalDays and lblTip.
                    bool ret = DateTime.TryParse(_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveStartTime, out timeStart);
                    dtpTimeStart.Value = ret ? timeStart : DateTime.Now;

                    // The chosen start and end times are also kept in Constants for other code.
                    Constants.TenderDocumentReceiveStartTime = dtpTimeStart.Value; DateTime timeEnd;
                    bool retEnd = DateTime.TryParse(_queryTenderDocumentPriceInfoVoModel.TenderDocumentReceiveEndTime, out timeEnd);

                    dtpTimeEnd.Value = retEnd ? timeEnd : DateTime.Now;
                    Constants.TenderDocumentReceiveEndTime = dtpTimeEnd.Value;
                    RefreshPackList();
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        void RefreshPackList()
        {
            // The pack panel grows with the row count so every row fits: header height, plus
            // RowHeight + 2 per row, plus 5. With a row height of 28 and 3 rows, that is
            // HeaderMinimumHeight + 95.
            pnlPackSetting.Height = olvPackList.HeaderMinimumHeight + (olvPackList.RowHeight + 2) * tenderDocumentPrices.Count + 5;
            // SetObjects rebinds the whole list, which is how later price changes become visible
            // in the grid.
            olvPackList.SetObjects(tenderDocumentPrices);
        }

        #region 物料List控件初始化

        void InitializeMaterialContainer()
        {
            // Column order fixes the indexes used elsewhere: Order is 0, PackNo 1, PackName 2,
            // DocumentPrice 3 and the operation column 4. CellEditStarting and CellClick both rely
            // on DocumentPrice being index 3.
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段编号", "PackNo", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段名称", "PackName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            OLVColumn col;
            col = new OLVColumn();
            col = FrmMainControl.Manager.SetOlvColumn("标书费（元）", "DocumentPrice", false, 120, HorizontalAlignment.Right, headerFormatStyle);
            // Only this column is marked editable, and CellEditUseWholeCell makes the editor cover
            // the whole cell.
            col.IsEditable = true;
            col.CellEditUseWholeCell = true;
            olvPackList.Columns.Add(col);
            //操作按钮列
            col = new OLVColumn();
            col.Text = "操作";
            col.Width = 100;
            col.MinimumWidth = 100;
            col.FillsFreeSpace = false;
            col.IsEditable = false;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            col.HeaderFormatStyle = headerFormatStyle;
            col.TextAlign = HorizontalAlignment.Center;
            // The operation column shows the same "[修改标书费]" entry in every row, because the
            // AspectGetter returns OperateTypeEnum.Enter for each row and the renderer draws the
            // entry registered for that value. Clicks on it are handled in olvPackList_CellClick.
            FlagRendererEx flag = new FlagRendererEx();
            flag.Add(OperateTypeEnum.Enter, Resources.Transparent, "[修改标书费]", Constants.Const_Color_Blue);
            col.Renderer = flag;
            col.AspectGetter = delegate (object x)
            {
                return OperateTypeEnum.Enter;
            };
            olvPackList.Columns.Add(col);
            FrmMainControl.Manager.SetOlvStyle(olvPackList, 27, 27);
        }

        //只允许编辑标书费列
        private void olvPackList_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // The row is selected first, so it is highlighted even when the edit is cancelled.
            e.ListViewItem.Selected = true;
            // Index 3 is the DocumentPrice column, so edits to every other column are cancelled.
            if (e.Column.Index != 3)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }

        //标书费校验：空值按0处理，非数字不允许
        private void olvPackList_CellEditValidating(object sender, CellEditEventArgs e)
        {
            //获取输入框中的内容
            if (string.IsNullOrEmpty(e.NewValue.ToString().Trim()))
            {
                // A blank entry is stored as "0" and accepted.
                e.NewValue = "0";
                return;
            }

            Double num = 0;
            // Double.TryParse uses the current culture. Text it can't parse shows the message, and
            // the edit is cancelled.
            if (Double.TryParse(e.NewValue.ToString(), out num))
            {
                return;
            }
            FrmMessage.Show("标书费必须为合法的数字");
            e.Cancel = true;
        }
        #endregion

        #region IOperate 接口方法

        public bool IsValid()
        {
            // The day count comes from DateDiff, which keeps only whole days, so a window of 4
            // days and 23 hours counts as 4 and is rejected.
            if (_intervalDays < 5)
            {
                FrmMessage.Show("【标书获取截止时间】距离【标书获取开始时间】应不小于5天");
                dtpTimeEnd.Focus();
                return false;
            }
            //网上支付时需选择支付方式，线下转账时需设置购买地址
            if (rbtOnLine.Checked)
            {
                // For online receipt the only payment option is WeChat, so that box must be
                // checked.
                if (chkWeChat.CheckState == CheckState.Unchecked)
                {
                    FrmMessage.Show("请选择支付方式");
                    return false;
                }
            }
            else
            {
                // Only the area text from the area dialog is checked; the detail address may stay
                // empty.
                if (string.IsNullOrEmpty(txtBuildAddress.Text))
                {
                    FrmMessage.Show("请设置标书购买地址");
                    return false;
                }
            }
            //提示标书免费吗
            String msg = "确认标书费免费吗？";
            // moneyFlag turns true at the first pack with a non-empty, non-zero price. If no pack
            // has one, the user must confirm a free document, or validation fails.
            bool moneyFlag = false;
            if (rbtByPack.Checked)//标段
            {
                foreach (var item in tenderDocumentPrices)
                {
                    if (!string.IsNullOrEmpty(item.DocumentPrice) && Convert.ToDouble(item.DocumentPrice) != 0)
                    {
                        moneyFlag = true;
                        break;
                    }
                }
                if (!moneyFlag)
                    if (FrmMessage.Show(msg, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        return false;
                    }

            }
            else//项目
            {
                // For the project amount, only an empty box asks for confirmation; a typed 0
                // passes without a question.
                if (string.IsNullOrEmpty(txtprojectMoney.Text))
                {
                    if (FrmMessage.Show(msg, "提示", FrmMessageType.YesNo) != DialogResult.Yes)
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
                //操作参数赋值
                SaveTenderDocumentPriceInfoParamater paramater = new SaveTenderDocumentPriceInfoParamater();

                paramater.tenderId = Constants.tenderProjectInfo.Id;
                paramater.bizId = Constants.bulletinId;
                paramater.requestSource = requestSource;
                // Both times are sent with seconds as "yyyy-MM-dd HH:mm:ss", although the pickers
                // show only minutes.
                paramater.tenderDocumentReceiveStartTime = dtpTimeStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
                paramater.tenderDocumentReceiveEndTime = dtpTimeEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // Receipt method and sale method are sent as "00" or "01" from the radio buttons,
                // the same codes ShowBaseInfo reads.
                paramater.tenderDocumentReceiveMethod = rbtOnLine.Checked ? "00" : "01";
                paramater.isReceiveTenderDocumentPrice = _queryTenderDocumentPriceInfoVoModel.IsReceiveTenderDocumentPrice;
                paramater.tenderDocumentSaleMethod = rbtByPack.Checked ? "00" : "01";//售卖方式，按标段或者按项目
                // The address fields are sent only for offline receipt, and payModeCode only for
                // online receipt; the other fields stay unset.
                if (rbtOffLine.Checked)
                {
                    paramater.tenderDocumentReceiveAddress = txtBuildAddress.Text;
                    paramater.tenderDocumentReceiveDetailAddress = txtBuyDetailAddress.Text;
                }
                else
                {
                    // This Tag is set to "01" in the designer and is not changed here, so online
                    // receipt sends that code; IsValid is what requires the box to be checked.
                    paramater.payModeCode = chkWeChat.Tag.ToString();
                }

                // The single documentPrice is sent only for per-project sale. Commas added by
                // TextChanged are removed, so "12,345.6" is sent as "12345.6", and an empty box
                // sends "0".
                if (rbtByProject.Checked)
                {
                    if (string.IsNullOrEmpty(txtprojectMoney.Text))
                        paramater.documentPrice = "0";
                    else
                        paramater.documentPrice = txtprojectMoney.Text.Replace(",", string.Empty);
                }

                // Every pack row is sent, whatever the sale method. The rows are changed in place,
                // so after this loop tenderDocumentPrices itself holds ungrouped prices, with
                // blanks turned into "0".
                List<TenderDocumentPriceInfoVo> saveTenderDocumentPrices = new List<TenderDocumentPriceInfoVo>();
                foreach (TenderDocumentPriceInfoVo infoVo in tenderDocumentPrices)
                {
                    if (string.IsNullOrEmpty(infoVo.DocumentPrice))
                        infoVo.DocumentPrice = "0";
                    else
                    {
                        infoVo.DocumentPrice = infoVo.DocumentPrice.Replace(",", string.Empty);
                    }
                    saveTenderDocumentPrices.Add(infoVo);
                }
                paramater.tenderDocumentPriceInfoDto = saveTenderDocumentPrices;
                // invitationType is added only for tender methods other than "00", which are the
                // ones that use the invitation save call below.
                if (Constants.tenderProjectInfo.TenderMethod != "00")
                    paramater.invitationType = Constants.InvitationType;
                var jsonOption = JsonResolveTool.Serialize(paramater);
                string strResult = "";
                bool result = false;
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    result = FrmMainControl.Manager.SaveTenderDocumentPriceInfo(jsonOption, ref strResult);
                }
                else
                {
                    result = FrmMainControl.Manager.SaveTenderDocumentPriceInfoinvitation(jsonOption, ref strResult);
                }

                // On failure, strResult carries the text shown to the user. Exceptions raised
                // while building or sending the request are also shown, and Save returns false.
                if (result)
                {
                    return true;
                }
                else
                {
                    FrmMessage.Show("保存失败：" + strResult);
                    return false;
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("保存失败：" + ex.Message);
                return false;
            }
        }

        #endregion

        #region
        /// <summary>
        /// 按标段
        /// </summary>
        private void rbtByPack_CheckedChanged(object sender, EventArgs e)
        {
            // Both sale-method handlers decide from rbtByPack alone. Either the pack grid and
            // batch link show with the project box hidden, or the reverse.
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

        /// <summary>
        /// 按项目
        /// </summary>
        private void rbtByProject_CheckedChanged(object sender, EventArgs e)
        {
            // The two buttons share pnlMoneySetting and switch each other, so one click raises
            // both handlers, and they reach the same result.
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
        /// <summary>
        /// 网上支付
        /// </summary>
        private void rbtOnLine_CheckedChanged(object sender, EventArgs e)
        {
            // Both receipt handlers decide from rbtOnLine alone: online shows the payment row and
            // hides the address row, and offline does the reverse.
            if (rbtOnLine.Checked)
            {
                //按网上支付方式隐藏地址输入框
                pnlAddress.Visible = false;
                pnlPayMethod.Visible = true;
            }
            else
            {
                pnlAddress.Visible = true;
                pnlPayMethod.Visible = false;
            }
        }
        /// <summary>
        /// 现场购买
        /// </summary>
        private void rbtOffLine_CheckedChanged(object sender, EventArgs e)
        {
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
                // The area text and its code are kept only when the dialog returns OK; Save sends
                // the text, not the code in Tag. If the dialog throws, the exception is logged and
                // the Dispose call below is skipped.
                FrmSelectProjectArea frm = new FrmSelectProjectArea();
                var ret = frm.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    this.txtBuildAddress.Text = frm.ConfirmString;
                    this.txtBuildAddress.Tag = frm.ConfirmAreaCode;
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// 标书费
        /// </summary>
        private void olvPackList_CellEditFinishing(object sender, CellEditEventArgs e)
        {
        }
        /// <summary>
        /// 设置标书费大于标书获取开始时间
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        private bool IsBeforeDateTime(String dateTime1, String dateTime2)
        {
            bool ret = false;
            DateTime date1;
            ret = DateTime.TryParse(dateTime1, out date1);
            if (!ret)
            {
                return ret;
            }

            DateTime date2;
            ret = DateTime.TryParse(dateTime2, out date2);
            if (!ret)
            {
                return ret;
            }

            int result = DateTime.Compare(date1, date2);

            ret = false;
            if (result < 0)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 原因：调用的接口返回的标书费用中包含千分位分隔符和小数，故更改方式如下：
        /// 金额去掉千分位分隔符后重新按千位符分割显示
        /// </summary>
        /// <param name="infoVo"></param>
        void UpdatePrice(TenderDocumentPriceInfoVo infoVo)
        {
            // Rows are matched by PackId, so every row that shares the edited row's PackId is
            // regrouped. The loop stops entirely at the first matching row with an empty price.
            foreach (TenderDocumentPriceInfoVo item in tenderDocumentPrices)
            {
                if (item.PackId == infoVo.PackId)
                {
                    if (string.IsNullOrEmpty(item.DocumentPrice))
                    {
                        return;
                    }
                    // Commas are stripped before parsing, then the value is regrouped, so "1234.5"
                    // becomes "1,234.5".
                    var money = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(item.DocumentPrice.Replace(",", string.Empty)));

                    item.DocumentPrice = string.Format("{0:#,0.##}", money);
                }
            }
        }

        private void lblBatchPriceSetting_Click(object sender, EventArgs e)
        {
            // The dialog's Price is copied unchanged to every row, without the regrouping that
            // grid edits get. The grid is rebound even when the dialog is cancelled.
            FrmBatchPriceSetting form = new FrmBatchPriceSetting();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                foreach (TenderDocumentPriceInfoVo item in tenderDocumentPrices)
                {
                    item.DocumentPrice = form.Price;
                }
            }
            form.Dispose();
            RefreshPackList();
        }

        private void txtprojectMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits ('0' to '9', codes 48 to 57), backspace (8) and '.' get through; any
            // other key is marked handled and dropped.
            if ((e.KeyChar < ((char)48) || e.KeyChar > ((char)57)) && !(e.KeyChar == (char)8) && !(e.KeyChar == '.'))
                e.Handled = true;
            // A dot is refused when the box is empty. Otherwise it is refused when the current
            // text parses but the text with a dot added does not. For example, "12.5" plus "."
            // gives "12.5.", which fails, so a second dot is blocked.
            if (e.KeyChar == '.')
            {
                if (!(txtprojectMoney.Text.Length > 0))
                    e.Handled = true;
                else
                {
                    float p_float, n_float;
                    bool p_i, n_i;
                    p_i = false;
                    n_i = false;
                    p_i = float.TryParse(txtprojectMoney.Text, out n_float);
                    n_i = float.TryParse(txtprojectMoney.Text + e.KeyChar.ToString(), out p_float);
                    if (!n_i)
                        if (p_i)
                            e.Handled = true;
                        else e.Handled = false;
                }
            }
        }

        private void dtpTimeEnd_ValueChanged(object sender, EventArgs e)
        {
            // Both picker handlers recompute the same day count, so editing either end keeps
            // lblTip and _intervalDays current.
            _intervalDays = DateDiff(dtpTimeStart.Value, dtpTimeEnd.Value);
            lblTip.Text = string.Format("共 {0} 天", _intervalDays);
            Constants.TenderDocumentReceiveEndTime = dtpTimeEnd.Value;
        }

        private static int DateDiff(DateTime dateStart, DateTime dateEnd)
        {
            // Both values are converted to UTC before subtracting, and Days keeps only whole days.
            // From 10:00 on one day to 09:00 five days later is 4 days and 23 hours, which gives
            // 4.
            DateTime time1 = Convert.ToDateTime(dateStart.ToUniversalTime());
            DateTime time2 = Convert.ToDateTime(dateEnd.ToUniversalTime());
            return Convert.ToDateTime(time2).Subtract(Convert.ToDateTime(time1)).Days;
        }

        private void dtpTimeStart_ValueChanged(object sender, EventArgs e)
        {
            // MinDate stops the end picker from going before the new start. If its value was
            // earlier, the picker moves it up to the start, which raises its own ValueChanged.
            dtpTimeEnd.MinDate = dtpTimeStart.Value;
            _intervalDays = DateDiff(dtpTimeStart.Value, dtpTimeEnd.Value);
            lblTip.Text = string.Format("共 {0} 天", _intervalDays);
            Constants.TenderDocumentReceiveStartTime = dtpTimeStart.Value;
        }

        private void txtprojectMoney_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box leaves it empty, and Save sends an empty box as "0".
            if (string.IsNullOrEmpty(txtprojectMoney.Text.Trim()))
            {
                return;
            }
            // The integer part is regrouped while the typed decimals are kept as text: "12345.6"
            // becomes "12,345" + "." + "6", which is "12,345.6", and "12345" becomes "12,345".
            // Assigning Text below raises this handler again with the regrouped text.
            var money = Convert.ToDouble(FrmMainControl.Manager.SkipThousandMark(txtprojectMoney.Text.Trim()));
            if (txtprojectMoney.Text.Contains('.'))
            {
                string[] infoStr = txtprojectMoney.Text.Split('.');
                var num1 = infoStr[0];
                var num2 = infoStr[1];//小数点好带后面的精确数字
                txtprojectMoney.Text = string.Format("{0:#,0}", Math.Truncate(money)) + "." + num2;
            }
            else
            {
                txtprojectMoney.Text = string.Format("{0:#,0}", money);
            }
            // Reassigning Text resets the caret, so it is moved back to the end to let typing
            // continue.
            txtprojectMoney.SelectionStart = txtprojectMoney.Text.Length;
        }

        private void olvPackList_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // The row object is the same instance held in tenderDocumentPrices, so this write
            // changes the list directly. UpdatePrice then regroups the value, and the rebind shows
            // the result.
            TenderDocumentPriceInfoVo infoVo = ((TenderDocumentPriceInfoVo)e.RowObject);
            infoVo.DocumentPrice = e.NewValue.ToString().Trim();
            UpdatePrice(infoVo);
            RefreshPackList();
        }

        private void olvPackList_CellClick(object sender, CellClickEventArgs e)
        {
            //测试是否arrow命中单元格。
            if (e.Item == null || e.Item.RowObject == null) return;
            TenderDocumentPriceInfoVo infoVo = e.Item.RowObject as TenderDocumentPriceInfoVo;
            //修改标书费
            if (e.HitTest.UserData != null)
            {
                // Only Enter opens the editor on column 3 of the clicked row, which passes the
                // index check in CellEditStarting.
                var type = (OperateTypeEnum)e.HitTest.UserData;
                switch (type)
                {
                    case OperateTypeEnum.Enter:
                        olvPackList.EditSubItem(e.Item, 3);
                        break;
                    default:
                        break;
                }
            }
        }

        private void olvPackList_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears over a cell whose hit test carries Enter. It returns to the
            // default only when the hit test carries no value; for any other value the cursor is
            // left as it was.
            if (e.HitTest.UserData != null)
            {
                var type = (OperateTypeEnum)e.HitTest.UserData;
                switch (type)
                {
                    case OperateTypeEnum.Enter:
                        ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
    }
}
