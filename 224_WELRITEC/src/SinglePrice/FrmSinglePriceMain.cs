/*
 * Shows one bid price sheet loaded from two XML files, lets the user edit its header, footer and
 * price items, and writes the result back to XML and, on request, to a PDF. A host calls Init to
 * set initModel and the file paths; the Load event then runs InitView, which deserializes
 * excelData and totalPriceItems, builds the header and footer editors and the PriceItem rows, and
 * snapshots the header and footer values into initModel. Header and footer edits go into initModel
 * by property name through reflection, and the PriceItem rows are built from the model objects in
 * totalPriceItems. IsChanged compares initModel and excelData and also checks each row's flag.
 * SaveHtmlFile copies initModel back into excelData and derives contentValue for every item before
 * it writes any file, while ModifyValue and ModifiyLowerPriceValue push given amounts into the
 * model, rebuild the rows and lock the filled ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.PriceModels.Model;
using WELRITEC.SinglePrice.Model;
using WELRITEC.SinglePrice.Control;
using System.Xml.Serialization;
using System.Reflection;
using Comm.Library.XML;
using System.Security.Cryptography;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.BaseModel.BidFile;
using System.Drawing.Drawing2D;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.FendaLio.Common;
using Aspose.Words;
using Size = System.Drawing.Size;

namespace WELRITEC.SinglePrice
{
    public partial class FrmSinglePriceMain : Form
    {
        /// <summary>
        /// Header, footer, title and memo data deserialized from headerFilePath in LoadXmlInfo; its
        /// Value fields keep the loaded values until ChangeContentValue copies initModel's values
        /// into them during a save.
        /// </summary>
        private FileHeaderAndFooter excelData = null;
        /// <summary>
        /// Price item model read from formItemFilePath; BidPrice.priceItem is the total price and
        /// BidPrice.OtherItems holds the other rows, and this object is what SaveHtmlFile
        /// serializes to two XML files.
        /// </summary>
        private bidPriceList totalPriceItems = null;
        /// <summary>
        /// 记录初始字段值，以便保存判断是否发生变化
        /// </summary>
        private InitModel initModel = null;
        /// <summary>
        /// Set by Init; SaveHtmlFile builds the .htm and .pdf file names from it under
        /// Consts.BidEditPath.
        /// </summary>
        private string packName = null;
        /// <summary>
        /// Built by Init from initModel.BidEditPath and HeaderAndFooterFileName; read by
        /// LoadXmlInfo and overwritten by SaveHtmlFile with excelData.
        /// </summary>
        private string headerFilePath = null;//保存报价数据地址
        /// <summary>
        /// Built by Init from initModel.BidEditPath and FormItemFileName; read by LoadXmlInfo and
        /// overwritten by SaveHtmlFile with totalPriceItems.
        /// </summary>
        private string formItemFilePath = null;//保存报价数据地址
        /// <summary>
        /// 报价委托程序集，当报价表全部展示记录完成时触发，让调用程序知道可以进行数据写入
        /// </summary>
        /// <returns></returns>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        public string SavePath { get; set; }

        public List<string> CurrencyList { get; set; }

        public List<string> UnitList { get; set; }

        /// <summary>
        /// 报价项或表头表尾的值是否发生变化
        /// </summary>
        public bool IsChanged
        {
            // Any PriceItem whose isTextChanged is set makes the result true at once; otherwise
            // the six header and footer values in initModel, which the editors update as the user
            // types, are compared with those still held in excelData.
            get
            {
                foreach (object control in pnl_FormItem.Controls)
                {
                    PriceItem priceItem = control as PriceItem;
                    if (priceItem != null && priceItem.isTextChanged)
                        return true;
                }
                // Before Init or before a load has filled excelData there is nothing to compare,
                // so only the row flags above count.
                if (initModel == null || excelData == null)
                    return false;
                // InitValue makes both sides equal right after loading and ChangeContentValue
                // makes them equal again on save, so a difference here means a header or footer
                // edit since one of those points.
                return initModel.LeftHeaderValue != excelData.leftHeader.Value
                    || initModel.CenterHeaderValue != excelData.centerHeader.Value
                    || initModel.RightHeaderValue != excelData.rightHeader.Value
                    || initModel.LeftFooterValue != excelData.leftFooter.Value
                    || initModel.CenterFooterValue != excelData.centerFooter.Value
                    || initModel.RightFooterValue != excelData.rightFooter.Value;
            }
        }

        /// <summary>
        /// 是否已填写报价数据
        /// </summary>
        public bool IsFillData
        {
            // True as soon as one PriceItem reports filled data. With no filled row the result is
            // true only when no total price control was built, as when the XML has no total price
            // item or its name is blank.
            get
            {
                foreach (object control in pnl_FormItem.Controls)
                {
                    PriceItem priceItem = control as PriceItem;
                    if (priceItem != null && priceItem.IsFillData)
                        return true;
                }
                return totalPriceForm == null;
            }
        }

        public FrmSinglePriceMain(System.Drawing.Size controlSize)
        {
            // The caller's size is applied after InitializeComponent, replacing the designer size,
            // so the docked panels lay out to fit it.
            InitializeComponent();
            this.Size = controlSize;
        }

        public FrmSinglePriceMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化单价表布局
        /// </summary>
        private void InitView()
        {
            // The steps run in a fixed order: the XML must be read before any control is built,
            // the editors must exist before InitBackColor recolors them, and InitValue runs last
            // because CreateControl may rewrite a DATETIME or BID_COMPANY value that the snapshot
            // has to include. A failed load or any exception is logged and shown in a modal
            // message, and the form keeps whatever controls were built up to then.
            try
            {
                string msg = string.Empty;
                if (!LoadXmlInfo(out msg))
                {
                    LogHelper.WriteLog("加载招标报价文件信息失败：" + msg);
                    FrmMessage.ShowModal("加载招标报价文件信息失败！");
                    return;
                }
                // Empties the five containers that LoadControl and LoadFormItem fill, so controls
                // already in them are dropped before the new ones are added.
                InitControls();
                LoadControl();
                LoadFormItem();
                InitBackColor(this);//统一某些容器的背景色
                InitValue();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：" + ex);
                FrmMessage.ShowModal("加载招标报价文件信息失败！");
            }
        }

        /// <summary>
        /// 初始化容器
        /// </summary>
        private void InitControls()
        {
            pnl_FormItem.Controls.Clear();
            pnl_HeaderLeft.Controls.Clear();
            pnl_FootLeft.Controls.Clear();
            pnl_FootMid.Controls.Clear();
            pnl_FootRight.Controls.Clear();
        }

        #region 加载XML报价数据
        private bool LoadXmlInfo(out string msg)
        {
            // Reads both files using the root element names fileItem and bidPriceList. The result
            // is false only when BidPrice is missing, and msg then carries the reason for the log.
            msg = string.Empty;
            excelData = XmlSerializerHelper.DeserializerFromFile<FileHeaderAndFooter>(headerFilePath, "fileItem");
            totalPriceItems = XmlSerializerHelper.DeserializerFromFile<bidPriceList>(formItemFilePath, "bidPriceList");
            if (totalPriceItems.BidPrice != null)
            {
                if (totalPriceItems.BidPrice.OtherItems != null)
                {
                    // Rows whose name is null, empty or whitespace are removed here, so the later
                    // loops over OtherItems see only named rows.
                    totalPriceItems.BidPrice.OtherItems.RemoveAll(c => string.IsNullOrWhiteSpace(c.name));
                }
                if (totalPriceItems.BidPrice.priceItem != null)
                {
                    // A total price item whose trimmed name is empty is replaced by null, and
                    // every later step then treats the sheet as having no total price: no total
                    // control, no total row in the PDF, and IsCheckTotalPrice returns false.
                    totalPriceItems.BidPrice.priceItem = string.IsNullOrEmpty(totalPriceItems.BidPrice.priceItem.name.Trim()) ? null : totalPriceItems.BidPrice.priceItem;
                }
                return true;
            }
            else
            {
                msg = "报价项节点bidPrice缺少有效值";
                return false;
            };
        }
        #endregion
        #region 绘制数据Sheet标题和表头表尾
        //绘制数据和标题
        private void LoadControl()
        {
            // Only the left header and the three footers get editors; the center and right header
            // values are still snapshotted and saved but have no control. Each ctrlName must match
            // an InitModel property name, because HeaderRtbTextChanged and HeaderDatetimeChanged
            // look the property up by the control's Name.
            if (excelData != null)
            {
                this.lbl_Title.Text = excelData.name;

                CreateControl(excelData.leftHeader, "LeftHeaderValue", ContentAlignment.BottomLeft, pnl_HeaderLeft);
                CreateControl(excelData.leftFooter, "LeftFooterValue", ContentAlignment.TopLeft, pnl_FootLeft);
                CreateControl(excelData.centerFooter, "CenterFooterValue", ContentAlignment.TopCenter, pnl_FootMid);
                CreateControl(excelData.rightFooter, "RightFooterValue", ContentAlignment.TopRight, pnl_FootRight);
                //备注值在底部
                rtb_Remark.Text = "    备注：" + excelData.memo;
                rtb_Remark.IsCanEdit = false;
                rtb_Remark.Visible = rtb_Remark.TextLength > 3;
                // SelectionColor acts on the current selection, so the Select call has to come
                // first; everything from index 3 to the end of the memo text turns red.
                rtb_Remark.Select(3, rtb_Remark.TextLength - 3);
                rtb_Remark.SelectionColor = Color.Red;
            }
        }
        #endregion
        #region 绘制报价项目
        /// <summary>
        /// 从导入数据刷新前台显示的每个工作表报价数据，放在每个BidTableFormControl控件中
        /// </summary>
        private void LoadFormItem()
        {
            // Resets the total control and the list of row controls before the rows are rebuilt.
            // This method only adds controls, so its callers clear pnl_FormItem first, through
            // InitControls or ReLoadFormItem.
            totalPriceForm = null;
            totalPriceForm = null;
            priceFormList = new List<PriceItem>();
            if (totalPriceItems.BidPrice != null)
            {
                CreateBidPriceAndOtherItems();
            }
        }
        #region 已改造  单信封代码
        /// <summary>
        /// xml 配置文件中包含了 bidPrice 的新报价项的加载方式
        /// </summary> 
        private void CreateBidPriceAndOtherItems()
        {
            LogHelper.WriteLog("默认的加载方式");
            // TabIndex counts down from 1000 in the order the rows are added. With three other
            // items the last row gets 1000, the first gets 998 and the total gets 997, so tabbing
            // goes total, first, second, third, matching the top-to-bottom display.
            int index = 1000;
            if (totalPriceItems.BidPrice.OtherItems != null)
            {
                // WinForms docks the most recently added Top-docked control first, so adding the
                // rows in reverse puts the first row highest; the total control, added after all
                // of them, ends up above every row.
                totalPriceItems.BidPrice.OtherItems.Reverse();
                foreach (var otherItem in totalPriceItems.BidPrice.OtherItems)
                {
                    if (otherItem != null && !string.IsNullOrEmpty(otherItem.name))
                    {
                        WELRITEC.SinglePrice.Control.PriceItem priceItemControl = new WELRITEC.SinglePrice.Control.PriceItem(otherItem, false)
                        {
                            Dock = DockStyle.Top,
                            TabIndex = index--
                        };
                        pnl_FormItem.Controls.Add(priceItemControl);
                        // Only the other-item rows go into priceFormList; the total control is
                        // kept in totalPriceForm instead.
                        priceFormList.Add(priceItemControl);
                    }
                }
                // Restores the original list order, which ChangeContentValue,
                // GetBidPriceToCellInfo and the saved XML use.
                totalPriceItems.BidPrice.OtherItems.Reverse();
            }
            if (totalPriceItems.BidPrice.priceItem != null)
            {
                // The second constructor argument is true only for the total price control, which
                // alone gets IsShowBillTips from Consts.IsHasBill.
                PriceItem totalPriceControl = new WELRITEC.SinglePrice.Control.PriceItem(totalPriceItems.BidPrice.priceItem, true)
                {
                    Dock = DockStyle.Top,
                    IsShowBillTips = Consts.IsHasBill,
                };
                totalPriceControl.TabIndex = index--;
                pnl_FormItem.Controls.Add(totalPriceControl);
                totalPriceForm = totalPriceControl;
            }
            else
            {
                LogHelper.WriteLog("没有总报价项");
            }
        }
        #endregion
        /// <summary>
        /// 统一控件背景色
        /// </summary>
        /// <param name="controls"></param>
        private void InitBackColor(System.Windows.Forms.Control controls)
        {
            // Walks the control tree depth first and sets every descendant's BackColor to
            // SourceGridBackColor, replacing the Control color set in the designer; the control
            // passed in keeps its own color.
            foreach (System.Windows.Forms.Control item in controls.Controls)
            {
                item.BackColor = WELRITEC.BidPriceLibrary.SourceGridConsts.SourceGridBackColor;
                if (item.Controls.Count > 0)
                    InitBackColor(item);
            }
        }

        /// <summary>
        /// 初始化默认值
        /// </summary>
        private void InitValue()
        {
            // Needs Init to have set initModel and LoadXmlInfo to have filled all six excelData
            // parts. The snapshot is taken after CreateControl has replaced DATETIME values with
            // today's date and BID_COMPANY with initModel.CompanyName, so those automatic values
            // do not count as edits in IsChanged.
            initModel.LeftHeaderValue = excelData.leftHeader.Value;
            initModel.CenterHeaderValue = excelData.centerHeader.Value;
            initModel.RightHeaderValue = excelData.rightHeader.Value;
            initModel.LeftFooterValue = excelData.leftFooter.Value;
            initModel.CenterFooterValue = excelData.centerFooter.Value;
            initModel.RightFooterValue = excelData.rightFooter.Value;
        }

        private void CreateControl(DetailInfo detailInfo, string ctrlName, ContentAlignment textAlignment, Panel parentControl)
        {
            // Adds one header or footer editor to parentControl: a label and a DateTimePicker for
            // a DATETIME code, otherwise a Control_EditRichTextBox that shows the fixed name and
            // the value. A null detailInfo adds nothing and leaves the panel empty.
            if (detailInfo == null)
                return;
            if (detailInfo.Code != null)
            {
                // ToUpper makes the code check case-insensitive, so datetime and DateTime both
                // take this branch.
                if (detailInfo.Code.ToUpper().Equals("DATETIME"))
                {
                    SizeF tip;
                    using (System.Drawing.Graphics tipGraphics = CreateGraphics())
                    using (System.Drawing.Font tipFont = new System.Drawing.Font("Microsoft YaHei", 16, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        // The caption is measured with the same 16-pixel font the label uses, so
                        // the label width computed from it fits the text.
                        tip = tipGraphics.MeasureString("日期：", tipFont);
                    }
                    Panel parentPanel = new Panel
                    {
                        Size = parentControl.Size,
                        Location = new Point(0, 0)
                    };

                    int rtcHeight = 28;
                    Point lblPoint = new Point();
                    Point dtpPoint = new Point();
                    if (textAlignment.Equals(ContentAlignment.TopLeft) || textAlignment.Equals(ContentAlignment.TopCenter) || textAlignment.Equals(ContentAlignment.TopRight))
                    {
                        // In the top-aligned footer panels the label and the 170-pixel picker are
                        // aligned to the right edge. With a 306-pixel panel and a caption that
                        // measures 48 pixels, the label starts at 306 - 48 - 170 - 8 = 80 and is
                        // 56 wide, so the picker starts at 136 and ends at 306.
                        lblPoint.X = (int)(parentControl.Width - tip.Width - 170 - 8);
                        lblPoint.Y = 0;
                        dtpPoint.Y = 0;
                    }
                    else
                    {
                        // Other alignments put both controls at the bottom left. In the
                        // 44-pixel-high header panel the label's Y is 44 - 28 + 6 = 22 and the
                        // picker's Y is 16.
                        lblPoint.X = 0;
                        lblPoint.Y = parentControl.Height - rtcHeight + 6;
                        dtpPoint.Y = lblPoint.Y - 6;
                    }
                    Label myDateLabel = new Label
                    {
                        Size = new Size((int)tip.Width + 8, rtcHeight),//保留宽度一个空格
                        Font = new Font("Microsoft YaHei", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                        Text = "日期：",
                        Location = lblPoint//两行时需要考虑底部的时间日期选择，所以不能是居中的做法
                    };
                    parentPanel.Controls.Add(myDateLabel);

                    DateTimePicker myDatePicker = new DateTimePicker
                    {
                        Size = new Size(170, 28),
                        Name = ctrlName,
                        Font = new Font("Microsoft YaHei", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    };
                    // The picker starts where the label ends, so its X depends on the label's
                    // final width and position.
                    dtpPoint.X = myDateLabel.Width + myDateLabel.Location.X;
                    myDatePicker.Location = dtpPoint;
                    // Date changes go to initModel through HeaderDatetimeChanged, keyed by the
                    // picker's Name.
                    myDatePicker.ValueChanged += new EventHandler(HeaderDatetimeChanged);
                    parentPanel.Controls.Add(myDatePicker);

                    parentControl.Controls.Add(parentPanel);
                    // Whatever the XML held, the stored value becomes today's date, in ValueFormat
                    // when one is given and yyyy-MM-dd otherwise; InitValue snapshots it later.
                    detailInfo.Value = DateTime.Now.Date.ToString(string.IsNullOrEmpty(detailInfo.ValueFormat) ? "yyyy-MM-dd" : detailInfo.ValueFormat);
                }
                else
                {
                    //判断是否可编辑
                    bool isCanEditTemp;
                    // A missing or unparsable isCanEdit leaves the flag false, so the editor is
                    // read-only unless bool.TryParse reads the XML value as true.
                    bool.TryParse(detailInfo.isCanEdit, out isCanEditTemp);

                    Control_EditRichTextBox myControl_EditRichTextBox = new Control_EditRichTextBox
                    {
                        Alignment = textAlignment,
                        IsRtcCanEdit = isCanEditTemp,
                        Location = new System.Drawing.Point(0, 0),
                        Name = ctrlName,
                        FixedValue = detailInfo.name,
                        ValueText = detailInfo.Value,
                        Size = new Size(250, 44),
                        TabIndex = 0,
                        Dock = DockStyle.Fill
                    };
                    // The offset is half of the leftover space: a 306 by 46 panel minus the 250 by
                    // 44 editor leaves 56 by 2, so the location is (28, 1).
                    Size parentPenelSize = parentControl.Size - myControl_EditRichTextBox.Size;
                    myControl_EditRichTextBox.Location = new Point(parentPenelSize.Width / 2, parentPenelSize.Height / 2);//表示居中显示

                    // HeaderRtbTextChanged writes each text change into the initModel property
                    // whose name equals ctrlName.
                    myControl_EditRichTextBox.textChanged += new EventHandler(HeaderRtbTextChanged);

                    parentControl.Controls.Add(myControl_EditRichTextBox);


                    // 固定显示信息，用于主界面上头尾显示
                    switch (detailInfo.Code.ToUpper())
                    {
                        // 项目名称 在初始化中 就已经获取 ，不提供手动编辑。
                        case "PROJECT_NAME":
                            // PROJECT_NAME forces the editor to read-only, whatever isCanEdit
                            // said.
                            myControl_EditRichTextBox.IsRtcCanEdit = false;
                            break;
                        //投标单位 在初始化中，默认为当前登录用户
                        case "BID_COMPANY":
                            // BID_COMPANY replaces both the displayed text and the stored value
                            // with initModel.CompanyName before InitValue takes its snapshot.
                            myControl_EditRichTextBox.ValueText = initModel.CompanyName;
                            detailInfo.Value = initModel.CompanyName;
                            break;
                    }
                }
            }
            else
            {
                //判断是否可编辑
                bool isCanEditTemp;
                // Without a Code the editor is built as in the non-DATETIME branch, but without
                // the PROJECT_NAME and BID_COMPANY handling.
                bool.TryParse(detailInfo.isCanEdit, out isCanEditTemp);

                Control_EditRichTextBox myControl_EditRichTextBox = new Control_EditRichTextBox
                {
                    Alignment = textAlignment,
                    IsRtcCanEdit = isCanEditTemp,
                    Location = new System.Drawing.Point(0, 0),
                    Name = ctrlName,
                    FixedValue = detailInfo.name,
                    ValueText = detailInfo.Value,
                    Size = new Size(250, 44),
                    TabIndex = 0,
                    Dock = DockStyle.Fill
                };
                Size parentPenelSize = parentControl.Size - myControl_EditRichTextBox.Size;
                myControl_EditRichTextBox.Location = new Point(parentPenelSize.Width / 2, parentPenelSize.Height / 2);//表示居中显示

                myControl_EditRichTextBox.textChanged += new EventHandler(HeaderRtbTextChanged);

                parentControl.Controls.Add(myControl_EditRichTextBox);
            }
        }
        #endregion
        /// <summary>
        /// 重新绘制报价项
        /// </summary>
        private void ReLoadFormItem()
        {
            // The loop runs over a copied list because disposing a child control removes it from
            // its parent's Controls collection, which would change the collection during the loop.
            // Clear then removes anything left before LoadFormItem adds controls built from the
            // current model values.
            foreach (System.Windows.Forms.Control oldControl in this.pnl_FormItem.Controls.Cast<System.Windows.Forms.Control>().ToList())
                oldControl.Dispose();
            this.pnl_FormItem.Controls.Clear();
            LoadFormItem();//绘制报价表信息
            // Only the rebuilt item panel needs recoloring, because the header and footer controls
            // were not replaced.
            InitBackColor(this.pnl_FormItem);//统一某些容器的背景色
            this.pnl_FormItem.Refresh();
        }

        #region 更新文档
        /// <summary>
        /// 获取最终的报价表值
        /// </summary>
        private void ChangeContentValue()
        {
            try
            {
                // Fills contentValue for the total and for every other item from their Value, then
                // copies initModel's six header and footer values into excelData. Any exception is
                // logged and rethrown, so SaveHtmlFile stops before it writes any file.
                if (totalPriceItems.BidPrice.priceItem != null)//判断是否含有总报价
                {
                    ChangeSingleContentValue(totalPriceItems.BidPrice.priceItem);
                }
                if (totalPriceItems.BidPrice.OtherItems != null)
                {
                    totalPriceItems.BidPrice.OtherItems.ForEach(ChangeSingleContentValue);
                }
                if (initModel != null)
                {
                    excelData.leftHeader.Value = initModel.LeftHeaderValue;
                    excelData.centerHeader.Value = initModel.CenterHeaderValue;
                    excelData.rightHeader.Value = initModel.RightHeaderValue;
                    excelData.leftFooter.Value = initModel.LeftFooterValue;
                    excelData.centerFooter.Value = initModel.CenterFooterValue;
                    excelData.rightFooter.Value = initModel.RightFooterValue;
                }
                LogHelper.WriteLog("修改报价内容完成");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：修改报价内容异常，", ex);
                throw;
            }
        }


        private void ChangeSingleContentValue(ItemBase itemInfo)
        {
            // An item counts as a price item when IsPriceItem is "01" or when its runtime type is
            // named priceItem; either test is enough.
            if (itemInfo == null) return;
            if ((!string.IsNullOrEmpty(itemInfo.IsPriceItem) && itemInfo.IsPriceItem == "01") || itemInfo.GetType().Name.Equals("priceItem"))//判断是否为报价项
            {
                //如果是文本类型直接拷贝
                if (!string.IsNullOrEmpty(itemInfo.PriceType) && itemInfo.PriceType.Equals("00"))
                {
                    // PriceType "00" copies the text unchanged, without parsing it.
                    itemInfo.contentValue = itemInfo.Value;
                }
                else
                {
                    // Other price types divide the parsed number by UnitConversionRate, or, when
                    // that rate is 0, by 10000 for a unit containing 万 and by 1 otherwise. For
                    // example Value "50000" with rate 0 and a 万 unit gives "5", and an unparsable
                    // Value gives "0".
                    double parsedValue = 0;
                    double.TryParse(itemInfo.Value, out parsedValue);
                    itemInfo.contentValue = (parsedValue / (itemInfo.UnitConversionRate == 0 ? (itemInfo.Unit != null && itemInfo.Unit.Contains("万") ? 10000 : 1) : itemInfo.UnitConversionRate)).ToString();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(itemInfo.ValueType))
                {
                    // Non-price items are handled by ValueType, compared in lower case.
                    switch (itemInfo.ValueType.ToLower())
                    {
                        case "number":
                        case "string":
                            itemInfo.contentValue = itemInfo.Value;
                            break;
                        case "datetime":
                            // Both Value and contentValue are rewritten in ValueFormat, or in the
                            // yyyy年MM月dd日 pattern when none is given. An unparsable Value leaves
                            // DateTime.MinValue, so the result shows year 0001. A ValueFormat that
                            // ToString rejects with an exception lands in the catch, which uses
                            // the fixed pattern and logs the format.
                            try
                            {
                                if (!string.IsNullOrEmpty(itemInfo.ValueFormat))
                                {
                                    DateTime tempValue;
                                    DateTime.TryParse(itemInfo.Value, out tempValue);//获取了值，或者采取默认值
                                    itemInfo.Value = tempValue.ToString(itemInfo.ValueFormat);
                                    itemInfo.contentValue = itemInfo.Value;
                                }
                                else
                                {
                                    DateTime tempValue;
                                    DateTime.TryParse(itemInfo.Value, out tempValue);//获取了值，或者采取默认值
                                    itemInfo.Value = tempValue.ToString("yyyy年MM月dd日");
                                    itemInfo.contentValue = itemInfo.Value;
                                }
                            }
                            catch (Exception ex)
                            {
                                DateTime tempValue;
                                DateTime.TryParse(itemInfo.Value, out tempValue);//获取了值，或者采取默认值
                                itemInfo.Value = tempValue.ToString("yyyy年MM月dd日");
                                itemInfo.contentValue = itemInfo.Value;
                                LogHelper.WriteLog("日期在转换字符时错误,默认使用yyyy年MM月dd日格式日期；ValueFormat=" + itemInfo.ValueFormat, ex);
                            }
                            break;
                        default:
                            itemInfo.contentValue = itemInfo.Value;
                            break;
                    }
                }
                else
                {
                    // Items without a ValueType, like those with an unknown type, keep Value as
                    // their contentValue.
                    itemInfo.contentValue = itemInfo.Value;
                }
            }
        }
        #endregion

        #region 生成PDF
        private void CreatePdf(string pdfPath)
        {
            // Builds a document through AsposeHelper with WaringFunc as its callback and appends a
            // table of name and value rows from GetBidPriceToCellInfo, titled Consts.wheelNumber
            // followed by the sheet name. TenderName gets the left header value and OrgName the
            // left footer contentValue, and the document is saved to pdfPath. It relies on
            // ChangeContentValue having filled contentValue first.
            string errMsg = string.Empty;
            var doc = AsposeHelper.CreateDocument(out errMsg, WaringFunc, false, 1, true);
            var builder = new DocumentBuilder(doc);

            List<string[]> cellInfo = new List<string[]>();
            GetBidPriceToCellInfo(cellInfo);

            //插入到文档
            AsposeHelper.InsertTableToDoc(doc, builder, Consts.wheelNumber + excelData.name, cellInfo, new
                Dictionary<string, string>
                {
                    {"TenderName", excelData.leftHeader.Value},
                    {"OrgName", excelData.leftFooter.contentValue},
                });

            doc.Save(pdfPath);
        }
        //获取报价表数据
        private void GetBidPriceToCellInfo(List<string[]> cellInfo)
        {
            // Produces one row of name and display text for the total, when there is one, followed
            // by one row for each other item in list order.
            if (this.totalPriceItems.BidPrice.priceItem != null)
            {
                string showValue = string.Empty;
                // A CNY total with IsHasCapital shows two lines joined by \r: contentValue with
                // its unit, then the amount written out by ItemBase.GetCapitalStr from the raw
                // Value. contentValue is overwritten with this combined text, and because
                // SaveHtmlFile writes the XML after CreatePdf, the saved XML then holds it as
                // well.
                if (this.totalPriceItems.BidPrice.priceItem.IsHasCapital && !string.IsNullOrEmpty(this.totalPriceItems.BidPrice.priceItem.CurrencyCode) && this.totalPriceItems.BidPrice.priceItem.CurrencyCode.Equals("CNY"))
                {
                    string lowercase = "小写：" + this.totalPriceItems.BidPrice.priceItem.contentValue + this.totalPriceItems.BidPrice.priceItem.Unit;
                    string capitalStr = "大写：" + ItemBase.GetCapitalStr(this.totalPriceItems.BidPrice.priceItem.Value, false);
                    showValue += lowercase + "\r" + capitalStr;

                    this.totalPriceItems.BidPrice.priceItem.contentValue = showValue;
                }
                else
                {
                    // Otherwise the total shows contentValue followed by its trimmed unit.
                    showValue = this.totalPriceItems.BidPrice.priceItem.contentValue + this.totalPriceItems.BidPrice.priceItem.Unit.Trim();
                }
                cellInfo.Add(new string[] { this.totalPriceItems.BidPrice.priceItem.name, showValue });
            }

            if (this.totalPriceItems.BidPrice.OtherItems != null)
            {
                foreach (var priceItem in this.totalPriceItems.BidPrice.OtherItems)
                {
                    string showValue = string.Empty;
                    // Price rows show contentValue followed by the unit; CNY rows with
                    // IsHasCapital that are not PriceType "00" add a second line with CapitalPrice
                    // and also overwrite contentValue. Non-price rows show contentValue alone,
                    // without a unit.
                    if (!string.IsNullOrEmpty(priceItem.IsPriceItem) && priceItem.IsPriceItem == "01")
                    {
                        if (!string.IsNullOrEmpty(priceItem.PriceType) && priceItem.PriceType.Equals("00"))
                        {
                            showValue = priceItem.contentValue + priceItem.Unit;
                        }
                        else
                        {
                            showValue = priceItem.contentValue + priceItem.Unit;
                            if (priceItem.IsHasCapital && !string.IsNullOrEmpty(priceItem.CurrencyCode) && priceItem.CurrencyCode.Equals("CNY"))
                            {
                                string lowercase = "小写：" + priceItem.contentValue + priceItem.Unit;
                                showValue = lowercase + "\r大写：" + priceItem.CapitalPrice;
                                priceItem.contentValue = showValue;
                            }
                        }
                    }
                    else
                    {
                        showValue = priceItem.contentValue;
                    }
                    cellInfo.Add(new string[] { priceItem.name, showValue });
                }
            }
        }


        /// <summary>
        /// 防止转换PDF不成功是完全没有提示，以报错的方式提示该文档可能有问题，需要修改后才能合成PDF
        /// </summary>
        /// <param name="msg"></param>
        private void WaringFunc(string msg, int count)
        {
            // Passed to AsposeHelper.CreateDocument as a callback; it hands a delegate that
            // throws, carrying the message, to BaseCommonHelper.ControlInvoke with this form.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                throw new Exception("您的文档在合成过程中出现红叉，附件中使用了大量的扫描图片或者附件过大,请将附件中扫描图片压缩后再试。");
            }), false);
        }
        #endregion

        #region 数据保存
        private void SaveToXml(string filePath, object sourceObj)
        {
            // An empty path or a null object writes nothing. The serializer is built for the
            // runtime type, and the namespace set holding one empty prefix and namespace keeps the
            // default xsi and xsd declarations off the root element. StreamWriter replaces any
            // existing content of the file.
            if (!string.IsNullOrEmpty(filePath) && sourceObj != null)
            {
                Type tType = sourceObj.GetType();
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    XmlSerializer defSerializer = new XmlSerializer(tType);
                    XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
                    xn.Add("", "");
                    defSerializer.Serialize(writer, sourceObj, xn);
                }
            }
        }
        #endregion
        #region 事件
        /// <summary>
        /// 报价项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SumTotal(object sender, EventArgs e)
        {
        }

        private void PageDescTextChanged(object sender, EventArgs e)
        {
            // Maps an editor's Name to one of the six excelData parts and stores its ValueText
            // there directly. Other names are ignored, as are senders that are not a
            // Control_EditRichTextBox.
            var rtb = sender as WELRITEC.SinglePrice.Control.Control_EditRichTextBox;
            if (rtb != null)
            {
                if (excelData == null)
                    return;
                var value = rtb.ValueText;
                switch (rtb.Name)
                {
                    case "rtb_HeaderLeft":
                        excelData.leftHeader.Value = value;
                        break;
                    case "rtb_HeaderMid":
                        excelData.centerHeader.Value = value;
                        break;
                    case "rtb_HeaderRight":
                        excelData.rightHeader.Value = value;
                        break;
                    case "rtb_FootLeft":
                        excelData.leftFooter.Value = value;
                        break;
                    case "rtb_FootMid":
                        excelData.centerFooter.Value = value;
                        break;
                    case "rtb_FootRight":
                        excelData.rightFooter.Value = value;
                        break;
                }
            }
        }

        private void HeaderDatetimeChanged(object sender, EventArgs e)
        {
            // The picker's Name selects the InitModel property, so it must be one of the names
            // LoadControl passes. The date is stored as yyyy-MM-dd even when the XML gave a
            // different ValueFormat.
            DateTimePicker sitm = sender as DateTimePicker;
            PropertyInfo strValue = initModel.GetType().GetProperty(sitm.Name);
            strValue.SetValue(initModel, sitm.Value.ToString("yyyy-MM-dd"), null);
        }
        private void HeaderRtbTextChanged(object sender, EventArgs e)
        {
            // The same lookup for text editors: ValueText goes into the InitModel property named
            // like the control.
            Control_EditRichTextBox sitm = sender as Control_EditRichTextBox;
            PropertyInfo strValue = initModel.GetType().GetProperty(sitm.Name);
            strValue.SetValue(initModel, sitm.ValueText, null);
        }
        #endregion
        private void FrmPriceMain_Load(object sender, EventArgs e)
        {
            // This handler is attached in InitializeComponent. priceFormLoadedEvent is still
            // raised when loading failed, because InitView catches its own failures.
            InitView();
            //通知主界面程序报价已经加载完毕
            if (this.priceFormLoadedEvent != null)
            {
                // Raised after InitView, so the handler runs once this form has loaded the XML
                // and built its controls.
                this.priceFormLoadedEvent();
            }
        }


        public void Init(InitModel initModel, string limitMoney)
        {
            // Must run before the form loads, since the Load handler reads the paths and initModel
            // set here. A limitMoney that decimal.TryParse rejects leaves limitDecimal at 0. The
            // paths join BidEditPath and the file name with a backslash, so Edit and items.xml
            // give Edit\items.xml.
            this.initModel = initModel;
            limitDecimal = 0;
            decimal.TryParse(limitMoney, out limitDecimal);
            formItemFilePath = initModel.BidEditPath + @"\" + initModel.FormItemFileName;
            headerFilePath = initModel.BidEditPath + @"\" + initModel.HeaderAndFooterFileName;
            packName = initModel.PackName;
        }



        public void ModifiyLowerPriceValue(string price)
        {
            // Does nothing before a successful load or when there is no total price. Otherwise it
            // stores price as the total's Value, rebuilds the rows from the model, and then marks
            // every PriceItem, not only the total, as changed and not editable. contentValue is
            // left alone here and is derived by ChangeContentValue at the next save.
            if (this.totalPriceItems != null && this.totalPriceItems.BidPrice != null && this.totalPriceItems.BidPrice.priceItem != null)
            {
                this.totalPriceItems.BidPrice.priceItem.Value = price;
                ReLoadFormItem();
                for (int i = this.pnl_FormItem.Controls.Count - 1; i > -1; i--)
                {
                    var control = this.pnl_FormItem.Controls[i];
                    PriceItem priceItem = control as PriceItem;
                    if (priceItem != null)
                    {
                        priceItem.isTextChanged = true;
                        priceItem.IsForbiddenEdit = true;
                    }
                }
            }
        }

        public bool SaveHtmlFile(bool isGeneratePDF)
        {
            string tempPath = Consts.BidEditPath;
            string packXmlPath = "BidPrice.xml";
            var pdfControl = Consts.PdfEditorSign;
            try
            {
                // Writes under Consts.BidEditPath, which is read separately from the
                // initModel.BidEditPath used by Init. After ChangeContentValue and the optional
                // PDF come three XML writes: the item model to BidPrice.xml and to
                // formItemFilePath, and the header data to headerFilePath. Any exception is logged
                // and gives false; files written before the failure stay written, and the row
                // flags stay set.
                string packHTMLPath = tempPath + "\\" + packName + ".htm";
                string packPDFPath = tempPath + "\\" + packName + ".pdf";
                string packXMLPath = tempPath + "\\" + packXmlPath;

                // Must run before CreatePdf and SaveToXml, which both read contentValue and the
                // header values copied back here. Its exceptions are logged and rethrown, so the
                // save stops and returns false.
                ChangeContentValue();

                //生成PDF
                if (isGeneratePDF)
                {
                    CreatePdf(packPDFPath);
                }
                //xml文件更新
                SaveToXml(packXMLPath, totalPriceItems);
                SaveToXml(formItemFilePath, totalPriceItems);
                SaveToXml(headerFilePath, excelData);

                // Clearing the row flags once every write has succeeded, together with the header
                // copy in ChangeContentValue, makes IsChanged false until the next edit.
                foreach (var control in this.pnl_FormItem.Controls)
                {
                    var priceItem = control as WELRITEC.SinglePrice.Control.PriceItem;
                    if (priceItem == null)
                        continue;
                    priceItem.isTextChanged = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：" + ex);
                return false;
            }
        }

        public void ModifyValue(Dictionary<string, string> valueDic)
        {
            // A null dictionary does nothing. The first pass writes each recognized amount into
            // the model, ReLoadFormItem then rebuilds the rows so they show the new values, and
            // the second pass locks the matching rows. Keys other than TOTAL and the six listed
            // codes are ignored.
            if (valueDic != null)
            {
                //首先获取总报价和所有分值，然后将各控件置为不可编辑
                foreach (var dic in valueDic)
                {
                    string key = dic.Key;
                    switch (key)
                    {
                        case "TOTAL":
                            if (this.totalPriceItems.BidPrice.priceItem == null) break;
                            // For a unit containing 万, contentValue is the amount in ten thousands
                            // with two decimals: "123456" becomes 12.3456 and then "12.35", with
                            // separators following the current culture, while an unparsable value
                            // becomes "0.00". Other units copy the string unchanged.
                            this.totalPriceItems.BidPrice.priceItem.Value = dic.Value;
                            //根据单位不同，做出保存值的不同
                            if (!string.IsNullOrEmpty(this.totalPriceItems.BidPrice.priceItem.Unit) && this.totalPriceItems.BidPrice.priceItem.Unit.Contains("万"))
                            {
                                float tempValue;
                                float.TryParse(dic.Value, out tempValue);
                                this.totalPriceItems.BidPrice.priceItem.contentValue = (tempValue / 10000).ToString("N2");
                            }
                            else
                            {
                                this.totalPriceItems.BidPrice.priceItem.contentValue = dic.Value;
                            }
                            break;
                        case "GFEE":
                        case "SAFE_FEE":
                        case "SHUIJIN_TOTAL":
                        case "CUOSHI_TOTAL":
                        case "SHITI_TOTAL":
                        case "QTXM_TOTAL":
                            // The other item is matched by a Code equal to the key; with no
                            // OtherItems or no match the key is skipped.
                            OtherItem otherItem = this.totalPriceItems.BidPrice.OtherItems == null ? null : this.totalPriceItems.BidPrice.OtherItems.Find(c => c.Code != null && c.Code.Equals(dic.Key));
                            if (otherItem != null)
                            {
                                otherItem.Value = dic.Value;
                                if (!string.IsNullOrEmpty(otherItem.Unit) && otherItem.Unit.Contains("万"))
                                {
                                    float tempValue;
                                    float.TryParse(dic.Value, out tempValue);
                                    otherItem.contentValue = (tempValue / 10000).ToString("N2");
                                }
                                else
                                {
                                    otherItem.contentValue = dic.Value;
                                }
                            }
                            break;
                    }
                }
                // Rebuilding disposes the old controls, so the lock flags below have to be set on
                // the new ones.
                ReLoadFormItem();
                //再进行控件置为只读
                if (valueDic != null)
                {
                    foreach (var dic in valueDic)
                    {
                        string key = dic.Key;
                        switch (key)
                        {
                            case "TOTAL":
                                // The total row is recognized by its item Code bidPrice. A nonzero
                                // parsed Value marks it changed and locks it, and the break ends
                                // the scan; a zero, empty or unparsable Value leaves it editable,
                                // so "0" stays editable and "1200" is locked.
                                foreach (System.Windows.Forms.Control item in this.pnl_FormItem.Controls)
                                {
                                    PriceItem priceItem = item as PriceItem;
                                    if (priceItem != null)
                                    {
                                        if (priceItem.itemBase.Code != null && priceItem.itemBase.Code.Equals("bidPrice"))
                                        {
                                            if (this.totalPriceItems.BidPrice.priceItem != null && this.totalPriceItems.BidPrice.priceItem.Value != null)
                                            {
                                                double val = 0;
                                                double.TryParse(this.totalPriceItems.BidPrice.priceItem.Value, out val);
                                                if (val != 0)
                                                {
                                                    priceItem.isTextChanged = true;
                                                    priceItem.IsForbiddenEdit = true;
                                                    break;
                                                }
                                            }
                                            priceItem.IsForbiddenEdit = false;
                                        }
                                    }
                                }
                                break;
                            case "GFEE":
                            case "SAFE_FEE":
                            case "SHUIJIN_TOTAL":
                            case "CUOSHI_TOTAL":
                            case "SHITI_TOTAL":
                            case "QTXM_TOTAL":
                                foreach (System.Windows.Forms.Control item in this.pnl_FormItem.Controls)
                                {
                                    PriceItem priceItem = item as PriceItem;
                                    if (priceItem != null)
                                    {
                                        // Each listed code locks the row with the same Code when
                                        // its model Value parses to a nonzero number, and leaves
                                        // it editable otherwise.
                                        if (priceItem.itemBase.Code != null && priceItem.itemBase.Code.Equals(dic.Key))
                                        {
                                            OtherItem otherItem = this.totalPriceItems.BidPrice.OtherItems.Find(c => c.Code != null && c.Code.Equals(dic.Key));
                                            if (otherItem != null && otherItem.Value != null)
                                            {
                                                double val = 0;
                                                double.TryParse(otherItem.Value, out val);
                                                if (val != 0)
                                                {
                                                    priceItem.isTextChanged = true;
                                                    priceItem.IsForbiddenEdit = true;
                                                    break;
                                                }
                                            }
                                            priceItem.IsForbiddenEdit = false;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查必填报价项是否填写
        /// </summary>
        /// <returns></returns>
        public bool CheckMustResponseItem()
        {
            // Checks the total first and then the other items in list order, stopping at the first
            // required item whose Value is null or empty and showing its name in a modal message.
            // A Value of only whitespace passes.
            if (this.totalPriceItems.BidPrice.priceItem != null && this.totalPriceItems.BidPrice.priceItem.GetIsMust()
                && string.IsNullOrEmpty(this.totalPriceItems.BidPrice.priceItem.Value))
            {
                FrmMessage.ShowModal(this.totalPriceItems.BidPrice.priceItem.name + "为必填项，请填写后再试！");
                return false;
            }

            if (this.totalPriceItems.BidPrice.OtherItems != null)
            {
                foreach (OtherItem otherItem in this.totalPriceItems.BidPrice.OtherItems)
                {
                    if (otherItem.GetIsMust() && string.IsNullOrEmpty(otherItem.Value))
                    {
                        FrmMessage.ShowModal(otherItem.name + "为必填项，请填写后再试！");
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsExceedBidPrice(double bidPrice)
        {
            // Compares the total's parsed Value with bidPrice strictly: 100 against 100 gives
            // false and 100.01 gives true. An empty or unparsable Value counts as 0, and a sheet
            // without a total never exceeds.
            if (this.totalPriceItems.BidPrice != null)
            {
                if (this.totalPriceItems.BidPrice.priceItem != null)
                {
                    double totalPrice = 0;
                    double.TryParse(this.totalPriceItems.BidPrice.priceItem.Value, out totalPrice);
                    if (totalPrice > bidPrice)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        public bool IsCheckTotalPrice()
        {
            // True only when the last LoadFormItem built a total price control, so the answer
            // follows the most recent load or rebuild.
            if (totalPriceForm == null)
            {
                LogHelper.WriteLog("不校验总报价");
                return false;
            }
            return true;
        }
    }
}
