/*
 * Windows Forms check item for the bid price. LoadData reads the generated price list from
 * BidPrice.xml in the edit folder and fills a three-column list with one package's price rows. It
 * also stores the bid file list, the price list and the package's main PriceItem in fields.
 * IsVerifyPass reads those fields, so LoadData must run first. It runs the controller's price
 * check, then an optional comparison of the price against data items in the price letter's XML
 * file, then an optional duration and deposit check, and it stops at the first failure. The
 * header's show/hide event toggles the list panel and resizes the control by that panel's height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.Res;
using Comm.Library.XML;
using WELRITEC.PriceModels;
using WELRITEC.BidFileDataCheckV2.Common;
using System.Text.RegularExpressions;
using WELRITEC.BidFileDataCheckV2.Controller;
using WELRITEC.BaseModel;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.FrmMessageBox;
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using PriceItem = WELRITEC.PriceModels.PriceItem;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    public partial class CtrlPriceInfo : UserControl, IDataCheckItem
    {
       
        /// <summary>
        /// Set by both row builders to the package's main PriceItem and read by
        /// CheckBidPriceIsSame. While it is null, for example before LoadData or for a package
        /// without a PriceItem, the price comparison is skipped and passes.
        /// </summary>
        public PriceItem pItem = null;
        /// <summary>
        /// Caption suffix for the header; the SerialNumber setter prefixes it with a literal zero
        /// and the number.
        /// </summary>
        private String CheckItemName = "投标报价";
        /// <summary>
        /// Static, so every instance shares this bold font; olv_Price_FormatCell applies it to the
        /// value cell of the main price row.
        /// </summary>
        private static readonly Font priceItemFont = new Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         
        //投标文件列表
        List<BidFileIndexItem> bidFileList = new List<BidFileIndexItem>();
        //报价列表
        List<BidPriceInfo> priceList = new List<BidPriceInfo>();

        public CtrlPriceInfo()
        {
            InitializeComponent();
        }
        private string checkType = "BidPrice";
        public string CheckType
        {
            get
            {
                return checkType;
            }
            set
            {
                checkType = value;
            }
        }

        /// <summary>
        /// The default 3 matches the caption set in InitializeComponent; the header caption only
        /// changes when the setter runs.
        /// </summary>
        private int serialNumber = 3;
        public int SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
                // For 3 this gives "03投标报价"; the "0" is a fixed prefix, not padding to a width.
                pnl_PriceInfoHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
        }
        public event FormFinishedActionHandle FormFinishedActionEvent;

        public int ControlHeight { get; set; }

        private bool isVisible = true;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }

        /// <summary>
        /// 是否通过检查
        /// </summary>
        /// <returns></returns>
        public bool IsVerifyPass()
        {
            // This static controller check runs first, and its failure ends verification before
            // either settings-gated check.
            if (!BidCheckController.CheckBidPrice(Consts.StageType,Consts.BidFileMakeType))
            {
                return false;
            }
            // The setting is read from the config manager on every call, so a change takes effect
            // at the next verification.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCheckPriceSame())
            {
                if (!CheckBidPriceIsSame())
                {
                    return false;
                }
            }
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCheckDurationAndBidDepositEmpty())
            {
                if (!CheckDurationAndBidDepositEmpty())
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        public bool LoadData()
        {
            // Returns false for a null bid file list, a missing BidPrice.xml, a package count
            // other than one, or any exception; only the log tells which case occurred.
            return LoadPriceCheckInfo();
        }
      /// <summary>
      /// 加载报价检查
      /// </summary>
      /// <returns></returns>
        private bool LoadPriceCheckInfo()
        {
            try
            {
                //生成的报价信息，在BidPrice.xml
                bidFileList = Consts.BidFileList();
                // The field has already been overwritten with null at this point.
                // CheckBidPriceIsSame then throws in its loop, and its catch turns that into
                // false.
                if (bidFileList == null)
                {
                    return false;
                }

                // Styling is reapplied on each load and overrides several of the grid settings
                // from InitializeComponent.
                SetOLVGridSttyle(olv_Price, headerFormatStyle1);
                string filePath = Path.Combine(Consts.EditPath, "BidPrice.xml");
                if (File.Exists(filePath))
                {
                    // The XML root element must be "bidPriceList"; the local variable shadows the
                    // field of the same name.
                    List<BidPriceInfo> priceList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(filePath, "bidPriceList");
                    // The field is updated before the count test, so
                    // CheckDurationAndBidDepositEmpty still sees the first package when the list
                    // holds several packages.
                    this.priceList = priceList;//将其初始化
                    // Only exactly one package fills the list. With zero or several packages the
                    // list keeps the Visible = false it was given in InitializeComponent, and the
                    // method returns false.
                    if (priceList != null && priceList.Count == 1) //注：投标文件制作 允许 生成包含0，1，2...个标包的投标文件夹;
                    {
                        pnl_PriceInfo.Visible = true;
                        olv_Price.Visible = true;
                        pnl_PriceInfoHeader.Visible = true;
                        // Besides filling the rows, this sets pItem, which the price comparison
                        // relies on.
                        SetupPriceColumns(priceList[0]);
                        return true;
                    }
                    return false;
                }
                else
                {
                    // A missing price file is logged and reported as a failed load, not as an
                    // exception.
                    LogHelper.WriteLog("文件路径不存在：" + filePath);
                    return false;
                }
             }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                LogHelper.WriteLog("加载报价检查信息错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置OLV表格样式
        /// </summary>
        /// <param name="olvListView"></param>
        /// <param name="headerFormatStyle"></param>
        private void SetOLVGridSttyle(ObjectListView olvListView, ObjectListViewEx.HeaderFormatStyle headerFormatStyle)
        {
            //关联列样式
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR; //表格行交替背景色
            olvListView.Font = TableStyles.TABLE_CELL_FONT;  //设置表格内容的文本字体
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;//设置表格内容的文本颜色
            //设置表头的颜色和字体
            HeaderStateStyle ss = new HeaderStateStyle()
            {
                Font = TableStyles.TABLE_HEADER_FONT,
                ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR,
                BackColor = TableStyles.TABLE_HEADER_BACKCOLOR,
                FrameColor = TableStyles.TABLE_GRIDLINE_COLOR,
                FrameWidth = 0.25F
            };
            // One style object serves all three header states, so the header does not change on
            // hover or press.
            headerFormatStyle.Hot = ss;
            headerFormatStyle.Normal = ss;
            headerFormatStyle.Pressed = ss;
            olvListView.HeaderFormatStyle = headerFormatStyle;

            // The grid line style replaces the one from InitializeComponent, turning on all four
            // cell borders.
            olvListView.FullRowSelect = true; //选中表格行              
            //设置GridLine
            olvListView.GridLineStyle = new TGridLineStyle()
            {
                HasBottomLine = true,
                HasLeftLine = true,
                HasRightLine = true,
                HasTopLine = true,
                LineColor = TableStyles.TABLE_GRIDLINE_COLOR
            };
            //被选中的行的颜色                   
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            // Equal minimum and maximum fix the header at 35 pixels, the same as the row height.
            olvListView.HeaderMaximumHeight = 35;
            olvListView.HeaderMinimumHeight = 35;
            //设置表格的行高
            olvListView.RowHeight = 35;
        }

        /// <summary>
        /// 根据报价生成OLV列
        /// </summary>
        /// <param name="bidPriceInfo"></param>
        private void SetupPriceColumns(BidPriceInfo bidPriceInfo)
        {
            List<PriceShowModel> showList = new List<PriceShowModel>();
            // The sort-order layout is used only when the setting is on and no item has SortNo 0.
            // Otherwise the fixed layout puts the main price first and the items after it in list
            // order.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSinglePriceBySortNo()&& SinglePriceSortNoIsOk(bidPriceInfo))
            {
                CreatePriceShowModelBySortNo(bidPriceInfo,showList);
            }
            else
            {
                CreatePriceShowModel(bidPriceInfo, showList);
            }
            // SetObjects replaces any rows from an earlier load.
            olv_Price.SetObjects(showList);
        }

        /// <summary>
        /// 判断是否单价分项报价的单价设置了排序字段
        /// </summary>
        /// <param name="bidPriceInfo"></param>
        /// <returns></returns>
        private bool SinglePriceSortNoIsOk(BidPriceInfo bidPriceInfo)
        {
            // A null PriceItems makes the ?. expression null, and the comparison is then false, so
            // a missing list passes this test.
            if(bidPriceInfo.PriceItems?.Count > 0)
            {
                foreach(var item in bidPriceInfo.PriceItems)
                {
                    //排序字段没有设置参数
                    if(item.SortNo == 0)
                    {
                        return false;
                    }
                }
            }
            // The main price row also needs a nonzero SortNo, because it is interleaved with the
            // items by that number.
            if(bidPriceInfo.PriceItem != null)
            {
                if(bidPriceInfo.PriceItem.SortNo == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据排序字段，依序生成数据
        /// </summary>
        /// <param name="bidPriceInfo"></param>
        /// <param name="list"></param>
        private void CreatePriceShowModelBySortNo(BidPriceInfo bidPriceInfo, List<PriceShowModel> list)
        {
            // index is the displayed row number; sortNo is the loop's upper bound, one slot per
            // item plus one for the main price.
            int index = 1;
            int sortNo = 1;
            if (bidPriceInfo.PriceItems?.Count > 0)
            {
                sortNo = bidPriceInfo.PriceItems.Count+1;
            }
            // Example: items with SortNo 1 and 3 and a main price with SortNo 2 give i = 1..3 and
            // rows 1, 2, 3 in that order. A SortNo above Count + 1 is never visited.
            for(int i=1;i<= sortNo; i++)
            {
                PriceItem priceItem = null;
                if (bidPriceInfo.PriceItems?.Count > 0)
                {
                    // Find returns the first match, so only one row appears for each SortNo, and
                    // an item takes that slot before the main price does.
                    priceItem = bidPriceInfo.PriceItems.Find(o => o.SortNo == i);
                }
                if(priceItem != null)
                {
                    PriceShowModel show = new PriceShowModel();
                    show.SortNo = index.ToString();
                    show.Name = priceItem.Name;
                    show.Value = priceItem.ContentValue;
                    // The unit is appended only when IsPriceItem equals "01"; other items show
                    // ContentValue as stored.
                    if (priceItem.IsPriceItem != null && priceItem.IsPriceItem == "01")
                    {
                        show.Value += priceItem.Unit;
                    }
                    show.IsPriceItem = false;
                    list.Add(show);
                    index++;
                }
                else if(bidPriceInfo.PriceItem != null && bidPriceInfo.PriceItem.SortNo == i)
                {
                    PriceShowModel show = new PriceShowModel();
                    show.SortNo = index.ToString();
                    show.Name = bidPriceInfo.PriceItem.Name;
                    //前端显示生成的时候，有限价，显示限价
                    if (bidPriceInfo.PriceItem.ContentValue != null && !string.IsNullOrEmpty(bidPriceInfo.PriceItem.ContentValue.ToString()))
                    {
                        // Line breaks become spaces so the value stays on one line in the cell.
                        show.Value = bidPriceInfo.PriceItem.ContentValue.ToString().Replace("\n", " ").Replace("\r", " ");
                        //值不包含中文时，追加单位
                        if (!Regex.IsMatch(show.Value, "[\u4e00-\u9fa5]"))
                        {
                            // Example: "1000" with a unit gets the unit appended, while a value
                            // containing Chinese characters is shown as is.
                            show.Value += bidPriceInfo.PriceItem.Unit;
                        }
                    }
                    else //没有允许范围，直接取报价
                    {
                        // With no ContentValue the cell shows the raw Value followed by Unit.
                        show.Value = bidPriceInfo.PriceItem.Value + bidPriceInfo.PriceItem.Unit;
                    }
                    //同步报价至报价检查处使用
                    if (bidPriceInfo.PriceItem != null)
                    {
                        
                        //报价项Code
                        pItem = bidPriceInfo.PriceItem;
                    }
                    // Flagging the row lets olv_Price_FormatCell draw its value red and bold.
                    show.IsPriceItem = true;
                    list.Add(show);
                    index++;
                }
            }
        }

        /// <summary>
        /// 生成报价Model
        /// </summary>
        /// <param name="bidPriceInfo"></param>
        /// <param name="list"></param>
        private void CreatePriceShowModel(BidPriceInfo bidPriceInfo, List<PriceShowModel> list)
        {
            // Example: a main price and three items give rows 1 to 4, with the main price as row
            // 1. Without a main price, the items start at 1.
            int index = 1;
            //投标基价或者投标总价
            if (bidPriceInfo.PriceItem != null)
            {
                PriceShowModel show = new PriceShowModel();
                show.SortNo = index.ToString();
                show.Name = bidPriceInfo.PriceItem.Name;
                //前端显示生成的时候，有限价，显示限价
                if (bidPriceInfo.PriceItem.ContentValue != null && !string.IsNullOrEmpty(bidPriceInfo.PriceItem.ContentValue.ToString()))
                {
                    // This follows the same rule as the sort-order path: line breaks become
                    // spaces, and the unit is added only to values without Chinese characters.
                    show.Value = bidPriceInfo.PriceItem.ContentValue.ToString().Replace("\n"," ").Replace("\r", " ");
                    //值不包含中文时，追加单位
                    if (!Regex.IsMatch(show.Value, "[\u4e00-\u9fa5]"))
                    {
                        show.Value += bidPriceInfo.PriceItem.Unit;
                    }
                }
                else //没有允许范围，直接取报价
                {
                    show.Value = bidPriceInfo.PriceItem.Value + bidPriceInfo.PriceItem.Unit;
                }
                //同步报价至报价检查处使用
                if (bidPriceInfo.PriceItem != null)
                {
                    //报价项Code
                    pItem = bidPriceInfo.PriceItem;
                }
                show.IsPriceItem = true;
                list.Add(show);
                index++;
            }
            //投标报价项
            if (bidPriceInfo.PriceItems != null && bidPriceInfo.PriceItems.Count > 0)
            {
                // Items keep their list order here; SortNo is ignored.
                for (int i = 0; i < bidPriceInfo.PriceItems.Count; i++)
                {
                    PriceShowModel show = new PriceShowModel();
                    show.SortNo = index.ToString();
                    show.Name = bidPriceInfo.PriceItems[i].Name;
                    // ContentValue is used as stored, without the line-break replacement applied
                    // to the main price.
                    show.Value = bidPriceInfo.PriceItems[i].ContentValue;
                    if (bidPriceInfo.PriceItems[i].IsPriceItem != null && bidPriceInfo.PriceItems[i].IsPriceItem == "01")
                    {
                        show.Value += bidPriceInfo.PriceItems[i].Unit;
                    }
                    show.IsPriceItem = false;
                    list.Add(show);
                    index++;
                }
            }
        }


        /// <summary>
        ///判断投标文件中的报价与投标报价表的报价是否一致
        /// </summary>
        /// <returns></returns>
        public bool CheckBidPriceIsSame()
        {
            // Any exception, including the null bid file list case, is logged and makes the check
            // fail.
            try
            {
                // One converter instance produces the uppercase amount text for every comparison
                // in this call.
                RMBConvert rmp = new RMBConvert();

                //先从报价函获取报价
                BidFileIndexItem bidFileItem = null;
               
                // The first file with a chapter of type PriceFile, BidOfferLetter or TenderLetter
                // is used, and within it the first such chapter.
                foreach(var file in bidFileList)
                {
                    bidFileItem = file.BidFileIndexItemList.Find(o => o.ChapterType == "PriceFile"
                                                               || o.ChapterType == "BidOfferLetter" || o.ChapterType == "TenderLetter");
                    if(bidFileItem != null)
                    {
                        break;
                    }
                }
               
                // Without a price chapter or a main PriceItem, nothing is compared and the check
                // passes.
                if (bidFileItem != null && pItem != null)
                {
                    //单价分项报价的情况
                    if(pItem.PriceType.Value != null && pItem.PriceType.Value.ToString().Equals("00"))
                    {
                        // In the "00" branch only the data item with BidPriceXXDataItemId is
                        // compared.
                        DataItem dataItemXX=GetFileDataItemById(bidFileItem, Consts.BidPriceXXDataItemId);
                        if (dataItemXX != null)
                        {
                            string dataItemValue = dataItemXX.DataItemValue;
                            if (string.IsNullOrEmpty(dataItemValue))
                            {
                                FrmMessage.ShowModal(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                LogHelper.WriteLog(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                return false;
                            }
                            else
                            {
                                decimal t = 0;
                                // If parsing fails, t stays 0, so an unparsable price is compared
                                // as zero.
                                decimal.TryParse(pItem.Value, out t);
                                // ".######" keeps up to six decimals and drops trailing zeros and
                                // the leading zero: "1234.50" becomes "1234.5" and "0.25" becomes
                                // ".25".
                                string priceValue = t.ToString(".######");
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataAppendUnit())
                                {
                                    priceValue += pItem.Unit;
                                }
                                // The comparison is an exact string match, so "1234.50" entered in
                                // the letter does not match "1234.5".
                                if (!string.IsNullOrEmpty(dataItemValue) && dataItemValue != priceValue)
                                {
                                    FrmMessage.ShowModal(string.Format("您的{0}中的报价与投标报价表中的报价不一致，请重新修改并生成报价后再试！", bidFileItem.Name));
                                    return false;
                                }
                            }
                        }
                        // A missing field is only logged; the check still passes.
                        if (dataItemXX == null)
                        {
                            LogHelper.WriteLog("报价函中没有找到报价的字段");
                        }
                    }
                    else
                    {
                        //闽政通
                        DataItem dataItem = GetFileDataItemById(bidFileItem, Consts.BidPriceDataItemId);
                        // Each data item found must be filled in and match its expected text;
                        // items that are not present are skipped.
                        if (dataItem != null)
                        {
                            string dataItemValue = dataItem.DataItemValue;
                            if (string.IsNullOrEmpty(dataItemValue))
                            {
                                FrmMessage.ShowModal(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                LogHelper.WriteLog(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                return false;
                            }
                            else
                            {
                                string priceValue = pItem.Value.ToString();
                                decimal t = 0;
                                decimal.TryParse(priceValue, out t);
                                // Example: Value "1200.50" gives "(小写)1200.50元, (大写)" followed by
                                // RMBMoney's text. The parsed decimal keeps the trailing zeros of
                                // the original text.
                                string temp = string.Format("(小写){0}元, (大写){1}", t, rmp.RMBMoney(t));
                                if (!string.IsNullOrEmpty(dataItemValue) && dataItemValue != temp)
                                {
                                    FrmMessage.ShowModal(string.Format("您的{0}中的报价与投标报价表中的报价不一致，请重新修改并生成报价后再试！", bidFileItem.Name));
                                    return false;
                                }
                            }
                        }

                        //厦门
                        DataItem dataItemXX = GetFileDataItemById(bidFileItem, Consts.BidPriceXXDataItemId);
                        // In this branch the same data item is formatted to two decimals instead
                        // of six.
                        if (dataItemXX != null)
                        {
                            string dataItemValue = dataItemXX.DataItemValue;
                            if (string.IsNullOrEmpty(dataItemValue))
                            {
                                FrmMessage.ShowModal(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                LogHelper.WriteLog(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                return false;
                            }
                            else
                            {
                                string priceValue = pItem.Value.ToString();
                                decimal t = 0;
                                decimal.TryParse(priceValue, out t);
                                decimal rt = 0;
                                string newPriceValue = "";
                                rt = t;
                                // ".##" rounds to two decimals: 1234.567 becomes "1234.57".
                                newPriceValue = rt.ToString(".##");
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataAppendUnit())
                                {
                                    newPriceValue = rt.ToString(".##") + pItem.Unit;
                                }
                                // When this setting is on and the unit starts with 万元, the
                                // expected value is converted into that unit first.
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataChangePriceByUnit())
                                {
                                    if (pItem.Unit != null && pItem.Unit.ToString().StartsWith("万元"))
                                    {
                                        // Example: 1234567 gives 123.4567 and then "123.4567", or
                                        // "123.4567万元" when the unit is appended.
                                        rt = t / 10000;
                                        newPriceValue = rt.ToString(".######");
                                        if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataAppendUnit())
                                        {
                                            newPriceValue = rt.ToString(".######") + pItem.Unit;
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(dataItemValue) && dataItemValue != newPriceValue)
                                {
                                    FrmMessage.ShowModal(string.Format("您的{0}中的报价与投标报价表中的报价不一致，请重新修改并生成报价后再试！", bidFileItem.Name));
                                    return false;
                                }
                            }
                        }

                        //大写
                        DataItem dataItemDX = GetFileDataItemById(bidFileItem, Consts.BidPriceDXDataItemId);
                        // The value must equal RMBMoney's text alone, with no prefix or unit.
                        if (dataItemDX != null)
                        {
                            string dataItemValue = dataItemDX.DataItemValue;
                            if (string.IsNullOrEmpty(dataItemValue))
                            {
                                FrmMessage.ShowModal(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                LogHelper.WriteLog(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                return false;
                            }
                            else
                            {
                                string priceValue = pItem.Value.ToString();
                                decimal t = 0;
                                decimal.TryParse(priceValue, out t);
                                string temp = rmp.RMBMoney(t);
                                if (!string.IsNullOrEmpty(dataItemValue) && dataItemValue != temp)
                                {
                                    FrmMessage.ShowModal(string.Format("您的{0}中的报价与投标报价表中的报价不一致，请重新修改并生成报价后再试！", bidFileItem.Name));
                                    return false;
                                }
                            }
                        }

                        //大写在后面
                       
                        DataItem dataItemDXDT = GetFileDataItemById(bidFileItem, Consts.BidPriceDXDataItemIdDT);
                        // This field is expected to hold the same text as the BidPriceDXDataItemId
                        // field.
                        if (dataItemDXDT != null)
                        {
                            string dataItemValue = dataItemDXDT.DataItemValue;
                            if (string.IsNullOrEmpty(dataItemValue))
                            {
                                FrmMessage.ShowModal(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                LogHelper.WriteLog(string.Format("您的{0}中的报价没有填写，请重新填写后再试！", bidFileItem.Name));
                                return false;
                            }
                            else
                            {
                                string priceValue = pItem.Value.ToString();
                                decimal t = 0;
                                decimal.TryParse(priceValue, out t);
                                string temp = rmp.RMBMoney(t);
                                if (!string.IsNullOrEmpty(dataItemValue) && dataItemValue != temp)
                                {
                                    FrmMessage.ShowModal(string.Format("您的{0}中的报价与投标报价表中的报价不一致，请重新修改并生成报价后再试！", bidFileItem.Name));
                                    return false;
                                }
                            }
                        }

                        // A log entry is written only when none of the four fields exists; the
                        // check passes either way.
                        if(dataItemDX == null && dataItemXX == null && dataItem == null && dataItemDXDT == null)  
                        {
                            LogHelper.WriteLog("报价函中没有找到报价的字段");
                        }
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("检查报价信息，保证金和报价函中的金额是否一致 异常", ex);
                return false;
            }

        }
        
        /// <summary>
        /// 检查工期和投标保证金是否设置
        /// </summary>
        /// <returns></returns>

        public bool CheckDurationAndBidDepositEmpty()
        {
            //报价
            if (priceList == null || priceList.Count == 0)
            {
                // With no packages there is nothing to check, so verification passes.
                return true;
            }
            // Only the first package is examined, and the items are found by the codes "duration"
            // and "bidDeposit".
            PriceItem priceDurationItem = priceList[0].PriceItems?.Find(o => o.Code == "duration");
            if (priceDurationItem != null)
            {
                // The raw Value is tested here, not ContentValue; a package without such an item
                // passes.
                if (string.IsNullOrEmpty(priceDurationItem.Value))
                {
                    FrmMessage.ShowModal(string.Format("{0}不能为空，请填写后再试", priceDurationItem.Name));
                    return false;
                }
            }

            // The messages differ: duration is entered by hand, while the deposit is chosen, as
            // the prompt says.
            PriceItem priceBidDepositItem = priceList[0].PriceItems?.Find(o => o.Code == "bidDeposit");
            if (priceBidDepositItem != null)
            {
                if (string.IsNullOrEmpty(priceBidDepositItem.Value))
                {
                    FrmMessage.ShowModal(string.Format("请选择{0}后再进行！", priceBidDepositItem.Name));
                    return false;
                }
            }
            return true;
        }
  

        /// <summary>
        /// 根据数据项标识，获取对应的字段值
        /// </summary>
        /// <param name="bidFileItem"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DataItem GetFileDataItemById(BidFileIndexItem bidFileItem, string Id)
        {
            // Each call reads and deserializes the chapter's XML file again. One price comparison
            // can call this up to four times on the same file.
            if (bidFileItem != null)
                {
                    if (!string.IsNullOrEmpty(bidFileItem.FileId))
                    {
                        // The data file is named after the chapter's FileId inside the edit
                        // folder.
                        string path = Path.Combine(Consts.EditPath, bidFileItem.FileId + ".xml");
                        if (File.Exists(path))
                        {
                            // The XML root element must be "dataItemList".
                            List<DataItem> dataItemList = XmlSerializerHelper.DeserializerFromFile<List<DataItem>>(path, "dataItemList");
                            if (dataItemList != null && dataItemList.Count > 0)
                            {
                                // The first item with a matching DataItemId is returned; no match,
                                // an empty list or a missing file all give null.
                                DataItem dataItem = dataItemList.Find(o => o.DataItemId == Id);
                                if (dataItem != null)
                                {
                                    return dataItem;
                                }
                            }
                        }
                    }
                }
            return null;
        }

        /// <summary>
       /// 设置报价项单元格样式
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void olv_Price_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Column index 2 is clmValue, the third column added to Columns.
            if (e.ColumnIndex==2 && e.Model!=null)
            {
                PriceShowModel model = e.Model as PriceShowModel;
                // The as cast yields null for any other model type, and such rows keep the default
                // style.
                if (model != null && model.IsPriceItem)
                {
                    e.SubItem.ForeColor = Color.Red;
                    e.SubItem.Font = priceItemFont;
                }
            }
        }


        private void pnl_PriceInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            // The header event drives both the panel's visibility and the control's height.
            pnl_PriceInfo.Visible = isShow;
            if (isShow)
            {
                // The height change assumes show and hide calls alternate; two calls with the same
                // value would shift the height twice.
                this.Height += pnl_PriceInfo.Height;
            }
            else
            {
                this.Height -= pnl_PriceInfo.Height;
            }
        }

        public void AnalysisBidFileDataCheckDic(Dictionary<string,string> dic)
        {
            if (dic.ContainsKey("BidPath"))
            {
            }
        }
        
    }
}
