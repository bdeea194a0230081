/*
 * Shows the price tables of the current bid item, Consts.BidPriceTableItemInfo. On load it writes
 * an index XML once if none exists, then builds either the equipment set of table controls (type
 * "01") or the material set (type "02") from XML files under Consts.BidEditPath. The left list
 * shows every sub-item and then the main item, and picking a row swaps the matching control into
 * pnlMain, with the last row mapping to the summary table. Change events from the sub-table
 * controls pass through this form into the summary table, currency changes are sent to every table
 * built, and SavePRIRILORBidPriceTableData writes all tables back while panelLoading is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.SystemUtils;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Controls;
using WELRITEC.BidFileMaker.Model;
using WELRITEC.Res;
using ObjectListViewEx;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 报价表窗体
    /// </summary>
    public partial class FrmPRIRILORPrice : Form
    {
        public FrmPRIRILORPrice()
        {
            // The designer code wires Load to FrmPRIRILORPrice_Load and the list's
            // SelectedIndexChanged to ListView_SelectedIndexChanged, so all data loading waits
            // until the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化Olv
        /// </summary>
        private void InitializeOlv()
        {
            // The highlight colours are set the same for focused and unfocused states, and
            // HideSelection is false, so the chosen table stays marked when focus moves into
            // pnlMain.
            this.BidFileObjListView.HighlightBackgroundColor = GlobalColors.Navi2ActiveBackColor;
            this.BidFileObjListView.HighlightForegroundColor = GlobalColors.Navi2ActiveForeColor;
            this.BidFileObjListView.UnfocusedHighlightBackgroundColor = GlobalColors.Navi2ActiveBackColor;
            this.BidFileObjListView.HideSelection = false;

            this.BidFileObjListView.CheckBoxes = false;

            SysImageListHelper sysImageListHelper = new SysImageListHelper(this.BidFileObjListView);//OLV添加图标
            // ImageGetter is called per row with the row object and returns a key into imageList1,
            // whose keys "total" and "sub" are set in the designer code.
            this.olvTableName.ImageGetter = Fx;//新加图片添加代码
        }


        /// <summary>
        /// Rows whose SubjectItemPriceTableType is "00" get the "total" icon and every other row
        /// gets "sub"; a null row gets no image. The delegate is static, so it uses nothing from
        /// the form instance.
        /// </summary>
        private static ImageGetterDelegate Fx = delegate(object x)
        {
            if (x != null)
            {
                BidPriceTableItemInfo item = x as BidPriceTableItemInfo;
                if (item.SubjectItemPriceTableType == "00")
                {
                    return "total";
                }
                else
                    return "sub";

            }
            return null;
        };
        private void FrmPRIRILORPrice_Load(object sender, EventArgs e)
        {
            InitializeOlv();
            // The index file is written only when it is missing, so an existing
            // BidPriceTableDetailIndex.xml is never overwritten by this form.
            string newSaveXml = Consts.BidEditPath + "//" + "BidPriceTableDetailIndex.xml";
            if (!File.Exists(newSaveXml))
            {
                BidPriceTable priceTable = new BidPriceTable(Consts.BidPriceTableItemInfo);
                #region 如果是二级表类型 清空汇总表
                // For a type "02" item, each sub-table's TotalFileName is blanked before the
                // single-element list is serialized under the root name "BidPriceTableInfoList".
                if (Consts.BidPriceTableItemInfo.SubjectPriceTableType == "02"
                    && priceTable.SubBidPriceTableList != null)
                {
                    foreach (BidPriceTable table in priceTable.SubBidPriceTableList)
                    {
                        table.TotalFileName = "";
                    }
                }
                #endregion

                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BidPriceTable>>(new List<BidPriceTable>() { priceTable }, "BidPriceTableInfoList", newSaveXml);
            }

            // The main item is renamed to the localized summary-table name before either load
            // method adds it to the list, so its row shows that name.
            Consts.BidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORPrice_summary", "报价汇总表");
            // The type is stored in a field because the selection and save handlers later choose
            // their branch from it; any value other than "01" or "02" loads nothing.
            _subjectPriceTableType = Consts.BidPriceTableItemInfo.SubjectPriceTableType;
            if (_subjectPriceTableType == "01")
            {
                LoadSBData();
            }
            else if (_subjectPriceTableType == "02")
            {
                LoadWZData();
            }
        }

        /// <summary>
        /// Stays empty until the form has loaded, so the selection and save handlers do nothing
        /// type-specific before then.
        /// </summary>
        string _subjectPriceTableType = "";

        #region 设备类加载报价数据及事件相关

        /// <summary>
        /// Only the sb fields and listSBCtrl are filled for type "01", and only the wz fields for
        /// type "02". The other group stays null or empty, which is why the currency and save
        /// handlers check each field before use.
        /// </summary>
        private CtrlPRIRILORTotalPriceTabel sbTotalPriceTable = null;        //设备类汇总表数据
        private CtrlPRIRILORTotalPriceTabel wzTotalPriceTable = null;        //物资类汇总表对象 
        private List<CtrlPRIRILORPriceTabel> listSBCtrl = new List<CtrlPRIRILORPriceTabel>(); //设备报价表集合
        private CtrlPRIRILOR_WZSinglePriceTabel wzSinglePriceCalculationTalbe = null;    //物资类单价测算表
        private CtrlPRIRILOR_WZSinglePriceTabel wzSinglePricAanalyzeTalbe = null;        //物资类单价分析表
        /// <summary>
        /// 加载物资类数据
        /// </summary>
        private void LoadWZData()
        {
            // All three files must exist before the summary control is built. Otherwise a message
            // is shown and the method returns before the list is filled. An exception thrown while
            // building is only logged, and loading then goes on with wzTotalPriceTable left null.
            try
            {
                string totalPrice = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulPriceItemXmlFileName;         //数据文件
                string gridPrice = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName;            //报价表格数据文件
                string totalGrid = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName;       //汇总表格数据文件
                if (File.Exists(totalPrice)
                    && File.Exists(gridPrice)
                    && File.Exists(totalGrid)
                )
                {
                    wzTotalPriceTable = new CtrlPRIRILORTotalPriceTabel(totalPrice, gridPrice, totalGrid, "02");
                    wzTotalPriceTable.Tag = Consts.BidPriceTableItemInfo;
                    wzTotalPriceTable.CurrencySelectedChangedEvent += ctrl_CurrencySelectedChangedEvent;
                }
                else
                {
                    FrmMessage.ShowModal("缺少报价文件");
                    LogHelper.WriteLog("缺少报价表");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            // Sub-items come first and the main item is appended last, which is the order
            // ListView_SelectedIndexChanged relies on when it treats the last index as the summary
            // table.
            List<BidPriceTableItemInfo> items = new List<BidPriceTableItemInfo>();
            items.AddRange(Consts.BidPriceTableItemInfo.SubjectSubItem);
            items.Add(Consts.BidPriceTableItemInfo);
            this.BidFileObjListView.SetObjects(items);
            // With no sub-items, the main item is the only row, so the navigation panel is hidden
            // and index 0 shows the summary directly.
            if (Consts.BidPriceTableItemInfo.SubjectSubItem != null
                && Consts.BidPriceTableItemInfo.SubjectSubItem.Count == 0)
            {
                panel3.Visible = false;
            }

            // One sub-item becomes the calculation table. With two sub-items, the one whose type
            // is "11" becomes the analysis table and the other the calculation table; for example,
            // with [A, B] and B of type "11", A is the calculation table and B the analysis table.
            // If neither is "11", both stay null and an error is logged, and with three or more
            // sub-items no single-price control is created.
            if (Consts.BidPriceTableItemInfo.SubjectSubItem.Count == 1)
            {
                wzSinglePriceCalculationTalbe = CreateCtrlZDJWZSinglePriceTabel(Consts.BidPriceTableItemInfo.SubjectSubItem[0]);
            }
            else if (Consts.BidPriceTableItemInfo.SubjectSubItem.Count == 2)
            {
                if (Consts.BidPriceTableItemInfo.SubjectSubItem[1].SubjectItemPriceTableType == "11")
                {
                    wzSinglePriceCalculationTalbe = CreateCtrlZDJWZSinglePriceTabel(Consts.BidPriceTableItemInfo.SubjectSubItem[0]);
                    wzSinglePricAanalyzeTalbe = CreateCtrlZDJWZSinglePriceTabel(Consts.BidPriceTableItemInfo.SubjectSubItem[1]);
                }
                else if (Consts.BidPriceTableItemInfo.SubjectSubItem[0].SubjectItemPriceTableType == "11")
                {
                    wzSinglePriceCalculationTalbe = CreateCtrlZDJWZSinglePriceTabel(Consts.BidPriceTableItemInfo.SubjectSubItem[1]);
                    wzSinglePricAanalyzeTalbe = CreateCtrlZDJWZSinglePriceTabel(Consts.BidPriceTableItemInfo.SubjectSubItem[0]);
                }
                else { LogHelper.WriteLog("报价表有错误，列表中有两张表，且没有单价分解表"); }
            }

            // Setting the index raises SelectedIndexChanged, which shows the first row's control.
            // This must come after the controls are created, because the handler only looks them
            // up and never builds them.
            this.BidFileObjListView.SelectedIndex = 0;
        }


        /// <summary>
        /// 加载设备类数据
        /// </summary>
        private void LoadSBData()
        {
            // Same file check as LoadWZData, passing "01" to the summary control instead of "02".
            try
            {
                string totalPrice = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulPriceItemXmlFileName;         //数据文件
                string gridPrice = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName;            //报价表格数据文件
                string totalGrid = Consts.BidEditPath + "\\" + Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName;       //汇总表格数据文件
                if (File.Exists(totalPrice)
                    && File.Exists(gridPrice)
                    && File.Exists(totalGrid)
                )
                {
                    sbTotalPriceTable = new CtrlPRIRILORTotalPriceTabel(totalPrice, gridPrice, totalGrid, "01");
                    sbTotalPriceTable.Tag = Consts.BidPriceTableItemInfo;
                    sbTotalPriceTable.CurrencySelectedChangedEvent += new CurrencySelectedChanged(ctrl_CurrencySelectedChangedEvent);
                }
                else
                {
                    FrmMessage.ShowModal("缺少报价文件");
                    LogHelper.WriteLog("缺少报价表");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            // The row order matches LoadWZData: sub-items first, then the main item as the last
            // row.
            List<BidPriceTableItemInfo> pathList = new List<BidPriceTableItemInfo>();
            pathList.AddRange(Consts.BidPriceTableItemInfo.SubjectSubItem);
            pathList.Add(Consts.BidPriceTableItemInfo);
            this.BidFileObjListView.SetObjects(pathList);

            // A sub-item whose files are missing or whose control throws gets null back and is
            // left out of listSBCtrl. Its row still appears in the list, but selecting it leaves
            // pnlMain empty.
            foreach (BidPriceTableItemInfo info in Consts.BidPriceTableItemInfo.SubjectSubItem)
            {
                CtrlPRIRILORPriceTabel ctrl = CreateCtrlPRIRILORPriceTabel(info);
                if (ctrl != null)
                {
                    listSBCtrl.Add(ctrl);
                }
            }
            if (Consts.BidPriceTableItemInfo.SubjectSubItem != null
                && Consts.BidPriceTableItemInfo.SubjectSubItem.Count == 0)
            {
                panel3.Visible = false;
            }

            // Raises SelectedIndexChanged only after listSBCtrl is filled, so the first row's
            // control can be found.
            this.BidFileObjListView.SelectedIndex = 0;
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, pnlMain keeps whatever table it was already showing.
            if (((ObjectListView)sender).SelectedItem == null)
            {
            }
            else if (this.BidFileObjListView.SelectedItem != null)
            {
                // Clear only removes the current table from pnlMain, so the same control instance
                // is added again when its row is picked later and any edits in it remain.
                this.pnlMain.Controls.Clear();
                BidPriceTableItemInfo bidTable = (BidPriceTableItemInfo)this.BidFileObjListView.SelectedItem.RowObject;
                if (_subjectPriceTableType == "01")
                {
                    // The last row is always the main item, because both load methods append it
                    // after the sub-items. Any other row is matched to its control through
                    // _btInfo.
                    if (this.BidFileObjListView.SelectedIndex == this.BidFileObjListView.Items.Count - 1)
                    {
                        if (this.sbTotalPriceTable != null)
                        {
                            this.sbTotalPriceTable.Dock = DockStyle.Fill;
                            this.pnlMain.Controls.Add(this.sbTotalPriceTable);
                        }
                    }
                    else
                    {
                        foreach (CtrlPRIRILORPriceTabel item in listSBCtrl)
                        {
                            // Each control was built from the same sub-item object that is in the
                            // list, so comparing the selected row object with _btInfo finds its
                            // control.
                            if (item._btInfo == bidTable)
                            {
                                item.Dock = DockStyle.Fill;
                                this.pnlMain.Controls.Add(item);
                                break;
                            }
                        }
                    }
                }
                else if (_subjectPriceTableType == "02")
                {
                    if (this.BidFileObjListView.SelectedIndex == this.BidFileObjListView.Items.Count - 1)
                    {
                        if (this.wzTotalPriceTable != null)
                        {
                            this.wzTotalPriceTable.Dock = DockStyle.Fill;
                            this.pnlMain.Controls.Add(this.wzTotalPriceTable);
                        }
                    }
                    else
                    {
                        // Only the calculation and analysis controls exist for material rows. A
                        // row whose control was never created leaves pnlMain empty.
                        if (wzSinglePriceCalculationTalbe != null && bidTable == wzSinglePriceCalculationTalbe._btInfo)
                        {
                            wzSinglePriceCalculationTalbe.Dock = DockStyle.Fill;
                            pnlMain.Controls.Add(wzSinglePriceCalculationTalbe);
                        }
                        else if (wzSinglePricAanalyzeTalbe != null && bidTable == wzSinglePricAanalyzeTalbe._btInfo)
                        {
                            wzSinglePricAanalyzeTalbe.Dock = DockStyle.Fill;
                            pnlMain.Controls.Add(wzSinglePricAanalyzeTalbe);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 创建子报价表
        /// </summary>
        /// <param name="btInfo"></param>
        private CtrlPRIRILORPriceTabel CreateCtrlPRIRILORPriceTabel(BidPriceTableItemInfo btInfo)
        {
            // The file checks and paths match the summary table but use the sub-item's own file
            // names. Failures are logged and return null so the caller can skip that sub-item.
            try
            {
                string totalPrice = Consts.BidEditPath + "\\" + btInfo.MulPriceItemXmlFileName;             //数据文件
                string gridPrice = Consts.BidEditPath + "\\" + btInfo.MulPriceGridXMLFileName;              //报价表格数据文件
                string totalGrid = Consts.BidEditPath + "\\" + btInfo.MulTotalPriceGridXMLFileName;            //汇总表格数据文件
                if (File.Exists(totalPrice)
                    && File.Exists(gridPrice)
                    && File.Exists(totalGrid)
                )
                {
                    var result = new CtrlPRIRILORPriceTabel(btInfo, totalPrice, gridPrice, totalGrid);
                    // Total changes in a sub-table are forwarded by result_totalPriceChangedEvent
                    // to sbTotalPriceTable.ChangePrice, keeping the equipment summary in step with
                    // its sub-tables.
                    result.totalPriceChangedEvent += result_totalPriceChangedEvent;

                    return result;
                }
                else
                {
                    LogHelper.WriteLog("缺少报价表：" + btInfo.Name);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// 创建物资类单价分解表
        /// </summary>
        /// <param name="btInfo"></param>
        /// <returns></returns>
        private CtrlPRIRILOR_WZSinglePriceTabel CreateCtrlZDJWZSinglePriceTabel(BidPriceTableItemInfo btInfo)
        {
            try
            {
                // Only the item data file and the grid file are needed here, unlike the three
                // files the other table types require.
                string totalPrice = Consts.BidEditPath + "\\" + btInfo.MulPriceItemXmlFileName;             //数据文件
                string gridPrice = Consts.BidEditPath + "\\" + btInfo.MulPriceGridXMLFileName;              //报价表格数据文件
                if (File.Exists(totalPrice)
                    && File.Exists(gridPrice)
                )
                {
                    var result = new CtrlPRIRILOR_WZSinglePriceTabel(btInfo, totalPrice, gridPrice);
                    result.SinglePriceChangedEvent += this.ctrl_SinglePriceChangedEvent;
                    // Removing the handler before adding it keeps at most one subscription per
                    // control, even if the control raises or re-registers the event more than
                    // once.
                    result.CurrencySelectedChangedEvent -= this.ctrl_CurrencySelectedChangedEvent;
                    result.CurrencySelectedChangedEvent += this.ctrl_CurrencySelectedChangedEvent;

                    //初始化之后 存在两张表的情况下，计算与分析表来回切换会触发事件
                    if (Consts.BidPriceTableItemInfo.SubjectSubItem.Count == 2)
                    {
                        result.SinglePriceChangedEvent2 -= ctrl_SinglePriceChangedEvent2;
                        result.SinglePriceChangedEvent2 += ctrl_SinglePriceChangedEvent2;
                    }
                    return result;
                }
                else
                {
                    LogHelper.WriteLog("缺少报价表：" + btInfo.Name);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// 币种切换
        /// </summary>
        /// <param name="CurrencyName"></param>
        /// <param name="CurrencyCode"></param>
        private void ctrl_CurrencySelectedChangedEvent(string CurrencyName, string CurrencyCode)
        {
            // Sends the newly chosen currency to every table that has been built, including the
            // one that raised the event, so all visible tables show the same currency. Tables of
            // the other type are null and are skipped.
            if (wzSinglePricAanalyzeTalbe != null)
            {
                wzSinglePricAanalyzeTalbe.CurrencyChanged(CurrencyName, CurrencyCode);
            }
            if (wzSinglePriceCalculationTalbe != null)
            {
                wzSinglePriceCalculationTalbe.CurrencyChanged(CurrencyName, CurrencyCode);
            }
            if (sbTotalPriceTable != null)
            {
                sbTotalPriceTable.CurrencyChanged(CurrencyName, CurrencyCode);
            }
            if (wzTotalPriceTable != null)
            {
                wzTotalPriceTable.CurrencyChanged(CurrencyName, CurrencyCode);
            }
        }

        /// <summary>
        /// 单价分析与计算的综合单价比较
        /// </summary>
        private void ctrl_SinglePriceChangedEvent2()
        {
            // Checks that the calculation and analysis tables agree row by row on their unit
            // prices, and shows the same tip on both tables, or clears it on both.
            if (wzSinglePriceCalculationTalbe == null || wzSinglePricAanalyzeTalbe == null)
            {
                return;
            }
            List<double> calculationPrices = wzSinglePriceCalculationTalbe._PriceList;
            List<double> analysisPrices = wzSinglePricAanalyzeTalbe._PriceList;
            // Two null lists count as nothing to compare, so the tip is cleared. If only one list
            // is null, the tip names the table whose prices are still empty.
            if (calculationPrices == null && analysisPrices == null)
            {
                wzSinglePricAanalyzeTalbe.SetTip(false, "");
                wzSinglePriceCalculationTalbe.SetTip(false, "");
            }
            else
            {
                string msg = "";
                if (calculationPrices == null)
                {
                    msg = "[ " + wzSinglePriceCalculationTalbe._btInfo.Name + "的综合单价还未填写 ]";
                    wzSinglePricAanalyzeTalbe.SetTip(true, msg);
                    wzSinglePriceCalculationTalbe.SetTip(true, msg);
                }
                else if (analysisPrices == null)
                {
                    msg = "[ " + wzSinglePricAanalyzeTalbe._btInfo.Name + "的综合单价还未填写 ]";
                    wzSinglePricAanalyzeTalbe.SetTip(true, msg);
                    wzSinglePriceCalculationTalbe.SetTip(true, msg);
                }
                else
                {
                    if (calculationPrices.Count != analysisPrices.Count)
                    {
                        msg = "[ " + wzSinglePriceCalculationTalbe._btInfo.Name + " 与 " + wzSinglePricAanalyzeTalbe._btInfo.Name + "的综合单价行数不一致 ]";
                        wzSinglePricAanalyzeTalbe.SetTip(true, msg);
                        wzSinglePriceCalculationTalbe.SetTip(true, msg);
                    }
                    else
                    {
                        bool same = true;
                        // The first differing row stops the scan and its 1-based number is shown.
                        // For example, calculation [10.5, 20] against analysis [10.5, 21] reports
                        // row 2. The tips are cleared only when every row matches.
                        for (int i = 0; i < calculationPrices.Count; i++)
                        {
                            if (calculationPrices[i] != analysisPrices[i])
                            {
                                msg = "[ " + wzSinglePriceCalculationTalbe._btInfo.Name + " 与 " + wzSinglePricAanalyzeTalbe._btInfo.Name + " 第" + (i + 1) + "行 的综合单价不一致 ]";
                                wzSinglePricAanalyzeTalbe.SetTip(true, msg);
                                wzSinglePriceCalculationTalbe.SetTip(true, msg);
                                same = false;
                                break;
                            }
                        }
                        if (same)
                        {
                            wzSinglePricAanalyzeTalbe.SetTip(false, "");
                            wzSinglePriceCalculationTalbe.SetTip(false, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 单价改变后
        /// </summary>
        /// <param name="index"></param>
        /// <param name="price"></param>
        private void ctrl_SinglePriceChangedEvent(int index, double price)
        {
            // Passes a unit-price change at a given row index from a single-price table to the
            // material summary table, turning the number into text with double.ToString.
            if (this.wzTotalPriceTable != null)
            {
                this.wzTotalPriceTable.ChangeSinglePrice(index, price.ToString());
            }
        }

        /// <summary>
        /// 报价表改变后
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="price"></param>
        private void result_totalPriceChangedEvent(string tableId, double price)
        {
            // Passes a sub-table's new total, keyed by table id, into the equipment summary table
            // as text.
            if (this.sbTotalPriceTable != null)
            {
                this.sbTotalPriceTable.ChangePrice(tableId, price.ToString());
            }
        }


        #endregion

        public void SavePRIRILORBidPriceTableData()
        {
            // Invoke runs the delegate on the thread that owns the form, so the loading panel can
            // be shown even when saving is started from another thread.
            MethodInvoker action = delegate
            {
                this.panelLoading.Visible = true;
            };

            this.Invoke(action);


            try
            {
                // Each equipment sub-table is saved before the summary table. For material items,
                // the analysis and calculation tables are saved only if they were created.
                if (_subjectPriceTableType == "01")
                {
                    foreach (CtrlPRIRILORPriceTabel item in listSBCtrl)
                    {
                        item.SaveData();
                    }
                    sbTotalPriceTable.SaveData();
                }
                if (_subjectPriceTableType == "02")
                {
                    if (wzSinglePricAanalyzeTalbe != null) { wzSinglePricAanalyzeTalbe.SaveData(); }
                    if (wzSinglePriceCalculationTalbe != null) { wzSinglePriceCalculationTalbe.SaveData(); }
                    wzTotalPriceTable.SaveData();
                }
            }
            catch (Exception ex)
            {
                // Any exception during saving is only logged, so the loading panel below is hidden
                // whether or not the save succeeded.
                LogHelper.WriteLog(ex.Message, ex);
            }

            MethodInvoker action1 = delegate
            {
                this.panelLoading.Visible = false;
            };

            this.Invoke(action1);
        }
    }
}
