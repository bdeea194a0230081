/*
 * Holds the state and logic behind the price control: column roles and row bookkeeping read from
 * the detail XML, price calculation, XML and Word output, paste and import checks, and price links
 * between master and sub-tables. FileAnalyze fills the column indexes (index, name, quantity, unit
 * price, total price, tax) and the row lists from title rows and row flags; the grid-building
 * callbacks and the calculations read them. An edit flows through ReCalcRowPrice (quantity × unit
 * price) and ReCalcSubTotalPrice (group header rows) to ReCalcTotalPrice. ReCalcTotalPrice writes
 * the totals grid and raises totalPriceChangedEvent, so a master table can take the sub-table's
 * total through ChangePrice. Saving runs DeleteEmptyRow and SaveGridXml for the detail table,
 * ExportBidPriceXml for the totals, and CreateDoc for the Word document.
 */
using Comm.Library.Log;
using WELRITEC.BidPriceLibrary.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.PriceModels;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using WELRITEC.PriceModels.Model;
using Aspose.Words;
using WELRITEC.FrmMessageBox;
using NPOI.SS.UserModel;

using System.Text.RegularExpressions;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using DevAge.Windows;
using SourceGrid.Cells.Controllers;
using System.Data;

namespace WELRITEC.BidPrice.Controls
{
    public partial class CtrlManagerPrice
    {

        #region  数据定义
        /// <summary>
        /// 初始列宽与表单宽度的关系
        /// </summary>
        private readonly int gridInitWidth;
        /// <summary>
        /// 对应的标段大纲对象ID
        /// </summary>
        private readonly string subjectTableId;
        /// <summary>
        /// 表格
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// 多项报价表格价格格式
        /// </summary>
        private string priceStrFormat;
        /// <summary>
        /// 是否万元单位
        /// </summary>
        private bool isWanYuan = false;
        /// <summary>
        /// 价格中文单位（元数字，万元数字）
        /// </summary>
        private string priceChineseUnit;
        /// <summary>
        /// pdf 文件路径
        /// </summary>
        private readonly string pdfFilePath;
        /// <summary>
        /// Read from mulPriceFileItemPath by LoadData. Its Unit decides 元 or 万元 handling in
        /// GetPriceFormat, GetUnitAndResetPrice and FillPrice, so those methods need LoadData to
        /// have run.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Public so that RemindPrice can read a child control's table name and PackId.
        /// </summary>
        public BidPriceTableItemInfo bidPriceTableItemInfo;
        /// <summary>
        /// 是否可以编辑行数据
        /// </summary>
        private readonly string isCanRowEdit;
        /// <summary>
        /// 多项报价表格的计算方式
        /// </summary>
        private BidPriceHelper.MultCalcTotalPriceMethod multiHasCalcType = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
        /// <summary>
        /// 税率百分比
        /// </summary>
        private bool isTaxRateHasPercent = false;
        /// <summary>
        /// True while InitControl builds the grids; OnValueChanged ignores changes during that
        /// time.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Re-entry guard for the recalculation in OnValueChanged; it is set while that
        /// recalculation writes cells.
        /// </summary>
        private bool isCalc = false;
        /// <summary>
        /// 是否导入Excel
        /// </summary>
        private bool isImportExcel = false;
        /// <summary>
        /// 进度提示文本
        /// </summary>
        private string lagValue = "开标一览表";

        /// <summary>
        /// 总报价改变通知事件
        /// </summary>
        public TotalPriceChangedEvent totalPriceChangedEvent;

        #region 全局变量
        /// <summary>
        /// Indexes of detail rows marked IsTitle, filled by FileAnalyze. SaveGridXml writes width
        /// percentages and column attributes only for these rows.
        /// </summary>
        private List<int> mulTitleRowsIndex;
        /// <summary>
		/// 多项报价表格中总报价行
		/// </summary>
		private List<int> totalTitleRowsIndex;
        #endregion
        /// <summary>
        /// 多项报价表中序号所在列索引
        /// </summary>
        private int indexColIndex = -1;
        /// <summary>
        /// 多项报价表中需自动增加的列
        /// </summary>
        private List<int> autoAddColList;
        /// <summary>
        /// 多项报价表中图纸选择所在列索引集合
        /// </summary>
        private List<int> imageColList;
        /// <summary>
        /// 多项报价表中需要供应商填写的列可填写的
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// 多项报价表中不需供应商填写的的列
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
		/// 多项报价表中不显示的的列
		/// </summary>
		private List<int> notVisibleColList;
        /// <summary>
        /// 多项报价表中显示的的列
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// 子报价项Id和总报价行索引的Map
        /// </summary>
        private readonly Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();
        #region 多行多列总报价相关行计数计算数据
        /// <summary>
		/// 多项报价表中计算总报价的行键值对
		/// </summary>
		private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        /// <summary>
        /// 多行多列表格中需要计算总报价的行
        /// </summary>
        private List<int> isCountRowIndexList = new List<int>();
        /// <summary>
        /// 多行多列表格中需要参与总报价计算的行
        /// </summary>
        private readonly List<int> dicCalcRowIndex = new List<int>();
        /// <summary>
        /// 多行多列表格中名称所在列索引
        /// </summary>
        private int nameColIndex = -1;
        /// <summary>
        /// 多行多列表格中数量列所在索引
        /// </summary>
        private int numberColIndex = -1;
        /// <summary>
        /// 多行多列表格中税率所在列索引
        /// </summary>
        private int taxRateColIndex = -1;
        /// <summary>
        /// 多行多列表格中单价所在列索引
        /// </summary>
        private int singlePriceColIndex = -1;
        /// <summary>
		/// 多行多列表格中总价所在列索引
		/// </summary>
		private int priceColIndex = -1;
        /// <summary>
        /// 多行多列表格中税前单价所在列索引
        /// </summary>
        private int noTaxSinglePriceColIndex = -1;
        /// <summary>
        /// 多行多列表格中税前总价所在列索引
        /// </summary>
        private int noTaxPriceColIndex = -1;
        /// <summary>
		/// 多行多列表格中数字列所在列索引集合
		/// </summary>
		private List<int> numberColList = new List<int>();
        /// <summary>
		/// 在分行报价表中要实现列自动求和的列,Key值为分组ID，value为当前分组中的列
		/// </summary>
		private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// 在分行报价表中要实现列自动求和的列,Key值为分组ID，value为当前分组中的列 ,只收集总价列
        /// </summary>
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        #endregion
        #region 数据源可否编辑数据 使用的XML文件路径
        /// <summary>
        /// 分项报价表文件信息XML文件路径
        /// </summary>
        private readonly string mulPriceFileItemPath = "";
        /// <summary>
        /// 分项报价表数据源可操作XML文件路径
        /// </summary>
        private readonly string mulPriceXmlPath = "";
        /// <summary>
        /// 总报价表实际存储路径文件路径
        /// </summary>
        private readonly string totalPriceXmlPath = "";
        /// <summary>
        /// 网页版数据源路径
        /// </summary>
        private readonly string tableHtmlPath = "";
        /// <summary>
		/// 从平台获取表格是否可操作
		/// </summary>
		private string isAbsolutelyCanEditMulPriceRowData = "true";
        #endregion
        #region 行列索引
        /// <summary>
        /// 开始ROW角标
        /// </summary>
        private readonly int startRowIndex = 1;
        /// <summary>
        /// 单位字段单量单价所在行
        /// </summary>
        private int singleUnitRowIndex = -1;
        /// <summary>
        /// 总报价行所在行
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// 开始角标
        /// </summary>
        private int bidPriceRowIndex = -1;
        #endregion
        readonly object missing = Type.Missing; 
        #endregion

        /// <summary>
		///  是否主表
		/// </summary>
		public bool IsMaster { get; set; }

        /// <summary>
        /// 本类（控件）是否初始化成功
        /// </summary>
        public bool IsLoaded { get; set; }


        /// <summary>
        /// 包ID
        /// </summary>
        public string PackId { get; set; }
        /// <summary>
        /// 文件存储路径
        /// </summary>
        public string FileSavePath
        {
            // Target of CreateDoc: one .docx per pack under Consts.BidEditPath.
            get
            {
                return Path.Combine(Consts.BidEditPath, bidPriceTableItemInfo.PackId + ".docx");
            }
        }

        #region 自动计算相关
        #region 属性
        public bool IsHasTotalPrice
        {
            // SetTotalRow sets totalRowIndex when the totals XML has a totalPrice row. Without
            // one, RemindPrice skips this table.
            get { return totalRowIndex != -1; }
        }
        /// <summary>
        /// 总报价是否手动填写
        /// </summary>
        public bool IsManualFillTotalPrice { get { return priceColIndex == -1; } }
        /// <summary>
		/// 窗体索引
		/// </summary>
		public int FrmIndex { get; set; }
        #endregion
        /// <summary>
		/// 细化开标一览表数据
		/// </summary>
		private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // Both copies are trimmed; vlaue may be cut down, while valueStr keeps the full text
            // for ContentValue. For "小写：100元\r\n大写：壹佰元整", the marker 大写： is at index 9, so
            // Substring(3, 6) gives "100元\r\n" and trimming leaves "100元" as Value. Text that
            // lacks either marker is stored whole. c2.Value must not be null.
            string vlaue = c2.Value.ToString().Trim();
            string valueStr = c2.Value.ToString().Trim();
            if (vlaue.StartsWith("小写：") && vlaue.Contains("大写："))
            {
                int lagIndex = vlaue.IndexOf("大写：");
                vlaue = vlaue.Substring(3, lagIndex - 3).Trim();
                pItem.Value = vlaue;
            }
            else
            {
                pItem.Value = vlaue;
            }
            pItem.ContentValue = valueStr;
        }
        /// <summary>
		/// 根据总报价行单位字段值，重新设置报价价格
		/// </summary>
		/// <param name="pItem">价格PriceItem</param>
		private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string reUnitStr;
            // The three-character prefix 单位： or 单位: is removed, so "单位：万元(人民币)" becomes "万元(人民币)".
            string unitHedge = mulPriceFileItem.Unit.ToString().Trim();
            if (unitHedge.StartsWith("单位：") || unitHedge.StartsWith("单位:"))
            {
                reUnitStr = unitHedge.Substring(3, unitHedge.Length - 3);
            }
            else
            {
                reUnitStr = unitHedge;
            }
            //括号
            if (reUnitStr.Contains("(") || reUnitStr.Contains("（"))
            {
                // Full-width brackets are normalized so that one pair of IndexOf calls finds them.
                // The text inside the brackets becomes CurrencyName (人民币 in the example) and is
                // looked up in the configured currency list for its code, which is empty when not
                // found. The unit keeps only the part before the bracket, here 万元.
                reUnitStr = reUnitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = reUnitStr.Substring(reUnitStr.IndexOf("(") + 1, reUnitStr.IndexOf(")") - reUnitStr.IndexOf("(") - 1);
                var mpl = GetMoneyProp(pItem);
                pItem.CurrencyCode = mpl != null ? mpl.CurrencyCode : string.Empty;
                reUnitStr = reUnitStr.Substring(0, reUnitStr.IndexOf("("));
            }
            else if (reUnitStr.Contains("%"))
            {
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                // Without brackets or a percent sign, the currency defaults to 人民币 with code CNY.
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }
            string tmp = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // The pattern keeps only digits and dots, so "1,234.50元" becomes "1234.50".
                tmp = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // A 万元 amount is converted to yuan, so "12.5" becomes "125000". Text that does not
                // parse is treated as 0.
                if (reUnitStr.Contains("万元"))
                {
                    double dps;
                    double.TryParse(tmp, out dps);
                    pItem.Value = (dps * 10000).ToString();
                }
                else
                {
                    pItem.Value = tmp;
                }
            }
            // Unit ends up as the bare unit, such as 万元, without the prefix or the currency.
            pItem.Unit = reUnitStr;
        }

        /// <summary>
        /// 创建多项报价表的word文档
        /// </summary>
        /// <returns></returns>
        private bool CreateDoc(out string msg)
        {
            // Builds the Word document from the saved XML files, not from the grids, so the XML
            // must be saved first; SaveData runs DeleteEmptyRow and ExportBidPriceXml before
            // calling this. CreateDocument reports success by returning "OK" in newFileName, and
            // any other text is passed back in msg as the error.
            msg = string.Empty;
            string newFileName;
            // WaringFunc is passed as the warning callback for document creation.
            var workDoc = AsposeHelper.CreateDocument(out newFileName, WaringFunc, false, 1, true);
            if (newFileName != "OK")
            {
                msg = "创建" + bidPriceTableItemInfo.Name + "文档失败：" + newFileName;
                return false;
            }
            DocumentBuilder bld = new DocumentBuilder(workDoc);
            try
            {
                // The first section is set to A4 with 13 mm left and right margins, and Arabic
                // page numbers starting at 1.
                PageSetup info = workDoc.Sections[0].PageSetup;
                info.PaperSize = Aspose.Words.PaperSize.A4;
                info.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                info.RightMargin = ConvertUtil.MillimeterToPoint(13);
                info.PageStartingNumber = 1;
                info.PageNumberStyle = NumberStyle.Arabic;
                // Consts.wheelNumber is shared static state used as a title prefix. A sub-table
                // clears it, so only a master table's title can carry the prefix.
                if (!IsMaster)
                {
                    Consts.wheelNumber = string.Empty;
                }
                //标题
                AsposeHelper.InsertTextToDoc(workDoc, bld, "StyleLevel1WithoutLevel", Consts.wheelNumber+bidPriceTableItemInfo.Name);
                if(string.IsNullOrEmpty(mulPriceFileItem.CurrencyName))
                    AsposeHelper.InsertTextToDoc(workDoc, bld, "StyleContentRight", string.Format("单位：{0}", mulPriceFileItem.Unit));
                else 
                    AsposeHelper.InsertTextToDoc(workDoc, bld, "StyleContentRight", string.Format("单位：{0}({1})", mulPriceFileItem.Unit, mulPriceFileItem.CurrencyName));
                bld.MoveToDocumentEnd();
                // The master layout depends on two settings. With the offline-grid setting on,
                // only the totals table is inserted. With totals-first on, the totals table comes
                // before the detail table. Otherwise the detail table comes first. Sub-tables
                // always insert detail then totals. The totals table is added only when
                // IsHaveTotalXml is set.
                bool isShowMasterOffLineMulGrid = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsVisibleMasterMulPriceGrid();
                bool isMasterTotalFront = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetMasterTotalPriceIsFront();
                if (IsMaster)
                {
                    if (isShowMasterOffLineMulGrid)
                    {
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                            AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, totalPriceXmlPath, 100, false, true);
                    }
                    else if (isMasterTotalFront && !isShowMasterOffLineMulGrid)
                    {
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                            AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, totalPriceXmlPath, 100, false, true);
                        AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, mulPriceXmlPath, 100, false, false);
                    }
                    else
                    {
                        AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, mulPriceXmlPath, 100, false, false);
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                            AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, totalPriceXmlPath, 100, false, true);
                    }
                }
                else
                {
                    AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, mulPriceXmlPath, 100, false, false);
                    if (bidPriceTableItemInfo.IsHaveTotalXml)
                        AsposeHelper.InsertAttachedPortaitTableToDoc(workDoc, bld, totalPriceXmlPath, 100, false, true);
                }
                // A right-aligned signature line follows the tables.
                AsposeHelper.InsertTextToDoc(workDoc, bld, "StyleContentRight", "投标单位签章：         ");
                // Overwrites FileSavePath. Exceptions from building or saving come back as false
                // with the text in msg.
                workDoc.Save(FileSavePath);
                return true;
            }
            catch (Exception exp)
            {
                msg = "保存" + bidPriceTableItemInfo.Name + "文档异常：" + exp;
                return false;
            }
        }

        /// <summary>
        /// Tells whether an index cell holds a top-level number. "3" gives true; "3.1", an empty
        /// string, "A" and a null value all give false (ToString on null throws and the catch
        /// returns false). GetTotalPrice sums only rows like this in hierarchical mode.
        /// </summary>
        private bool IndexColIsLevelFather(object indexCellValue)
        {
            bool isLevelFather = true;
            try
            {
                string cellValue = indexCellValue.ToString().Trim();
                if (!string.IsNullOrEmpty(cellValue) && !cellValue.Contains("."))
                {
                    int tempI;
                    bool isNum = int.TryParse(cellValue, out tempI);
                    if (!isNum)
                        isLevelFather = false;
                }
                else
                    isLevelFather = false;
            }
            catch (Exception)
            {
                isLevelFather = false;
            }
            return isLevelFather;
        }

        /// <summary>
        /// 是否是数字列
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            // numberColList comes from FileAnalyze. It holds columns whose Type is number plus the
            // price, quantity, unit-price and pre-tax price columns.
            return numberColList.Contains(columnIndex);
        }

        /// <summary>
        /// 获取多项报价方式
        /// </summary>
        /// <param name="mulTableInfo"></param>
        /// <returns></returns>
        public BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(SourceGridTable mulTableInfo)
        {
            // Only MultiHasCalcType "01" selects hierarchical mode, in which totals count only
            // top-level index rows. null, empty or any other value gives the default mode.
            var result = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
            if (mulTableInfo != null && !string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType) && "01".Equals(mulTableInfo.MultiHasCalcType))
            {
                result = BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }
            return result;
        }
        #region 设置列相关
        /// <summary>
        /// 插入行时设置Cell
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="columnIndex">列索引</param>
        /// <param name="cell">格子Cell</param>
        /// <returns>返回格子Cell</returns>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Adapts the insert-row callback to SetMultiCell. Point X carries the row and Y the
            // column, and mulTableInfo serves as the table model.
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }
        /// <summary>
        /// Configures one detail cell. Editing is enabled in three cases: rows beyond the model
        /// (newly inserted ones), rows tagged buildByOneselfRow, and editable columns of non-title
        /// rows. Every other cell is read-only and shaded, title rows in the header colour. Each
        /// non-title row it handles is also added to isCountRowIndexList, so the total includes it.
        /// </summary>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            //是否是标题行
            bool isTitleRow = cellLocation.X < gridTable.SourceGridRows.Count ? (gridTable.SourceGridRows[cellLocation.X].IsTitle == null ? false : Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle)) : false;
            // A cell without an editor gets a string TextBox editor, so every cell leaves this
            // method with one.
            if (cell.Editor == null)
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                // The maximum length applies to typed text; pasted text is checked separately in
                // Control_KeyDown and CheckCopyLength. Number columns also get the digits-only
                // KeyPress filter.
                tb.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                tb.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                tb.Control.ContextMenuStrip = this.cmsMulGridTableEditer;
                tb.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
                if (IsNumberColumn(cellLocation.Y))
                {
                    tb.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                }
                cell.Editor = tb;
            }
            // A row index at or past the model's row count is a newly inserted row, which is
            // always editable.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick |
                       SourceGrid.EditableMode.F2Key |
                       SourceGrid.EditableMode.AnyKey;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))//自行构建的行表明允许编辑
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick |
                       SourceGrid.EditableMode.F2Key |
                       SourceGrid.EditableMode.AnyKey;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitleRow)
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick |
                       SourceGrid.EditableMode.F2Key |
                       SourceGrid.EditableMode.AnyKey;

            }
            else
            {
                //标题行设置为不可编辑
                if (isTitleRow)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
            }
            // On a master table, the price cell of a summary row is always read-only, because
            // ChangePrice fills it with the linked sub-table's total.
            if(IsMaster)
            {
                //添加行时，如果是总价列的合计部分，就只可读
                if(priceColIndex.Equals(cellLocation.Y) && cell.Editor !=null && gridTable.SourceGridRows[cellLocation.X].IsSummaryRow)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
            }
            //添加行时
            if (!isCountRowIndexList.Contains(cellLocation.X) && !isTitleRow)
                isCountRowIndexList.Add(cellLocation.X);
            return cell;
        }

        /// <summary>
        /// Stores the row model in the grid row's Tag, which deletion, paste permission,
        /// DeleteEmptyRow and SaveGridXml read back. Rows at the highest level, the group headers,
        /// are painted in highestRowColor.
        /// </summary>
        private Grid SetMultiRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            // The row's position in the model is used as its grid row index, so the model must
            // list rows in grid order.
            int ti = tableInfo.SourceGridRows.IndexOf(rowInfo);
            grid.Rows[ti].Tag = rowInfo;
            if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
            {
                int index = tableInfo.SourceGridRows.IndexOf(rowInfo);
                for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                {
                    grid[index, j].View.BackColor = SourceGridConsts.highestRowColor;
                }
            }
            return grid;
        }
        /// <summary>
        /// Makes this control the grid's controller, so its IController methods receive the detail
        /// grid's cell events.
        /// </summary>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }


        /// <summary>
        /// Configures one totals cell. The bid-price row is read-only. An empty bidderName cell is
        /// filled with Consts.OrganizationName; when that name is non-empty, the model's IsNeedFill
        /// becomes "false", and the check further down then makes the cell read-only and shaded.
        /// Title cells are read-only too. cell.Editor must not be null here.
        /// </summary>
        private Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            if (cellLocation.X.Equals(bidPriceRowIndex))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                    {
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                        }
                        cell.Value = Consts.OrganizationName;
                        cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                    }
                }
            }
            // The model cell is read without a bounds check, so cellLocation must lie inside
            // gridTable.
            SourceGridCloumn titleAttribute = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            //设置标题行不可编辑
            if (!string.IsNullOrEmpty(titleAttribute.IsTitle) && Convert.ToBoolean(titleAttribute.IsTitle))
                cell.Editor.EditableMode = EditableMode.None;
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                tb.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                tb.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
            if (!string.IsNullOrEmpty(titleAttribute.IsNeedFill) && titleAttribute.IsNeedFill.ToLower() == "false")
            {
                cell.Editor.EditableMode = EditableMode.None;
                cell.View.BackColor = SourceGridConsts.NotEditCellColor;
            }
            return cell;
        }

        /// <summary>
        /// Records where the special totals rows are. Title rows go into totalTitleRowsIndex. The
        /// bid-price row comes from IsBidPrice "true", or from RowType priceRowStr when IsBidPrice
        /// is empty. Row codes go into static BidPriceHelper fields: the tax-inclusive code when
        /// IsBidPrice is true, the pre-tax code otherwise.
        /// </summary>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                // A null RowType is treated as empty.
                string rowType = rowInfo.RowType ?? string.Empty;
                int ti = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // A row counts as a title row when any of its cells has IsTitle true.
                    SourceGridCloumn isTitleRow = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (isTitleRow != null)
                    {
                        if (totalTitleRowsIndex == null)
                        {
                            totalTitleRowsIndex = new List<int>();
                        }
                        if (!totalTitleRowsIndex.Contains(ti))
                        {
                            totalTitleRowsIndex.Add(ti);
                        }
                    }
                }
                string bidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(bidPrice))
                {
                    // IsBidPrice must be "true" or "false" text. Any other text makes
                    // Convert.ToBoolean throw; the catch at the end logs it, and the rest of this
                    // row's setup is skipped.
                    if (Convert.ToBoolean(bidPrice))
                    {
                        bidPriceRowIndex = ti;
                    }
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(bidPrice))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                }
                else
                {
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = ti;
                    }
                }
                if (!string.IsNullOrEmpty(rowType))
                {
                    Cell c0 = (Cell)grid[ti, 0];//标题
                    Cell c1 = (Cell)grid[ti, 1];//数值
                    // subItemTotalPrice and totalPrice rows are handled the same way. When the
                    // detail table has a price column, their cells are read-only because
                    // ReCalcTotalPrice fills them. Otherwise the FillPrice click handler is
                    // attached; it is removed first so that repeated calls leave only one
                    // subscription. The value editor is multiline because totals are written as
                    // two lines, 小写 and 大写.
                    if (rowType == "subItemTotalPrice")
                    {
                        // singleUnitRowIndex marks the sub-item total row, which ReCalcTotalPrice
                        // or FillPrice fills later.
                        singleUnitRowIndex = ti;
                        if (priceColIndex != -1)
                        {
                            c0.Editor.EditableMode = EditableMode.None;
                            c1.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        if (c1.Editor != null && c1.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)c1.Editor).Control.Multiline = true;
                        }
                    }
                    if (rowType == "totalPrice") //总报价
                    {
                        totalRowIndex = ti;
                        if (priceColIndex != -1)
                        {
                            c0.Editor.EditableMode = EditableMode.None;
                            c1.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        if (c1.Editor != null && c1.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)c1.Editor).Control.Multiline = true;
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("初始化总报价行出差：" + exp);
            }
            return grid;
        }
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // When no row is flagged as the bid price, the total row takes its place;
            // TotalGridXmlToPriceXml relies on this to pick the main price.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            foreach (SourceGrid.GridColumn item in grid.Columns)
            {
                // grid.Width - 80 < 30 means a grid narrower than 110 px. In that case columns are
                // capped at 30 px; otherwise each column gets a 30 px minimum.
                if ((grid.Width - 80) < 30)
                {
                    item.MaximalWidth = 30;
                }
                else
                {
                    item.MinimalWidth = 30;
                }

            }
            // Highlights the bid-price row across the columns of its model. The row's Tag must
            // hold its SourceGridRow.
            if (bidPriceRowIndex != -1)
            {
                SourceGridRow sgr = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < sgr.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }
            // Registering the controller makes this control receive the totals grid's key, mouse
            // and value events.
            grid.Controller.AddController(this);
            return grid;
        }


        #endregion

        #endregion


        #region 字符集文本或文件的转化
        //编码输入输出编码形式，如果你传入输入错误的编码值，就会出现乱码
        private string utf8_gb2312(string text)
        {
            // Encodes the text as UTF-8, converts those bytes to GB2312 and decodes them again.
            // Characters that GB2312 lacks come back as the encoder's replacement character, while
            // ordinary Chinese text returns unchanged.
            Encoding utf8;
            utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb;
            gb = Encoding.GetEncoding("gb2312");
            byte[] temp = utf8.GetBytes(text);
            byte[] temp1 = Encoding.Convert(utf8, gb, temp);
            string result = gb.GetString(temp1);
            return result;
        }

        #region 获取文件编码类型
        /// <summary>
        /// 获取文本文件的编码类型
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static Encoding GetType(string fileName)
        {
            // Opens the file read-only and closes it in finally, even when detection throws.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                Encoding r = GetEncodingType(fs);
                return r;
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// 获取FileStream读取文件编码类型
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        private static Encoding GetEncodingType(FileStream fs)
        {
            // Reads the whole stream, then picks an encoding. UTF-8 is chosen when the bytes form
            // valid UTF-8 or start with the UTF-8 byte-order mark. Big-endian or little-endian
            // UTF-16 is chosen when the leading bytes match those checks. Anything else gives
            // Encoding.Default.
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM  
            Encoding reVal = Encoding.Default;

            BinaryReader r = new BinaryReader(fs, Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            if (IsUtf8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
            {
                reVal = Encoding.Unicode;
            }
            else
            {
                reVal = Encoding.Default;
            }
            r.Close();
            return reVal;

        }

        /// <summary>
        /// Walks the bytes as UTF-8 sequences. For a lead byte of 0x80 or more, the number of
        /// leading 1 bits gives the sequence length: 0xE4 (11100100) gives 3, so two bytes of the
        /// form 10xxxxxx must follow. It returns false for a lead byte with a single leading 1, a
        /// length over 6, or a wrong continuation byte. Pure ASCII returns true. Input that ends
        /// inside a sequence throws instead of returning false.
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            int charByteCounter = 1;
            byte curByte;
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }

                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private Encoding GetFileEncodeType(string filename)
        {
            // Looks only at the first bytes. A first byte below 0xEF gives UTF-8. Otherwise the
            // first two bytes are matched against the UTF-8 and UTF-16 byte-order marks, and
            // anything else gives Encoding.Default.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            Byte[] buffer = br.ReadBytes(4);
            fs.Close();
            fs.Dispose();
            br.Close();
            if (buffer[0] >= 0xEF)
            {
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)
                {
                    return System.Text.Encoding.UTF8;
                }
                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                {
                    return System.Text.Encoding.BigEndianUnicode;
                }
                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                {
                    return System.Text.Encoding.Unicode;
                }
                else
                {
                    return System.Text.Encoding.Default;
                }
            }
            else
            {
                return System.Text.Encoding.UTF8;
            }
        }
        #endregion

        #region 解析分项报价表源数据
        /// <summary>
        /// Reads the detail table model and derives everything the calculations use. Row flags fill
        /// calcRowsInfo (highest-level group rows with their SubTotalCalcType),
        /// dicTableIdAndRowIndex (summary rows by SubjectTableID), dicCalcRowIndex (IsJoinTotal
        /// rows) and isCountRowIndexList. Title rows define the column roles from each cell's
        /// ColType. The column lists are recreated on each call, but those four collections are
        /// only ever added to, and a duplicate SubjectTableID makes Dictionary.Add throw, which
        /// LoadData catches and logs.
        /// </summary>
        private void FileAnalyze()
        {
            // The root element is named "table". When the model is empty or unreadable, the method
            // stops here and the column lists stay null.
            mulTableInfo = (SourceGridTable)XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowsIndex = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            // Sub-tables show the add and delete buttons only when the model allows new rows;
            // master tables keep them hidden, as set in the constructor.
            if (!IsMaster)
            {
                lblAddRow.Visible = !this.mulTableInfo.IsForbidAddNewRow;
                lblDelRow.Visible = !this.mulTableInfo.IsForbidAddNewRow;
            }
            // The calculation mode is fixed for each load from the model's MultiHasCalcType.
            multiHasCalcType = GetMultCalcTotalPriceMethod(mulTableInfo);
            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitleRow = false;
                var rowInfo = mulTableInfo.SourceGridRows[i];
                if (rowInfo == null)
                    continue;
                if (rowInfo.IsTitle != null)
                {
                    isTitleRow = Convert.ToBoolean(rowInfo.IsTitle);
                }
                // Highest-level rows are group headers. Their SubTotalCalcType later tells
                // ReCalcSubTotalPrice whether to sum the group or take its largest price.
                if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!calcRowsInfo.ContainsKey(i))
                        calcRowsInfo.Add(i, rowInfo.SubTotalCalcType);
                }
                if (rowInfo.IsSummaryRow)
                {
                    dicTableIdAndRowIndex.Add(rowInfo.SubjectTableID, i);
                }
                if (rowInfo.IsJoinTotal)
                {
                    dicCalcRowIndex.Add(i);
                }
                // A row with no IsCount flag is counted unless it is a title row; an explicit
                // IsCount true is honoured even on a title row.
                if (rowInfo.IsCount == null)
                {
                    if (!isCountRowIndexList.Contains(i) && !isTitleRow)
                        isCountRowIndexList.Add(i);
                }
                else
                {
                    if (Convert.ToBoolean(rowInfo.IsCount) && !isCountRowIndexList.Contains(i))
                        isCountRowIndexList.Add(i);
                }

                // Every title row is scanned, so when there are several title rows, the last one
                // decides each role's column index.
                if (isTitleRow)
                {
                    if (!mulTitleRowsIndex.Contains(i))
                    {
                        mulTitleRowsIndex.Add(i);
                    }
                    for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                    {
                        bool isNumCol = false;
                        SourceGridCloumn col = rowInfo.SourceGridColumns[j];
                        var colType = col.ColType ?? "string";
                        switch (colType)
                        {
                            case "index":
                                indexColIndex = j;
                                break;
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                priceColIndex = j;
                                isNumCol = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                isNumCol = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                isNumCol = true;
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumCol = true;
                                break;
                            case "noTaxPrice":
                                isNumCol = true;
                                noTaxPriceColIndex = j;
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // The tax-rate column is treated as a percentage when its title
                                // text contains %.
                                isTaxRateHasPercent = (col.ContentValue != null && col.ContentValue.Contains("%"));
                                break;
                        }
                        // Convert.ToBoolean returns false for a null IsNeedFill, so such columns
                        // are not editable.
                        if (Convert.ToBoolean(col.IsNeedFill) && !editColList.Contains(j))
                        {
                            //可编辑列
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        //显示列
                        if (string.IsNullOrEmpty(col.IsVisible))
                        {
                            // An empty IsVisible means visible. Hidden columns go to
                            // notVisibleColList, which paste skips and SaveGridXml appends
                            // separately.
                            visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(col.IsVisible.ToLower()))
                        {
                            visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                        // && binds tighter than ||, so a column is numeric when its Type is
                        // "number" (any case) or when its role marked it numeric.
                        if (col.Type != null && col.Type.ToLower().Equals("number") || isNumCol)
                            numberColList.Add(j);
                    }
                }
            }
            // Runs last. Besides its out values, it also sets priceChineseUnit, which the total
            // text uses.
            GetPriceFormat(out priceStrFormat, out isWanYuan);//成员变量保存
        }
        #endregion

        #endregion
        #region 填写总报价功能
        /// <summary>
        /// Opens the total-price dialog for a totals row; modifyColumnIndex is used as a row index
        /// of gridTotal. The unit passed to the dialog is 万元 when the unit text contains it,
        /// otherwise 元. On OK, the formatted text goes into column 1 of that row, and for a linked
        /// sub-table the dialog's numeric value is reported through totalPriceChangedEvent. The
        /// dialog is disposed in both cases.
        /// </summary>
        private void FillPrice(int modifyColumnIndex)
        {
            string newStr = mulPriceFileItem.Unit.ToString().Trim();
            if (newStr.StartsWith("单位：") || newStr.StartsWith("单位:"))
            {
                newStr = newStr.Substring(3, newStr.Length - 3);
            }
            string newUnitStr = "元";
            if (newStr.Contains("万元"))
            {
                newUnitStr = "万元";
            }
            else
            {
                newUnitStr = "元";
            }
            FrmWriteTotalPrice priceForm = new FrmWriteTotalPrice(newUnitStr, "", "");//value传递过去并回填
            if (priceForm.ShowDialog(this) == DialogResult.OK)
            {
                string priceStr = priceForm.TotalPriceString;
                double priceValue = priceForm.priceValue;
                gridTotal[modifyColumnIndex, 1].Value = priceStr;
                if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                {
                    totalPriceChangedEvent(subjectTableId, priceValue);
                }
            }
            priceForm.Dispose();

        }

        /// <summary>
        /// Recomputes a row's total as quantity × unit price when the change was in the quantity,
        /// unit-price or total column. The unit price is first rewritten in the table's format, and
        /// the product uses that rounded value: quantity 4 and unit price 12.5 give 50. Empty or
        /// unparsable cells count as 0. The header row is skipped, as are tables with neither a
        /// quantity nor a tax-rate column.
        /// </summary>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                if (rowIndex < 1)
                    return;
                if (numberColIndex == -1 && taxRateColIndex == -1)
                    return;
                if (changeCellIndex != numberColIndex && changeCellIndex != singlePriceColIndex && changeCellIndex != priceColIndex)
                    return;
                
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    double tempNumberValue = 0;
                    if(grid[rowIndex, numberColIndex].Value != null)
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out tempNumberValue);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//单价个数
                    {
                        double tempSinglePriceValue = 0;
                        if(grid[rowIndex, singlePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out tempSinglePriceValue);
                        // Rewriting the unit price passes through OnValueChanged again, where
                        // isCalc prevents another recalculation.
                        string singlePriceStr = tempSinglePriceValue.ToString(this.priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                        double tempSStrToD = double.Parse(singlePriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = (tempSStrToD * tempNumberValue).ToString(this.priceStrFormat);
                        }
                    }
                }
           
            }
            catch (System.Exception e1)
            {
                LogHelper.WriteLog(e1.Message, e1);
            }
        }
        /// <summary>
        /// Writes the detail total into the totals grid and notifies listeners. The total row shows
        /// "小写：&lt;total in table unit&gt;&lt;unit&gt;\r\n大写：&lt;uppercase yuan amount&gt;". In a
        /// 万元 table, 12.5 shows as 小写：12.5万元 with the uppercase text for 125000. Only calls for the
        /// detail grid do anything, and nothing happens without a price column.
        /// </summary>
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            try
            {
                if (grid.Name == this.gridMulPrice.Name)
                {
                    if (this.gridTotal == null || priceColIndex == -1)
                        return;
                    double totalPrice = 0;
                    double singleUnitPrice = 0;
                    if (!(totalRowIndex == -1))
                    {
                        totalPrice = GetTotalPrice();
                        // singleUnitPrice is the amount in yuan. The 1e12 limit is 10000亿 yuan, so
                        // a 万元 table reaches it at 1e8; SaveData checks for the out-of-range text
                        // written in that case.
                        singleUnitPrice = totalPrice * (isWanYuan ? 10000 : 1);
                        if (singleUnitPrice >= 1e12)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string tmPriceStr = this.ConvertUpperPrice(singleUnitPrice.ToString());
                            gridTotal[totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(this.priceStrFormat) + priceChineseUnit + "\r\n大写：" + tmPriceStr;
                        }
                    }

                    // The sub-item total row shows the same amount, using singleUnitPrice from the
                    // block above.
                    if (singleUnitRowIndex != -1)
                    {
                        singleUnitPrice = singleUnitPrice * 1;
                        if (singleUnitPrice >= 1e12)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string tmPriceStr = this.ConvertUpperPrice(singleUnitPrice.ToString());
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + totalPrice.ToString(this.priceStrFormat) + priceChineseUnit + "\r\n大写：" + tmPriceStr;
                         }
                    }
                    //使用主从报价表总价价格改变
                    if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                    {
                        // Listeners always receive yuan: a 万元 total is multiplied by 10000 first,
                        // and ChangePrice divides it back for a 万元 master.
                        if (isWanYuan)
                        {
                            totalPrice *= 10000;
                        }
                        totalPriceChangedEvent(subjectTableId, totalPrice);
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }
        /// <summary>
        /// 仅重新计算总报价，不通知总价改变
        /// </summary>
        /// <param name="grid"></param>
        private void OnlyReCalcTotalPrice(SourceGrid.Grid grid)
        {
            // Uses the same display logic as ReCalcTotalPrice but never raises
            // totalPriceChangedEvent; InitControl calls this so that loading does not push prices
            // to a master table.
            try
            {
                if (grid.Name == this.gridMulPrice.Name)
                {
                    if (this.gridTotal == null || priceColIndex == -1)
                        return;
                    double totalPrice = 0;
                    double singleUnitPrice = 0;
                    if (totalRowIndex != -1)
                    {
                        totalPrice = GetTotalPrice();
                        singleUnitPrice = totalPrice * (isWanYuan ? 10000 : 1);
                        if (singleUnitPrice >= 1e12)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string upperPrice = this.ConvertUpperPrice(singleUnitPrice.ToString());
                            gridTotal[totalRowIndex, 1].Value = "小写：" + totalPrice.ToString(this.priceStrFormat) + priceChineseUnit + "\r\n大写：" + upperPrice;
                        }
                    }
                    if (singleUnitRowIndex != -1)
                    {
                        singleUnitPrice = singleUnitPrice * 1;
                        if (singleUnitPrice >= 1e12)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string upperPrice = this.ConvertUpperPrice(singleUnitPrice.ToString());
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + totalPrice.ToString(this.priceStrFormat) + priceChineseUnit + "\r\n大写：" + upperPrice;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }
        /// <summary>
        /// 多行多列表格中，合计行计算
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Recomputes the group header above an edited row. calcRowsInfo keys are group header
            // rows in ascending order. The loop takes the last key before the row as the group
            // start and the first key after it as the end. Example: with keys {2, 6}, row 4 gives
            // rows 3 to 5, written into row 2. Row 8 in a 10-row grid falls after the last key,
            // giving rows 7 to 9. Edits on a header row itself, or outside the quantity and
            // unit-price columns, do nothing.
            if (columnIndex == -1 || singlePriceColIndex == -1)
            {
                return;
            }
            if (columnIndex != numberColIndex && columnIndex != singlePriceColIndex )
                return;
            if (calcRowsInfo.Count <= 0)
                return;
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                //找到开始行和结束行
                int startRowIndex = -1, endRowIndex = -1;
                bool isCalc = false;
                foreach (int i in calcRowsInfo.Keys)
                {
                    if (rowIndex < i)
                    {
                        endRowIndex = i;
                        break;
                    }
                    else
                    {
                        startRowIndex = i + 1;
                        // This isCalc is a local flag, true for summing and false for maximum, not
                        // the class field of the same name. Convert.ToInt32 of a null type gives
                        // 0, so a group without a type is summed.
                        isCalc = Convert.ToInt32(calcRowsInfo[i]).Equals(0);
                    }
                }
                // 如果加入的新行超过记得统计开始行的话，就设置当前开始行为计算统计总值行
                if (endRowIndex.Equals(-1))
                {
                    startRowIndex = (calcRowsInfo.Keys.Last() + 1);
                    endRowIndex = grid.RowsCount;
                    isCalc = Convert.ToInt32(calcRowsInfo.Values.Last()).Equals(0);
                }
                SetSubTotalValue(startRowIndex, endRowIndex, grid, isCalc);
            }
        }

        /// <summary>
        /// 多行多列表格中，合计设置
        /// </summary>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="grid"></param>
        private void SetSubTotalValue(int startRow, int endRow, Grid grid, bool isCalc)
        {
            // Scans rows startRow to endRow - 1 and writes the result into the price column of
            // header row startRow - 1. In summing mode prices are added, so 30, 50 and 20 give
            // 100; in maximum mode the largest price, 50, is kept. Empty or unparsable prices
            // count as 0. Only the price is written to the header row.
            double sumNumber = 0;
            double sumSinglePrice = 0;
            double sumPrice = 0;
            
            for (int i = startRow; i < endRow; i++)
            {
                if (grid[i, numberColIndex] != null && grid[i, numberColIndex].Value != null)
                {
                    double tempDouble;
                    double.TryParse(grid[i, numberColIndex].Value.ToString(), out tempDouble);
                    if (isCalc)
                        sumNumber += tempDouble;
                }
                if (grid[i, singlePriceColIndex] != null && grid[i, singlePriceColIndex].Value != null)
                {
                    double tempDouble;
                    double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out tempDouble);
                    if (isCalc)
                        sumSinglePrice += tempDouble;
                }
                if (grid[i, priceColIndex] != null && grid[i, priceColIndex].Value != null)
                {
                    double tempDouble;
                    double.TryParse(grid[i, priceColIndex].Value.ToString(), out tempDouble);
                    if (isCalc)
                        sumPrice += tempDouble;
                    else
                    {
                        if(sumPrice < tempDouble)
                        {
                            sumPrice = tempDouble;
                            if (grid[i, numberColIndex].Value != null)
                                double.TryParse(grid[i, numberColIndex].Value.ToString(), out sumNumber);
                            if (grid[i, singlePriceColIndex].Value != null)
                                double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out sumSinglePrice);
                        }
                    }
                }
                
            }
           
            //总价设置为总和
            grid[startRow - 1, priceColIndex].Value = sumPrice;
        }
        #endregion
        /// <summary>
        /// Defaults to 元 with at most two decimals ("0.##"). A unit containing 万元, once the 单位
        /// prefix is removed, switches to six decimals and the 万元 label, so 12.3456789 displays as
        /// 12.345679. A null unit keeps the defaults.
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanYuan)
        {
            isWanYuan = false;
            formateStr = "0.##";
            priceChineseUnit = "元";
            if (mulPriceFileItem.Unit == null)
                return ;
            string hedgeStr = mulPriceFileItem.Unit.ToString().Trim();
            if (hedgeStr.StartsWith("单位：") || hedgeStr.StartsWith("单位:"))
            {
                hedgeStr = hedgeStr.Substring(3, hedgeStr.Length - 3);
            }
            if (hedgeStr.Contains("万元"))
            {
                isWanYuan = true;
                formateStr = "0.######";//万元最大支持小数点后六位
                priceChineseUnit = "万元";
            }
        }
        #region 导出Xml或保存Xml
        /// <summary>
        /// 总报价表xml数据
        /// </summary>
        private void ExportBidPriceXml()
        {
            // Rebuilds the totals table model from gridTotal's current cells and writes it over
            // totalPriceXmlPath. Tables without a totals XML are skipped. Errors are logged and
            // rethrown to the caller.
            if (!bidPriceTableItemInfo.IsHaveTotalXml)
            {
                return;
            }
            try
            {
                //获取价格数据
                if (gridTotal == null)
                {
                    return;
                }
                // RowCount, ColumnCount and Width record the grid's current size in the saved
                // model.
                SourceGridTable sourceGridInfo = new SourceGridTable
                {
                    RowCount = this.gridTotal.RowsCount,
                    ColumnCount = this.gridTotal.ColumnsCount,
                    Width = this.gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>(),
                };
                // copyCells records every position covered by a merged cell that has already been
                // written, so covered positions are skipped. A cell at (0,0) spanning two columns
                // marks (0,0) and (0,1), so column 1 of row 0 produces no entry.
                List<Point> copyCells = new List<Point>();
                for (int i = 0; i < this.gridTotal.RowsCount; i++)
                {
                    //獲取行屬性
                    SourceGridRow sourceGridRow = gridTotal.Rows[i].Tag as SourceGridRow;
                    // The row model is deep-cloned, so clearing its column list does not change
                    // the grid row's Tag. Each row's Tag must hold a SourceGridRow.
                    sourceGridRow = sourceGridRow.DeepCloneBySerialize<SourceGridRow>();
                    sourceGridRow.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < this.gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (copyCells.Contains(new System.Drawing.Point(i, j)))
                                continue;
                            Cell c = (Cell)this.gridTotal[i, j];
                            SourceGridCloumn newColumn = new SourceGridCloumn
                            {
                                ContentValue = c.Value != null ? c.Value.ToString() : string.Empty,
                                Rowspan = c.RowSpan.ToString(),
                                Colspan = c.ColumnSpan.ToString(),
                                RealCol = c.Column.Index.ToString(),
                                CellType = "defaultCell",
                                IsTitle = false.ToString()
                            };
                            if (c.CellType != null)
                            {
                                // Last-column cells of calcRow rows are stored as pre-tax or total
                                // subtotal cells, with the group id from the first matching
                                // dictionary entry. Other typed cells keep their own CellType.
                                if (c.RowType.Equals("calcRow") && j.Equals(this.gridTotal.ColumnsCount - 1))
                                {
                                    if (this.notaxSubTotalColList.ContainsValue(i))
                                    {
                                        newColumn.CellType = "noTaxCalcCell";
                                        foreach (KeyValuePair<string, int> pair in notaxSubTotalColList.ToList().FindAll(p => p.Value.Equals(i)))
                                        {
                                            /*设置税前计算计算方法的ID*/
                                            newColumn.CellId = pair.Key;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        newColumn.CellType = "totalCalcCell";
                                        foreach (KeyValuePair<string, int> pair in totalPriceSubTotalColList.ToList().FindAll(p => p.Value.Equals(i)))
                                        {
                                            /*设置块计价计算方法的ID*/
                                            newColumn.CellId = pair.Key;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    newColumn.CellType = c.CellType;
                                }
                            }
                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i))
                            {
                                // Title-row widths are stored as whole percentages of the grid
                                // width, so a 220 px column in an 880 px grid becomes "25%".
                                // ReSetTotalPriceSize turns them back into pixels.
                                int Xq = Convert.ToInt32((float)(gridTotal[i, j].Column).Width / Convert.ToSingle(this.gridTotal.Width) * 100);
                                newColumn.Width = Xq + "%";
                                newColumn.IsEdit = "true";
                                Cell headerCell = (Cell)this.gridTotal[i, j];
                                if (headerCell.Tag != null)
                                {
                                    SourceGridCloumn tag = (SourceGridCloumn)headerCell.Tag;
                                    newColumn.IsNeedFill = tag.IsNeedFill;
                                    newColumn.Type = tag.Type;
                                    newColumn.IsMust = tag.IsMust;
                                    newColumn.ColType = tag.ColType;
                                    newColumn.ColHeaderAlignment = tag.ColHeaderAlignment;
                                    newColumn.ContentAlignment = tag.ContentAlignment;
                                }
                                else
                                {
                                    newColumn.IsNeedFill = true.ToString();
                                    newColumn.Type = "string";
                                    newColumn.IsMust = false.ToString();
                                    newColumn.ColType = "normal";
                                    newColumn.ColHeaderAlignment = "alignmentCenter";
                                    newColumn.ContentAlignment = "alignmentCenter";
                                }
                            }
                            else
                            {
                                // Rows that are not titles copy their attributes from the cell's
                                // SourceGridCloumn tag when there is one, saving nulls as empty
                                // text.
                                if (c.Tag != null && c.Tag is SourceGridCloumn)
                                {
                                    //列
                                    SourceGridCloumn tag = (SourceGridCloumn)c.Tag;
                                    newColumn.IsNeedFill = tag.IsNeedFill != null ? tag.IsNeedFill : string.Empty;
                                    newColumn.Type = tag.Type != null ? tag.Type : string.Empty;
                                    newColumn.IsMust = tag.IsMust != null ? tag.IsMust : string.Empty;
                                    newColumn.ColType = tag.ColType != null ? tag.ColType : string.Empty;
                                    newColumn.ColHeaderAlignment = tag.ColHeaderAlignment != null ? tag.ColHeaderAlignment : string.Empty;
                                    newColumn.ContentAlignment = tag.ContentAlignment != null ? tag.ContentAlignment : string.Empty;
                                }
                            }
                            // Only column 0 of a title row is marked IsTitle.
                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i) && j == 0)
                            {
                                newColumn.IsTitle = true.ToString();//设置是否是标题
                            }
                            sourceGridRow.SourceGridColumns.Add(newColumn);//按行添加
                            //可能存在合并的单元格
                            for (int k = 0; k < c.RowSpan; k++)
                            {
                                for (int l = 0; l < c.ColumnSpan; l++)
                                {
                                    copyCells.Add(new System.Drawing.Point(i + k, j + l));//复制过的单元格不再复制
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }

                    }
                    // The row type is taken from column 0. An untyped first row is saved as
                    // "header".
                    Cell rowCell = (Cell)gridTotal[i, 0];
                    if (!string.IsNullOrEmpty(rowCell.RowType))
                    {
                        sourceGridRow.RowType = rowCell.RowType;//采集行类型，表头"header"
                    }
                    else if (i.Equals(0))
                    {
                        sourceGridRow.RowType = "header";
                    }
                    // The total row records whether it is also the bid-price row, which
                    // SetTotalRow reads back on the next load.
                    if (totalRowIndex != -1)
                    {
                        if (totalRowIndex.Equals(i))
                        {
                            if (bidPriceRowIndex != -1 && bidPriceRowIndex.Equals(totalRowIndex))
                            {
                                sourceGridRow.IsBidPrice = true.ToString();
                            }
                            else if (bidPriceRowIndex != -1 && !bidPriceRowIndex.Equals(totalRowIndex))
                            {
                                sourceGridRow.IsBidPrice = false.ToString();
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(sourceGridRow);
                }
                // The whole totals XML is replaced by this model.
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, totalPriceXmlPath);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }
        }
        /// <summary>
		/// 多项报价表xml数据
		/// </summary>
		private void SaveGridXml()
        {
            // Rebuilds the detail table model from gridMulPrice, writes it to mulPriceXmlPath, and
            // makes it the new mulTableInfo, so later reads by SetMultiCell, RemindPrice and paste
            // see what was saved. IsForbidAddNewRow and MultiHasCalcType are carried over from the
            // previous model. Errors are logged and rethrown.
            try
            {
                if (this.gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                SourceGridTable sourceGridInfo = new SourceGridTable { SourceGridRows = new List<SourceGridRow>() };
                sourceGridInfo.RowCount = this.gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = this.gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = this.gridMulPrice.Width;
                //从平台获取报价信息，是否显示添加新行
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                //添加整体报价方式到新的Xml
                sourceGridInfo.MultiHasCalcType = mulTableInfo.MultiHasCalcType;
                List<System.Drawing.Point> copyCells = new List<System.Drawing.Point>();
                for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
                {
                    //獲取行屬性
                    SourceGridRow sourceGridRow = gridMulPrice.Rows[i].Tag as SourceGridRow;
                    sourceGridRow = sourceGridRow.DeepCloneBySerialize<SourceGridRow>();
                    sourceGridRow.SourceGridColumns = new List<SourceGridCloumn>();
                    // Every row is saved with height 30, whatever height OnValueChanged gave it in
                    // the grid.
                    sourceGridRow.Height = "30";
                    if (i == 0)
                    {
                        sourceGridRow.IsCanFillRow = this.isCanRowEdit;
                    }
                    for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                    {
                        if (copyCells.Contains(new System.Drawing.Point(i, j)))
                            continue;
                        Cell c = (Cell)gridMulPrice[i, j];
                        SourceGridCloumn newColumn = new SourceGridCloumn();
                        newColumn.ContentValue = c.Value != null ? c.Value.ToString() : string.Empty;
                        newColumn.Rowspan = c.RowSpan.ToString();
                        newColumn.Colspan = c.ColumnSpan.ToString();
                        newColumn.RealCol = c.Column.Index.ToString();
                        // Only the totalPriceCell and bidderName cell types are kept; every other
                        // cell is saved as defaultCell.
                        if (c.CellType != null && (c.CellType.Equals("totalPriceCell") || c.CellType.Equals("bidderName")))
                        {
                            newColumn.CellType = c.CellType;
                        }
                        else
                        {
                            newColumn.CellType = "defaultCell";
                        }
                        // Title rows store width percentages and the column attributes from the
                        // header cell's GridHeaderAttribute tag, or fixed defaults when the header
                        // has no tag. Other rows store only the column type.
                        if (mulTitleRowsIndex.Contains(i))
                        {
                            int Xq = Convert.ToInt32((float)(gridMulPrice[i, j].Column).Width / Convert.ToSingle(this.gridMulPrice.Width) * 100);
                            newColumn.Width = Xq + "%";
                            newColumn.IsEdit = true.ToString();
                            Cell headerCell = (Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)
                            {
                                GridHeaderAttribute tag = (GridHeaderAttribute)headerCell.Tag;
                                newColumn.IsNeedFill = tag.IsNeedFill;
                                newColumn.Type = tag.Type;
                                newColumn.IsMust = tag.IsMust;
                                newColumn.ColType = tag.ColType;
                                newColumn.IsVisible = tag.IsVisible;
                                newColumn.ColHeaderAlignment = tag.ColHeaderAlignment;
                                newColumn.ContentAlignment = tag.ContentAlignment;
                            }
                            else
                            {
                                newColumn.IsNeedFill = true.ToString();
                                newColumn.Type = "string";
                                newColumn.IsMust = false.ToString();
                                newColumn.ColType = "string";
                                newColumn.IsVisible = true.ToString();
                            }
                        }
                        else
                        {
                            Cell headerCell = (Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)
                            {
                                GridHeaderAttribute tag = (GridHeaderAttribute)headerCell.Tag;
                                newColumn.ColType = tag.ColType;
                            }
                            else
                            {
                                newColumn.ColType = "string";
                            }
                        }
                        sourceGridRow.SourceGridColumns.Add(newColumn);//按行添加
                        //可能存在合并的单元格
                        for (int k = 0; k < c.RowSpan; k++)
                        {
                            for (int l = 0; l < c.ColumnSpan; l++)
                            {
                                copyCells.Add(new System.Drawing.Point(i + k, j + l));//复制过的单元格不再复制
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(sourceGridRow);
                }
                //非打印列，不改变要导出的xml
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    // Hidden columns are appended to the end of each saved row. They are copied
                    // from the previous model at the same row index, with the column type from its
                    // first row, so the previous model must have at least as many rows as the
                    // grid.
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            SourceGridCloumn hd = this.mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            hd.ColType = this.mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(hd);
                        });
                    });
                }
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);
                //更新 mulTableInfo
                this.mulTableInfo = sourceGridInfo;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        #endregion
        #region 导入Excel
        /// <summary>
        /// 将Excel转化为Grid
        /// </summary>
        /// <param name="excelStr"></param>
        /// <param name="g"></param>
        private void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            // Pastes clipboard text copied from Excel, starting at the first selected cell.
            // isImportExcel is raised for the duration of the paste.
            isImportExcel = true;
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Lines are split on CRLF with empty entries removed, so text without a line break is
            // a single row. The loop below collects the lines in reverse while skipping empty
            // ones, and Reverse restores their order.
            if (rows.Length == 0)
                return;
            List<string> tempRows = new List<string>();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    tempRows.Add(rows[i]);
                }
            }
            tempRows.Reverse();
            if (tempRows.Count == 0)
                return;
            SourceGrid.RangeRegion region = this.gridMulPrice.Selection.GetSelectionRegion();
            // A selection on the header row (row 0) starts the paste at row 1.
            int rowIndex = region.GetRanges()[0].Start.Row == 0 ? 1 : region.GetRanges()[0].Start.Row;
            int columnIndex = region.GetRanges()[0].Start.Column;
            //主从报价表由于存在汇总行，因此不足时进行补齐操作
            if (g.RowsCount - rowIndex < tempRows.Count)
            {
                // Lines that do not fit below the start row are dropped when new rows are
                // forbidden or the table is a master; otherwise rows are appended. Example: 10
                // rows, start row 8 and 5 lines give 10 - 8 = 2 rows of room, so addCount is 3.
                int addCount = tempRows.Count - (g.RowsCount - rowIndex);
                //禁止添加新行，主Base报价单不允许添加新行
                if (this.mulTableInfo.IsForbidAddNewRow || IsMaster)
                {
                    for (int i = 0; i < addCount; i++)
                    {
                        tempRows.RemoveAt(tempRows.Count - 1);
                    }
                    addCount = 0;//数据充足
                }
                for (int i = 0; i < addCount; i++)
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            // This check runs after any rows were appended; without a model, no values are pasted.
            if (this.mulTableInfo == null || this.mulTableInfo.SourceGridRows == null || this.mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                return;
            }
            int cellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < tempRows.Count; i++)
            {
                // Cells per line are clipped to the columns left after the start column, less the
                // hidden ones. The position of columnIndex in visibleColList plus j is used, so
                // pasted values skip hidden columns.
                string[] cellStr = tempRows[i].Split('\t');
                //判断要替换的列是否超过范围了
                var cellLength = g.ColumnsCount - columnIndex - this.notVisibleColList.Count < cellStr.Length ? g.ColumnsCount - columnIndex - this.notVisibleColList.Count : cellStr.Length;
                for (int j = 0; j < cellLength; j++)
                {
                    bool isDefaultRow = false;
                    cellStr[j] = cellStr[j].Trim('"');
                    // Example: 8 columns with column 3 hidden give visibleColList [0,1,2,4,5,6,7].
                    // A paste starting at column 2 has room for 8 - 2 - 1 = 5 values, which go to
                    // columns 2, 4, 5, 6 and 7. The column type comes from the model's first row.
                    int tmpColumnIndex = visibleColList[visibleColList.IndexOf(columnIndex) + j];
                    SourceGridRow titleRow = this.mulTableInfo.SourceGridRows[0];
                    string type = titleRow.SourceGridColumns[tmpColumnIndex].Type != null ? titleRow.SourceGridColumns[tmpColumnIndex].Type : "string";

                    // Quantity, price, unit-price, tax-rate and number-typed columns take only
                    // positive numbers. "0", "-3" and "abc" are refused with a message and that
                    // cell is skipped; an empty value passes.
                    if (type == "number" || priceColIndex == tmpColumnIndex || numberColIndex == tmpColumnIndex || singlePriceColIndex == tmpColumnIndex || taxRateColIndex == tmpColumnIndex)
                    {
                        string temp = cellStr[j];
                        if (!string.IsNullOrEmpty(temp))
                        {
                            double tmpD;
                            if (!double.TryParse(temp, out tmpD) || tmpD <= 0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", rowIndex + i, tmpColumnIndex + 1));
                                continue;
                            }
                        }
                    }
                    // A value longer than the configured maximum is skipped with a message; the
                    // other cells of the line still paste.
                    if (cellStr[j].Length > cellMaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", rowIndex + i, tmpColumnIndex + 1, cellMaxLength));
                        continue;
                    }
                    //总表不可进行任意粘贴
                    if (this.gridMulPrice.Rows[rowIndex + i].Tag != null && this.gridMulPrice.Rows[rowIndex + i].Tag is string)//表明是自行添加的行可进行粘贴任意操作
                    {
                        string tag = this.gridMulPrice.Rows[rowIndex + i].Tag as string;
                        if (tag != "buildByOneselfRow")
                        {
                            isDefaultRow = true;
                        }
                    }//新增加行，BuildRowType=buildByOneselfRow 可以粘贴任意数据
                    else if (this.gridMulPrice.Rows[rowIndex + i].Tag is SourceGridRow)
                    {
                        if (((SourceGridRow)this.gridMulPrice.Rows[rowIndex + i].Tag).BuildRowType != "buildByOneselfRow")
                        {
                            isDefaultRow = true;
                        }
                    }
                    else
                    {
                        isDefaultRow = true;
                    }
                    // Only rows tagged "buildByOneselfRow", as a string or as the BuildRowType of
                    // a SourceGridRow, are free rows here. Other rows are treated as template
                    // rows. Template rows accept values only in editable columns, or in any column
                    // when the configuration value is "true" and no hidden columns exist.
                    if (isDefaultRow)
                    {
                        if (editColList.Contains(tmpColumnIndex) || (this.isAbsolutelyCanEditMulPriceRowData == "true" && !(this.notVisibleColList.Count > 0)))//1.可编辑列2.从平台获取数据不是“false”(表明可以修改)并且非打印列为0(表明没有非打印内容如统计表)时，进行修改
                        {
                            this.gridMulPrice[rowIndex + i, tmpColumnIndex].Value = cellStr[j];
                        }
                    }
                    else
                    {
                        this.gridMulPrice[rowIndex + i, tmpColumnIndex].Value = cellStr[j];
                    }
                }
            }
            isImportExcel = false;
            // The total is recalculated once after the paste. The cell writes above also go
            // through OnValueChanged.
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 检查导入的表格是否和招标一致
        /// </summary>
        /// <param name="importSheet">Excel表格</param>
        /// <param name="msg">报错信息</param>
        /// <returns>true可以导入，false不可以</returns>
        private bool CheckImportFile(ISheet importSheet, out string msg)
        {
            // Finds the sheet row whose first cell equals the header text of the first visible
            // column and checks it against the grid header. The row's cell count must equal the
            // number of visible columns, and each header text must match in order; the mismatching
            // names of that row are listed in msg. If no such row exists, the result is false with
            // an empty message.
            msg = string.Empty;
            bool isRight = true;
            bool onlyOneSheet = false;
            int visibleColCount = 0;
            if (this.visibleColList != null)
                visibleColCount = this.visibleColList.Count;
            try
            {
                // The first visible column's header text identifies the header row in the sheet.
                int tempFirstRowColumnIndex = this.visibleColList[0];//获取第一行第一列的（可显示的列）
                string txt = this.gridMulPrice[0, tempFirstRowColumnIndex].Value.ToString();
                foreach (IRow rows in importSheet)
                {
                    if (rows != null && rows.GetCell(0) != null && (txt == rows.GetCell(0).ToString().Trim()))
                    {
                        onlyOneSheet = true;
                        if (!(visibleColCount == rows.Cells.Count))
                        {
                            msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                            msg += "导入Excel列数：" + rows.Cells.Count + Environment.NewLine;
                            msg += "招标文件表格列数：" + visibleColCount;
                            return false;
                        }
                        for (int cellIndex = 0; cellIndex < this.visibleColList.Count; cellIndex++)
                        {
                            int realCol = this.visibleColList[cellIndex];
                            if (rows.GetCell(cellIndex) != null)
                            {
                                //验证表头部分
                                if (((object)this.gridMulPrice[0, realCol].Value).ToString().Trim() != ((object)rows.GetCell(cellIndex)).ToString().Trim())
                                {
                                    isRight = false;
                                    msg = msg + (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + ((object)this.gridMulPrice[0, realCol].Value).ToString();
                                }
                            }
                        }
                        if (!isRight)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The full error is logged and rethrown carrying only its message.
                LogHelper.WriteLog(exc.ToString());
                throw new Exception(exc.Message);
            }
            if (onlyOneSheet)
                return isRight;
            else
                return false;
        }

        /// <summary>
        /// 检查导入的行列数据是否一致
        /// </summary>
        /// <param name="priceSheet">Excel表格</param>
        /// <param name="message">报错信息</param>
        /// <returns>true可以导入，false不可以</returns>
        private bool CheckImportFileRowData(ISheet priceSheet, List<int> systemRowList, out string message)
        {
            // systemRowList holds the grid rows to compare, in order. Sheet row n + 1 is compared
            // with grid row systemRowList[n], since sheet row 0 is the header. Only non-editable
            // columns must match exactly after trimming. Editable columns are skipped, as is a
            // first-column cell that spans several columns.
            message = "";
            bool isRight = true;
            string msg = "";
            try
            {
                //导入行数小于规定的行数来
                if (systemRowList.Count > (priceSheet.LastRowNum+1 - this.startRowIndex))
                {
                    // The sheet's data rows number LastRowNum + 1 - startRowIndex; with LastRowNum
                    // 8 that is 8 rows, fewer than 10 expected rows. A master table must match the
                    // count exactly, while other tables may have more rows.
                    message = "导入的数据行数少于招标规定的行数";
                    return false;
                }
                //如果是主报价表，则导入文件的行数一定是和规定的行数一样，如果不是，则可以增加行（但是这种情况受到行数组的限制）
                if (systemRowList.Count < (priceSheet.LastRowNum+1 - this.startRowIndex) && IsMaster)
                {
                    message = "导入的数据行数多于招标规定的行数";
                    return false;
                }
                // Invoke runs the progress updates on the control's thread, so this check can be
                // called from a worker thread.
                this.Invoke(new MethodInvoker(delegate
                    {
                        SetLoadingVisible(false);
                        SetLoading("正在生成报价PDF文件，请稍等...");
                        SetLoadingProgressVisible(true, systemRowList.Count);
                    }));
                for (int rowIndex = 0; rowIndex < systemRowList.Count; rowIndex++)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        SetLoadingProgressContent("正在校验数据", rowIndex + 1, systemRowList.Count);
                    }));
                    var excelRow = priceSheet.GetRow(rowIndex + 1);//获取Excel表格对应的行
                    // A missing sheet row is not compared.
                    if (excelRow == null)//数据可加行的话此处就不需要参与校验无数据的介绍
                        continue;
                    int hasRow = systemRowList[rowIndex];
                    for (int colIndex = 0; colIndex < this.visibleColList.Count; colIndex++)
                    {
                        int tempCol = this.visibleColList[colIndex];//获取该列
                        if (colIndex == 0 && (this.gridMulPrice[hasRow, tempCol] != null && this.gridMulPrice[hasRow, tempCol].Value != null && this.gridMulPrice[hasRow, tempCol].Range.ColumnsCount > 1))
                            continue;
                        if (this.editColList.Contains(tempCol))
                        {
                            continue;
                        }
                        //验证表内部数据
                        if(this.gridMulPrice[hasRow, tempCol].Value!=null && ((object)this.gridMulPrice[hasRow, tempCol].Value).ToString().Trim() != (excelRow.GetCell(colIndex) != null ? excelRow.GetCell(colIndex).ToString().Trim() : string.Empty))
                        {
                            isRight = false;
                            // hasRow is a grid row index, and colIndex + 1 is a one-based position
                            // among the visible columns.
                            msg = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", hasRow, colIndex + 1);
                            break;
                        }
                    }
                    if (!isRight)
                    {
                        break;
                    }
                }
                message = msg;
                return isRight;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.ToString());
                throw new Exception(exc.Message);
            }
            finally
            {
                // Hides the progress panel on every path, including errors.
                this.Invoke(new MethodInvoker(delegate
                {
                    SetLoadingProgressVisible(false, 100);
                    SetLoadingProgressContent("正在导入", 1, 100);
                }));
            }
        }

        /// <summary>
        /// 检查导入的内容中是否存在格子长度超出格子限制的长度
        /// </summary>
        /// <param name="priceSheet">Excel表格</param>
        /// <param name="message">报错信息</param>
        /// <returns>true可以导入，false不可以</returns>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            // Checks every data cell, starting from the row after the first, against the
            // configured maximum length. The message reports the zero-based sheet row index and a
            // one-based column.
            message = "";
            int cellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            var startRowIndex = priceSheet.FirstRowNum + 1;
            for (int rowIndex = startRowIndex; rowIndex <= priceSheet.LastRowNum; rowIndex++)
            {
                var excelRow = priceSheet.GetRow(rowIndex);
                if (excelRow == null)
                    continue;
                for (int i = 0; i < excelRow.Cells.Count; i++)
                {
                    var cellContent = excelRow.GetCell(i);
                    if (cellContent != null && cellContent.ToString().Length > cellMaxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", rowIndex, i + 1, cellMaxLength);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region grid内部数据粘贴
        /// <summary>
        /// Menu paste into the first selected cell, where a header-row selection counts as row 1.
        /// The editor's current text and selection length give the length after the paste, as in
        /// Control_KeyDown. In the detail grid, a number column accepts only text that parses as a
        /// double. The cell's editor must be a TextBox editor.
        /// </summary>
        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            var region = grid.Selection.GetSelectionRegion();
            if (region != null)
            {
                int rowIndex = region.GetRanges()[0].Start.Row == 0 ? 1 : region.GetRanges()[0].Start.Row;
                int columnIndex = region.GetRanges()[0].Start.Column;
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
                {
                    if (grid[rowIndex, columnIndex] != null)
                    {
                        int cellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();//单元格可编辑最长长度
                        string tempSour = "";
                        int selLength = 0;
                        SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)grid[rowIndex, columnIndex].Editor;
                        selLength = tb.Control.SelectionLength;
                        tempSour = tb.Control.Text;
                        int tempLength = tempSour.Length;
                        if ((copyStr.Length + tempLength - selLength) > cellLength)
                        {
                            grid[rowIndex, columnIndex].Value = tempSour;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellLength));
                            return;
                        }
                        else{
                            //防止复制抛出异常
                            if (grid.Name == gridMulPrice.Name && IsNumberColumn(columnIndex))
                            {
                                double tempPrice;
                                if (!double.TryParse(copyStr, out tempPrice))
                                {
                                    FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                    return;
                                }
                            }
                            lblName.Focus();
                            grid[rowIndex, columnIndex].Value = copyStr;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 获取货币单位对象
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            // The currency list comes from the appSettings key gxebdprice_bidCurrency and defaults
            // to "CNY|人民币|元". The entry whose name equals the item's CurrencyName is returned, or
            // null when none matches.
            string[] appStr = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            string bidCurrency;
            if (appStr!=null &&appStr.Length>0)
            {
                bidCurrency = appStr[0];
            }
            else
            {
                bidCurrency = "CNY|人民币|元";
            }
            var moneyPropItems = GetMoneyProps(bidCurrency);
            return moneyPropItems.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        /// <summary>
        /// 获取货币列表属性信息
        /// </summary>
        /// <param name="moneyAppConfig"></param>
        /// <returns></returns>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            // Entries are separated by commas and each holds code|name|unit, so
            // "CNY|人民币|元,CNY|人民币|万元" gives two items. An entry with fewer than three parts throws;
            // the catch logs it and returns the items parsed before it.
            var result = new List<MoneyProptyList>();
            try
            {
                string[] moneyPropArr = moneyAppConfig.Split(',');
                for (int i = 0; i < moneyPropArr.Length; i++)
                {
                    var moneyItem = moneyPropArr[i].Split('|');
                    result.Add(new MoneyProptyList()
                    {
                        CurrencyCode = moneyItem[0],
                        CurrencyName = moneyItem[1],
                        Unit = moneyItem[2],
                    });
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常：", e);
            }
            return result;
        }

        #region 公共方法
        /// <summary>
        /// 重新设置总表大小
        /// </summary>
        /// <param name="filePath"></param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // Restores the totals column widths from the Width percentages of the first saved row.
            // With two columns, 30% of an 880 px grid makes column 0 263 px and column 1 880 - 263
            // - 2 = 615 px. With more columns, each gets its percentage of the grid width minus 1
            // px. A missing file throws before the try, so the caller's handler sees it.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                var tableInfo = (SourceGridTable)XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int columnCount = tableInfo.ColumnCount;
                string result = false.ToString();
                // result is kept as "True" or "False" text and converted back; it only records
                // whether the first row has columns.
                if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    result = true.ToString();
                }
                if (Convert.ToBoolean(result))
                {
                    if (columnCount == 2)
                    {
                        // Width must look like "30%"; any other text throws, and the error is
                        // logged.
                        int tempXq = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        this.gridTotal[0, 0].Column.Width = this.gridTotal.Width * tempXq / 100 - 1;
                        this.gridTotal[0, 1].Column.Width = (this.gridTotal.Width - gridTotal[0, 0].Column.Width) - 2;
                    }
                    else
                    {
                        for (int i = 0; i < columnCount; i++)//该核心重设列的大小
                        {
                            if (gridTotal[0, i] == null)
                                continue;
                            int tempXq = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            this.gridTotal[0, i].Column.Width = this.gridTotal.Width * tempXq / 100 - 1;
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                LogHelper.WriteLog("初始化表格数据出错！", exp);
            }
        }
        /// <summary>
        /// 重新设置表格大小
        /// </summary>
        private void ResetGridSize()
        {
            // Sums the detail row heights. When fewer than 123 px of pnlGrid would remain, the
            // totals panel is set to 123 px: pnlGrid at 400 px with 300 px of rows leaves 100, so
            // panel1 becomes 123. Column widths are capped at the grid width minus 10.
            int totalH = 0;
            if (gridMulPrice != null)
            {
                int rowCount = gridMulPrice.RowsCount;
                for (int i = 0; i < rowCount; i++)
                {
                    totalH += gridMulPrice.Rows[i].Height;
                }
                for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
                {
                    gridMulPrice.Columns[i].MaximalWidth = gridMulPrice.Width - 10;//显示宽度等于Grid宽度
                }
            }
            if (pnlGrid.Height - totalH < 123)
            {
                panel1.Height = 123;
            }

        }
        /// <summary>
        /// 总报价
        /// </summary>
        /// <returns></returns>
        private double GetTotalPrice()
        {
            // Sums the price column of detail rows from row 1. In hierarchical mode only rows
            // whose index is a top-level integer count: indexes 1, 1.1, 1.2, 2 with prices 100,
            // 40, 60, 50 give 150. In default mode only counted rows qualify, and when group
            // headers exist only those header rows count, since they hold their group's subtotal.
            // Without group headers, a master table that has IsJoinTotal rows counts only those.
            // Unparsable prices count as 0.
            if (this.gridTotal == null || priceColIndex == -1)
            {
                return 0;
            }
            double resultTotalPrice = 0;
            for (int i = 1; i < this.gridMulPrice.RowsCount; i++)
            {
                if (this.gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    {
                        // Rows with an empty index cell are skipped in hierarchical mode.
                        if ((indexColIndex > -1 && this.gridMulPrice[i, indexColIndex].Value == null) || (this.gridMulPrice[i, indexColIndex].Value != null && !IndexColIsLevelFather(this.gridMulPrice[i, indexColIndex].Value)))
                            continue;
                        if (IsMaster)
                        {
                            if (BaseCommonHelper.IsHasData(dicCalcRowIndex) == false || (BaseCommonHelper.IsHasData(dicCalcRowIndex) && dicCalcRowIndex.Contains(i)))
                            {
                                double tempPriceD;
                                double.TryParse(this.gridMulPrice[i, priceColIndex].Value.ToString(), out tempPriceD);
                                resultTotalPrice += tempPriceD;
                            }
                        }
                        else
                        {
                            double tempPriceD;
                            double.TryParse(this.gridMulPrice[i, priceColIndex].Value.ToString(), out tempPriceD);
                            resultTotalPrice += tempPriceD;
                        }
                    }
                    else
                    {
                        if (isCountRowIndexList.Contains(i))
                        {
                            if (calcRowsInfo.Count > 0)
                            {
                                if (calcRowsInfo.ContainsKey(i))
                                {
                                    double tempPriceD;
                                    double.TryParse(this.gridMulPrice[i, priceColIndex].Value.ToString(), out tempPriceD);
                                    resultTotalPrice += tempPriceD;
                                }
                            }
                            else
                            {
                                if (IsMaster)
                                {
                                    if (BaseCommonHelper.IsHasData(dicCalcRowIndex) == false || (BaseCommonHelper.IsHasData(dicCalcRowIndex) && dicCalcRowIndex.Contains(i)))
                                    {
                                        double tempPriceD;
                                        double.TryParse(this.gridMulPrice[i, priceColIndex].Value.ToString(), out tempPriceD);
                                        resultTotalPrice += tempPriceD;
                                    }
                                }
                                else
                                {
                                    double tempPriceD;
                                    double.TryParse(this.gridMulPrice[i, priceColIndex].Value.ToString(), out tempPriceD);
                                    resultTotalPrice += tempPriceD;
                                }

                            }
                        }
                    }
                }
            }
            return resultTotalPrice;
        }

        private double GetTotalPriceWithSmallestUnit()
        {
            // Rounds the total to the display format before scaling, so the result matches what
            // the grid shows: 1.2345678 in a 万元 table rounds to 1.234568 and returns 12345.68
            // yuan.
            var totalPrice = GetTotalPrice();
            double.TryParse(totalPrice.ToString(priceStrFormat), out totalPrice);
            return totalPrice = totalPrice * (isWanYuan ? 10000 : 1);
        }

        /// <summary>
        /// 将数字金额转换为大写汉字金额
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Parses the amount as a decimal and returns RMBConvert's uppercase text. A parse
                // failure is logged and gives an empty string.
                decimal dLP = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(dLP);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
                return string.Empty;
            }
        }
        /// <summary>
        /// 备份总报价信息，目前用于总报价信息有变更时，更改提示文件的信息
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // Writes the same kind of price list as TotalGridXmlToPriceXml to
                // BidPriceTemp.xml, for any table. The main PriceItem is the row whose column-0
                // RowType is "totalPrice", not the bid-price row; other rows keep their raw value
                // text with no code. The total's value gets the same 小写 split, digit filtering and
                // 万元-to-yuan conversion, without currency fields. Errors are only logged.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = WELRITEC.BidPrice.Common.Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                //报价信息截取价格
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell hedgeCell = (Cell)gridTotal[i, 0];//取标题行
                    //设置总价格行
                    if (hedgeCell.RowType == "totalPrice")
                    {
                        //总价格提示文件备份用
                        PriceItem totalPriceItem = new PriceItem();//多项报价总价信息获取
                        if (hedgeCell.Value != null)
                        {
                            totalPriceItem.Name = hedgeCell.Value.ToString();
                        }
                        Cell vCell = (Cell)gridTotal[i, 1];
                        if (vCell.Value != null)
                        {
                            string vlaue = vCell.Value.ToString().Trim();
                            string valueStr = vCell.Value.ToString().Trim();
                            if (vlaue.StartsWith("小写：") && vlaue.Contains("大写："))
                            {
                                int lagIndex = vlaue.IndexOf("大写：");
                                vlaue = vlaue.Substring(3, lagIndex - 3).Trim();
                                totalPriceItem.Value = vlaue;
                            }
                            else
                            {
                                totalPriceItem.Value = vlaue;
                            }
                            totalPriceItem.ContentValue = valueStr;
                        }
                        string newStr = mulPriceFileItem.Unit.ToString().Trim();
                        string reUnitStr;
                        if (newStr.StartsWith("单位：") || newStr.StartsWith("单位:"))
                        {
                            reUnitStr = newStr.Substring(3, newStr.Length - 3);
                        }
                        else
                        {
                            reUnitStr = newStr;
                        }
                        totalPriceItem.Unit = reUnitStr;

                        string tmp = "";
                        if (!string.IsNullOrEmpty(totalPriceItem.Value))
                        {
                            tmp = Regex.Replace(totalPriceItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        if (!string.IsNullOrEmpty(totalPriceItem.Value))
                        {
                            if (reUnitStr.Contains("万元"))
                            {
                                double dps;
                                double.TryParse(tmp, out dps);
                                totalPriceItem.Value = (dps * 10000).ToString();
                            }
                            else
                            {
                                totalPriceItem.Value = tmp;
                            }
                        }
                        bidPriceInfo.PriceItem = totalPriceItem;
                    }
                    else
                    {
                        PriceItem cPriceItem = new PriceItem();
                        Cell headerCell = (Cell)gridTotal[i, 0];//标题
                        if (headerCell.Value != null)
                        {
                            cPriceItem.Name = headerCell.Value.ToString();
                        }
                        Cell vCell = (Cell)gridTotal[i, 1];
                        if (vCell.Value != null)
                        {
                            cPriceItem.Value = vCell.Value.ToString();
                            cPriceItem.ContentValue = vCell.Value.ToString();
                        }
                        bidPriceInfo.PriceItems.Add(cPriceItem);
                    }
                }
                //获取PriceBak信息
                string filePath = WELRITEC.BidPrice.Common.Consts.PriceFilePath + "\\BidPriceTemp.xml";
                // The output goes to a separate temp name, so BidPrice.xml is left untouched.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", filePath);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }
        /// <summary>
        /// 保存修改价格
        /// </summary>
        public bool SaveData(out string msg)
        {
            bool result = false;
            msg = string.Empty;
            try
            {
                string pdfPath = Path.Combine(Consts.PriceFilePath, bidPriceTableItemInfo.PackId + ".pdf");
                // Output is regenerated only when the grid changed or the pack's PDF is missing;
                // otherwise success is reported at once. A total showing the out-of-range text
                // stops the save with that text in msg.
                if (Consts.mulPriceGridChanged || !File.Exists(pdfPath))
                {
                    //根据主报价单中的总报价单最大总报价不能超过9999亿，根据不同价格单位衡量系数为元价格（总报价最大为9999亿）万元（总报价最大为99999999,8亿）
                    if (this.gridTotal != null && totalRowIndex != -1 && this.gridTotal[totalRowIndex, 1] != null && this.gridTotal[totalRowIndex, 1].Value != null && this.gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                    {
                        msg = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return result;
                    }
                    // DeleteEmptyRow saves the detail XML and ExportBidPriceXml saves the totals
                    // XML. Both must finish before CreateDoc, which builds the document from those
                    // files.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        DeleteEmptyRow(this.gridMulPrice);
                        ExportBidPriceXml();
                    }));
                    //保存报价表
                    result = CreateDoc(out msg);
                    // A failed document returns false, with msg set by CreateDoc.
                    if (!result)
                        return result;
                }
                result = true;
                msg = "OK";
            }
            catch (Exception exp)
            {
                // On an exception, msg carries its full text and the result stays false.
                msg = exp.ToString();
            }
            return result;
        }

        /// <summary>
        /// 保存主从报价表中前请对"总报价行中的必填项"进行判断，通过则直接保存否则提示消息框
        /// </summary>
        public bool SaveDataBeforeCheckTotalIsMust(out string msg)
        {
            // Fails with a message naming the first totals row whose column 1 is marked IsMust
            // "true" (in any case) but is empty or blank. If that check passes and the table is in
            // hierarchical mode, the result is that of CheckMulNumColIsValidate.
            bool isSuccessBeforeSave = true;
            msg = string.Empty;
            try
            {
                //检查主报价单是否存在必填项
                if (gridTotal != null && gridTotal.RowsCount > 0)
                {
                    for (int i = 0; i < gridTotal.RowsCount; i++)
                    {
                        //检查必填项是否必填，不应该在分行报价单后是否填写了只有，在提交前检查，因为分行报价单有可能不相同的
                        if (gridTotal[i, 1] != null && gridTotal[i, 1].Tag != null && gridTotal[i, 1].Tag is SourceGridCloumn && !string.IsNullOrEmpty(((SourceGridCloumn)gridTotal[i, 1].Tag).IsMust) && ((SourceGridCloumn)gridTotal[i, 1].Tag).IsMust.ToString().ToLower().Equals(true.ToString().ToLower()))
                        {
                            if (gridTotal[i, 1].Value != null && !string.IsNullOrEmpty(gridTotal[i, 1].Value.ToString().Trim()))
                            {
                            }
                            else
                            {
                                isSuccessBeforeSave = false;
                                msg = string.Format("{0}为必填项，请填写后再试！", gridTotal[i, 0].Value);
                                break;
                            }
                        }
                    }
                }
                //多项报价与子报价之间提交是需要检查序号的合法性
                if (isSuccessBeforeSave && multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    if (!CheckMulNumColIsValidate(out msg))
                        return false;
                    return true;
                }
            }
            catch (Exception exp)
            {
                isSuccessBeforeSave = false;
                msg = exp.ToString();
                LogHelper.WriteLog("保存之前，对报价总表中的必填项进行校验异常："+exp.Message, exp);
            }
            return isSuccessBeforeSave;
        }
        
        /// <summary>
        /// 检查分项报价表中的序号是否合法，不合法就禁止保存
        /// </summary>
        /// <param name="msg"></param>
        public bool CheckMulNumColIsValidate(out string msg)
        {
            msg = "";
            // Checks the index column row by row in hierarchical mode; other tables always pass.
            // Row 1 must be "1", and no index may repeat. An index deeper than the previous one
            // must extend it and end in .1: after 1.2, 1.2.1 passes but 1.2.2 fails, and after 1,
            // 2.1 fails. An index at the same or a shallower depth must add exactly 1 at its last
            // level and share the earlier levels: after 1.2.1, 1.2.2, 1.3 and 2 pass, but 1.4
            // fails. A row with no data at all gets the empty-index message.
            if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
            {
                List<string> validIndexList = new List<string>();
                string lastIndex = "";
                for (int i = 1; i < this.gridMulPrice.RowsCount; i++)
                {
                    if (RowIsHaveData(gridMulPrice, i))
                    {
                        if (gridMulPrice[i, indexColIndex] != null && gridMulPrice[i, indexColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, indexColIndex].Value.ToString()))
                        {
                            string indexCellValue = gridMulPrice[i, indexColIndex].Value.ToString().Trim();
                            //如果是第一行需要判断第一行是否以1开始
                            if (i == 1 && !indexCellValue.Equals("1"))
                            {
                                msg = string.Format("第{0}行序号应该是1，请确认", i);
                                return false;
                            }
                            if (validIndexList.Contains(indexCellValue))
                            {
                                msg = string.Format("第{0}行的序号【{1}】重复存在，请确认", i, indexCellValue);
                                return false;
                            }
                            if (!string.IsNullOrEmpty(lastIndex))
                            {
                                string[] lastRows = lastIndex.Split('.');
                                string[] currentRow = indexCellValue.Split('.');
                                //如果是下一行是子行则需要判断他是不是对应上一行的子行，例：2.1与1.  1.1.1与1.
                                if (indexCellValue.Contains(".") && currentRow.Length > lastRows.Length)
                                {
                                    string parent = indexCellValue.Substring(0, indexCellValue.LastIndexOf('.'));
                                    if (!lastIndex.StartsWith(parent))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", i, indexCellValue);
                                        return false;
                                    }
                                }
                                //如果是自行则判断自行的每一级与上一级对应，如例过滤：1.1.4与1.1.2   1.2.3与1.1.1，
                                if (currentRow.Length <= lastRows.Length)
                                {
                                    int lastColValue = Convert.ToInt32(lastRows[currentRow.Length - 1]);
                                    int currentColValue = Convert.ToInt32(currentRow[currentRow.Length - 1]);
                                    //本次序号的最后一个分隔符的前一个数字必须比上次的大1（例：1.2与1.1）1.1.3与1.1.2；如果长度相同那么末尾的必须比上一行大（例：1和1的）
                                    if ((currentColValue - lastColValue) != 1 || string.Join(".", currentRow, 0, currentRow.Length - 1) != string.Join(".", lastRows, 0, currentRow.Length - 1))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", i, indexCellValue);
                                        return false;
                                    }
                                }//如果是子行的话加入括号以实现断层的话必为“1”
                                else
                                {
                                    if (!indexCellValue.EndsWith(".1"))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", i, indexCellValue);
                                        return false;
                                    }
                                }
                            }
                            // The last accepted index becomes the reference for the next row.
                            lastIndex = indexCellValue;
                            if (!validIndexList.Contains(indexCellValue))
                                validIndexList.Add(indexCellValue);
                        }
                        else
                        {
                            msg = string.Format("第{0}行的序号不能为空，请重新录入", i);
                            return false;
                        }
                    }
                    else if (i != this.gridMulPrice.RowsCount)
                    {
                        msg = string.Format("第{0}行的序号不能为空，请重新录入", i);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 某行是否存在数据
        /// </summary>
        /// <param name="mulPriceGrid">表格</param>
        /// <param name="rowIndex">行索引</param>
        /// <returns></returns>
        public bool RowIsHaveData(SourceGrid.Grid mulPriceGrid, int rowIndex)
        {
            // Returns true when any cell of the row has non-empty text. A missing row or an
            // exception gives false.
            bool isHaveData = false;
            try
            {
                if (mulPriceGrid.Rows[rowIndex] == null)
                    return false;
                //根据每行的数据是否为空来判断该行是否存在数据
                for (int i = 0; i < mulPriceGrid.ColumnsCount; i++)
                {
                    if (mulPriceGrid[rowIndex, i] != null && mulPriceGrid[rowIndex, i].Value != null && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, i].Value.ToString()))
                    {
                        isHaveData = true;
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                isHaveData = false;
            }
            return isHaveData;
        }

        /// <summary>
        /// 删除多余的行
        /// </summary>
        /// <param name="grid"></param>
        private void DeleteEmptyRow(SourceGrid.Grid grid)//主从报价表保存时会直接处理多余行的问题
        {
            // Removes blank detail rows and saves the detail XML through SaveGridXml in every
            // case. Rows are scanned from the bottom up, so removing one does not shift rows still
            // to be checked.
            bool isHaveSummaryRow = false;
            if (grid.Name.Equals(this.gridMulPrice.Name))
            {
                //存在最高层级行时不进行校验和删除操作
                if (mulTableInfo.SourceGridRows.Exists(c => c.Level.Equals(BidPriceHelper.highestRowLevel)))
                {
                    // Tables with a highest-level row are saved as they are, with no rows removed.
                    SaveGridXml();
                    return;
                }
            }
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                //跳过最高行层级的行
                if (grid.Rows[i].Tag != null)
                {
                    SourceGridRow sourceGridRow = grid.Rows[i].Tag as SourceGridRow;
                    if (sourceGridRow != null)
                    {
                        if (sourceGridRow.Level.Equals(BidPriceHelper.highestRowLevel))
                            continue;
                    }
                }
                // isEmptyRow becomes true when the row has data, and isHaveSummaryRow records that
                // some row below row 1 had data.
                bool isEmptyRow = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmptyRow = true;
                        isHaveSummaryRow = true;
                        break;
                    }
                }
                if (!isEmptyRow)
                {
                    if (i == 1 && !isHaveSummaryRow)//需要保留一行空行给用户使用，只有源表格不存在任何行信息的时候我们才进行操作
                    {
                        // Row 1 is kept when it and every row below it are empty. It is tagged
                        // buildByOneselfRow and made editable, so the table keeps one row that the
                        // user can fill in and delete.
                        SourceGridRow sgr = grid.Rows[i].Tag as SourceGridRow;
                        if (sgr != null)
                            sgr.BuildRowType = "buildByOneselfRow";//设置源表格的该行是用户自己添加的行
                        else
                        {
                            grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };//设置该行是用户自己添加的行
                        }
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                            grid[i, j].Editor.EditableMode =SourceGrid.EditableMode.DoubleClick |
                       SourceGrid.EditableMode.F2Key |
                       SourceGrid.EditableMode.AnyKey;
                        }
                        SaveGridXml();
                        return;
                    }
                    // The row is removed from both the grid and the table model in grid.Tag,
                    // keeping their indexes aligned.
                    grid.Rows.Remove(i);
                    SourceGridTable curSourceGridTable = (SourceGridTable)grid.Tag;
                    curSourceGridTable.SourceGridRows.RemoveAt(i);
                }
            }
            // mulTableInfo takes the trimmed model from grid.Tag, so SaveGridXml reads
            // hidden-column values from rows that match the grid.
            mulTableInfo = (SourceGridTable)grid.Tag;
            SaveGridXml();
        }

        /// <summary>
        /// 根据汇总总报价回填多项报价的总报价
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="value"></param>
        public void ChangePrice(string tableId,double value)
        {
            // Called on a master table with a sub-table's total in yuan. The summary row linked to
            // tableId gets the value, divided by 10000 for a 万元 table (125000 becomes 12.5), and
            // is then locked. Unknown ids and tables without a price column are ignored.
            if (priceColIndex != -1)//总报价列不为-1
            {
                if (dicTableIdAndRowIndex.ContainsKey(tableId))
                {
                    int ri = dicTableIdAndRowIndex[tableId];
                    gridMulPrice[ri, priceColIndex].Value = isWanYuan ? value / 10000 : value;
                    gridMulPrice[ri, priceColIndex].Editor.EditableMode = EditableMode.None;
                }
            }
        }
        #endregion

        #region IControlReminder
        /// <summary>
        /// 提示，主从
        /// </summary>
        /// <param name="childManagerPrices"></param>
        public void RemindPrice(List<CtrlManagerPrice> childManagerPrices)
        {
            // For each child linked to a master summary row, compares the child's rounded total in
            // yuan with that row's stored price in mulTableInfo, also scaled to yuan. Children
            // without a total row or with a hand-filled total are skipped. A stored "12.5" in a 万元
            // master matches a child total of 125000, while 125001 would trigger a message naming
            // both tables. The check reads the saved model, not the grid.
            foreach (CtrlManagerPrice item in childManagerPrices)
            {
                // The child is matched by its PackId against the row's SubjectTableID.
                SourceGridRow priceRow = mulTableInfo.SourceGridRows.Find(c => !string.IsNullOrEmpty(c.SubjectTableID) && c.SubjectTableID.Equals(item.PackId));
                if (priceRow != null)
                {
                    if (!item.IsHasTotalPrice)
                        continue;
                    if (item.IsManualFillTotalPrice)//如果是人工填写总报价则无法计算
                        continue;
                    double priceCover = item.GetTotalPriceWithSmallestUnit();
                    string priceStr = priceRow.SourceGridColumns[priceColIndex].ContentValue;
                    double currentPrice;
                    double.TryParse(priceStr, out currentPrice);
                    //根据子类价格转化为单位与平台相同
                    currentPrice = currentPrice * (isWanYuan ? 10000 : 1);
                    if (currentPrice != priceCover)
                    {
                        // Each mismatch shows its own modal message through ControlInvoke on this
                        // control.
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                string msg = "请注意：" + Environment.NewLine + "[" + bidPriceTableItemInfo.Name + "]中的\"" + priceRow.SourceGridColumns[nameColIndex].ContentValue
                               + "\"值与[" + item.bidPriceTableItemInfo.Name + "]中的报价值不一致";
                                FrmMessage.ShowModal(msg);
                            }));
                    }
                }
            }
        }

        #endregion
    }
}
