/*
 * Loads a bid price sheet from two XML files and shows it as header and footer editors plus one
 * editor control per price item, then writes the edited data back as XML and as a PDF table. Init
 * must store the model, the price limit and the file paths before the Load event runs InitView,
 * which deserialises both files, builds every control and snapshots the header and footer values
 * into initModel. Header and footer edits go into initModel through change handlers, and
 * ChangeContentValue copies them into excelData only when SaveHtmlFile runs. One configuration
 * flag chooses SortNo order or list order, both for the on-screen items and for the PDF rows. Each
 * price item edit raises SumTotal, which passes the sum of the other items to the total item and
 * warns when the limit is exceeded.
 */
using Aspose.Words;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels.Model;
using WELRITEC.SinglePrice.Control;
using WELRITEC.SinglePrice.Model;
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Font = System.Drawing.Font;

namespace WELRITEC.SinglePrice
{
    public partial class FrmSinglePriceMain : Form
    {
        #region 属性
        public string SavePath { get; set; } //PDF保存文件夹
        //币种清单
        public List<string> CurrencyList { get; set; }
        //计量单位清单
        public List<string> UnitList { get; set; }

        /// <summary>
        /// True when any PriceItem in the item panel reports a text change, or when a header or
        /// footer value held in initModel differs from the copy in excelData. Header and footer
        /// edits land only in initModel until a save copies them across, so this catches unsaved
        /// header and footer edits. After SaveHtmlFile both sides match and every isTextChanged
        /// flag is cleared, so the result is false again.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                foreach (System.Windows.Forms.Control c in pnl_FormItem.Controls)
                {
                    PriceItem priceForm = c as PriceItem;
                    // The panel holds only PriceItem controls in the shown code, but the cast
                    // still guards against any other child.
                    if (priceForm == null) continue;
                    if (priceForm.isTextChanged)
                    {
                        return true;
                    }
                }
                // Before InitView has loaded both objects there is nothing to compare, so only the
                // item flags above can make the result true.
                if (initModel == null || excelData == null) return false;
                if (initModel.LeftHeaderValue != excelData.leftHeader.Value ||
                  initModel.CenterHeaderValue != excelData.centerHeader.Value ||
                  initModel.RightHeaderValue != excelData.rightHeader.Value ||
                  initModel.LeftFooterValue != excelData.leftFooter.Value ||
                  initModel.CenterFooterValue != excelData.centerFooter.Value ||
                  initModel.RightFooterValue != excelData.rightFooter.Value)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 报价项是否已填写数据
        /// </summary>
        public bool IsFillData
        {
            get
            {
                // Returns true as soon as one price item reports data, so the order of items does
                // not matter.
                foreach (System.Windows.Forms.Control item in pnl_FormItem.Controls)
                {
                    PriceItem pItem = item as PriceItem;

                    if (pItem == null)
                        continue;
                    if (pItem.IsFillData)
                        return true;
                }
                // A sheet without a total price item also counts as filled, even when no other
                // item holds data.
                if (totalPriceForm == null)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region 变量
        #region FileInfoList
        /// <summary>
        /// Title, memo and the six header and footer sections, read from headerFilePath by
        /// LoadXmlInfo and written back to the same path by SaveHtmlFile.
        /// </summary>
        FileHeaderAndFooter excelData;

        /// <summary>
        /// The price item tree read from formItemFilePath. Both the controls and the PDF rows are
        /// built from it, and ModifyValue and ModifiyLowerPriceValue write new values into it
        /// before rebuilding the controls.
        /// </summary>
        Model.bidPriceList totalPriceItems;
        /// <summary>
        /// Supplied by Init. It holds the file locations and the company name and also serves as
        /// the live store for header and footer values, which are set by reflection using the
        /// control names.
        /// </summary>
        InitModel initModel;
        string packName;
        string headerFilePath;
        string formItemFilePath;
        #endregion
        /// <summary>
        /// The editor for BidPrice.priceItem. It is null when the file has no usable total item,
        /// and IsCheckTotalPrice, IsFillData and SumTotal depend on that.
        /// </summary>
        PriceItem totalPriceForm;

        /// <summary>
        /// Holds only the other item editors, never the total one, so SumTotal can add them up
        /// without counting the total into itself.
        /// </summary>
        List<PriceItem> priceFormList;

        /// <summary>
        /// Parsed by Init. A value that fails to parse stays 0, and SumTotal then never shows the
        /// limit warning.
        /// </summary>
        decimal limitDecimal;//报价上限值

        /// <summary>
        /// 当价格窗体加载完成
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;
        #endregion

        #region 构造函数
        /// <summary>
        /// The given size is set after InitializeComponent, so it replaces the designer client size
        /// of 956 by 562.
        /// </summary>
        public FrmSinglePriceMain(Size controlSize)
        {
            InitializeComponent();
            this.Size = controlSize;
        }

        public FrmSinglePriceMain()
        {
            InitializeComponent();
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// The steps run in a fixed order. The XML must be loaded before any control is built, the
        /// panels are cleared so that a repeated call does not stack duplicates, the colour pass
        /// runs after the dynamic controls exist so that they are coloured too, and InitValue runs
        /// last so that it records the defaults that CreateControl wrote.
        /// </summary>
        private void InitView()
        {
            try
            {
                string errorMsg;
                // When the price file has no bidPrice node, nothing is built and the reason is
                // only logged; the user sees a general message.
                if (!LoadXmlInfo(out errorMsg))
                {
                    Comm.Library.Log.LogHelper.WriteLog("加载招标报价文件信息失败：" + errorMsg);
                    FrmMessageBox.FrmMessage.ShowModal("加载招标报价文件信息失败！");
                    return;
                }
                InitControls();
                LoadControl();
                LoadFormItem();
                InitBackColor(this);
                InitValue();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：" + ex);
                FrmMessageBox.FrmMessage.ShowModal("加载招标报价文件信息失败！");
            }
        }

        private void InitControls()
        {
            // Only the dynamic areas are emptied. The title label and the remark box are designer
            // controls and are reused.
            pnl_FormItem.Controls.Clear();
            pnl_HeaderLeft.Controls.Clear();
            pnl_FootLeft.Controls.Clear();
            pnl_FootMid.Controls.Clear();
            pnl_FootRight.Controls.Clear();



        }
        /// <summary>
        /// Walks the control tree depth first and gives every descendant, not only the direct
        /// children, the shared grid background colour.
        /// </summary>
        private void InitBackColor(System.Windows.Forms.Control controls)
        {
            foreach (System.Windows.Forms.Control c in controls.Controls)
            {


                c.BackColor = WELRITEC.BidPriceLibrary.SourceGridConsts.SourceGridBackColor;


                if (c.Controls.Count > 0)
                    InitBackColor(c);
            }
        }

        /// <summary>
        /// 加载文件的ml中的直
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool LoadXmlInfo(out string msg)
        {

            msg = string.Empty;
            //文档内容相关信息
            excelData = XmlSerializerHelper.DeserializerFromFile<FileHeaderAndFooter>(headerFilePath, "fileItem");
            // The root element names passed here must match the files on disk, and SaveToXml later
            // writes the same objects back under their serializer names.
            totalPriceItems = XmlSerializerHelper.DeserializerFromFile<Model.bidPriceList>(formItemFilePath, "bidPriceList");
            if (totalPriceItems.BidPrice != null)
            {
                if (totalPriceItems.BidPrice.OtherItems != null)
                {
                    // Items whose name is blank after trimming are dropped, so no form or PDF row
                    // is made for them, nor for items without a name.
                    totalPriceItems.BidPrice.OtherItems.RemoveAll(n => string.IsNullOrWhiteSpace(n.name));
                }
                if (totalPriceItems.BidPrice.priceItem != null)
                {
                    // A total item whose name is empty after trimming is treated as absent, so
                    // neither a total form nor a total PDF row is produced and IsCheckTotalPrice
                    // returns false.
                    totalPriceItems.BidPrice.priceItem = string.IsNullOrEmpty(totalPriceItems.BidPrice.priceItem.name.Trim()) ? null : totalPriceItems.BidPrice.priceItem;
                }
                return true;
            }
            else
            {
                msg = "报价项节点bidPrice缺少有效值";
                return false;
            }
        }

        private void LoadControl()
        {
            // If the header file gave no data, the title, the editors and the remark keep their
            // designer defaults.
            if (excelData != null)
            {
                lbl_Title.Text = excelData.name;
                // Only the left header and the three footer sections get editors. The centre and
                // right header values are never edited here and pass through to the saved file
                // unchanged.
                CreateControl(excelData.leftHeader, "LeftHeaderValue", ContentAlignment.BottomLeft, pnl_HeaderLeft);

                CreateControl(excelData.leftFooter, "LeftFooterValue", ContentAlignment.TopLeft, pnl_FootLeft);
                CreateControl(excelData.centerFooter, "CenterFooterValue", ContentAlignment.TopCenter, pnl_FootMid);
                CreateControl(excelData.rightFooter, "RightFooterValue", ContentAlignment.TopRight, pnl_FootRight);
                rtb_Remark.Text = "    备注：" + excelData.memo;

                rtb_Remark.IsCanEdit = false;
                rtb_Remark.Visible = rtb_Remark.TextLength > 3;
                // Colours the remark text red from the fourth character to the end, so the memo
                // stands out from the fixed prefix.
                rtb_Remark.Select(3, rtb_Remark.TextLength - 3);
                rtb_Remark.SelectionColor = Color.Red;
            }
        }

        /// <summary>
        /// 加载报价项目
        /// </summary>
        private void LoadFormItem()
        {
            totalPriceForm = null;
            priceFormList = new List<PriceItem>();
            // LoadXmlInfo already refuses a null BidPrice, but ReLoadFormItem can reach this
            // method again, so the guard stays.
            if (totalPriceItems.BidPrice == null) return;
            // The same setting is read again in CreatePdf, so the screen order and the PDF row
            // order always follow the same rule.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSinglePriceBySortNo())
            {
                CreateBidPriceAndOtherItemsBysortNo();
            }
            else
            {
                CreateBidPriceAndOtherItems();
            }
        }

        /// <summary>
        /// Builds the editors by SortNo. SortNo values are compared as strings against the loop
        /// counter, so "1" matches and "01" does not. An item whose SortNo lies outside 1 to
        /// MaxSortNo is never shown.
        /// </summary>
        private void CreateBidPriceAndOtherItemsBysortNo()
        {
            Comm.Library.Log.LogHelper.WriteLog("根据序号排序的加载方式");
            //控件是否设置了 累计总价
            Boolean SetBidSummary = false;
            // Tab indexes count down from 1000 while the controls are added bottom first, so the
            // topmost item gets the lowest index and Tab moves down the list.
            int tabIndex = 1000;
            int MaxSortNo = 1;
            if (totalPriceItems.BidPrice.OtherItems != null)
            {
                // One slot beyond the number of other items leaves room for the total item. For
                // example, 3 other items give MaxSortNo 4 and the loop visits 4, 3, 2 and 1.
                MaxSortNo = totalPriceItems.BidPrice.OtherItems.Count + 1;
            }
            // With DockStyle.Top, the control added last sits at the top, so adding from the
            // highest SortNo down puts SortNo 1 at the top of the panel.
            for (int i = MaxSortNo; i >= 1; i--)
            {
                Model.OtherItem otherItem = null;
                if (totalPriceItems.BidPrice.OtherItems != null)
                {
                    // Find returns the first match, so when two items share a SortNo only the
                    // first one appears. An other item with that SortNo always takes precedence
                    // over the total item.
                    otherItem = totalPriceItems.BidPrice.OtherItems.Find(o => o.SortNo == i.ToString());
                }
                if (otherItem != null && !string.IsNullOrEmpty(otherItem.name))
                {
                    PriceItem form = new PriceItem(otherItem, false)
                    {
                        Dock = DockStyle.Top,
                        TabIndex = tabIndex--
                    };
                    // Items flagged "01" become summing items. Each handler is removed before it
                    // is added, so a rebuild never attaches SumTotal twice.
                    if (otherItem.SumTotal != null && otherItem.SumTotal != null && otherItem.SumTotal.Equals("01"))
                    {
                        form.IsSumTotal = true;
                        form.IsShowAddTips = true;
                        form.SumTotalHandle -= SumTotal;
                        form.SumTotalHandle += SumTotal;
                        if (!SetBidSummary)
                        {
                            SetBidSummary = true;
                        }
                    }
                    pnl_FormItem.Controls.Add(form);
                    priceFormList.Add(form);
                }
                else if (totalPriceItems.BidPrice.priceItem != null && totalPriceItems.BidPrice.priceItem.SortNo == i.ToString())
                {
                    // Because the loop runs downward, only summing items with a larger SortNo than
                    // the total item have been seen when it is built. Only those items lock the
                    // total and switch on its add tips. A bill flag in Consts also locks it.
                    PriceItem form = new PriceItem(totalPriceItems.BidPrice.priceItem, true)
                    {
                        Dock = DockStyle.Top,
                        IsShowBillTips = Consts.IsHasBill,
                        IsForbiddenEdit = SetBidSummary || Consts.IsHasBill,
                        IsShowAddTips = SetBidSummary
                    };
                    //如果设置了自动累加，则不采用底层的累加方式  如企业风采累加费用
                    if (!SetBidSummary)
                    {
                        // When a summing item already drives the total, the total form gets no
                        // SumTotal handler of its own.
                        form.SumTotalHandle -= SumTotal;
                        form.SumTotalHandle += SumTotal;
                    }
                    form.TabIndex = tabIndex--;
                    pnl_FormItem.Controls.Add(form);
                    totalPriceForm = form;
                }
                else
                {
                    // This is logged for every SortNo slot that matches neither an other item nor
                    // the total item, not just once.
                    Comm.Library.Log.LogHelper.WriteLog("没有总报价项");
                }

            }

        }

        /// <summary>
        /// 非按序号排序的方式
        /// </summary>
        private void CreateBidPriceAndOtherItems()
        {
            // Builds the editors in list order with the total item at the top. SetBidSummary
            // becomes true only when a summing item is seen, and that decides later whether the
            // total is locked.
            Comm.Library.Log.LogHelper.WriteLog("默认的加载方式");
            //控件是否设置了 累计总价
            Boolean SetBidSummary = false;
            int tabIndex = 1000;
            if (totalPriceItems.BidPrice.OtherItems != null)
            {
                // The list is reversed so that, with DockStyle.Top stacking the last added control
                // on top, the first item in the file ends up highest among the other items.
                totalPriceItems.BidPrice.OtherItems.Reverse();
                foreach (Model.OtherItem item in totalPriceItems.BidPrice.OtherItems)
                {
                    if (item != null && !string.IsNullOrEmpty(item.name))
                    {
                        PriceItem form = new PriceItem(item, false)
                        {
                            Dock = DockStyle.Top,
                            TabIndex = tabIndex--
                        };
                        if (item.SumTotal != null && item.SumTotal != null && item.SumTotal.Equals("01"))
                        {
                            form.IsSumTotal = true;
                            form.IsShowAddTips = true;
                            form.SumTotalHandle -= SumTotal;
                            form.SumTotalHandle += SumTotal;
                            if (!SetBidSummary)
                            {
                                SetBidSummary = true;
                            }
                        }
                        pnl_FormItem.Controls.Add(form);
                        priceFormList.Add(form);
                    }
                }
                // Restores the original order, because the PDF rows and the saved XML are produced
                // from this same list.
                totalPriceItems.BidPrice.OtherItems.Reverse();
            }

            // Added after every other item, so it docks above them all and gets the lowest tab
            // index.
            if (totalPriceItems.BidPrice.priceItem != null)
            {
                PriceItem form = new PriceItem(totalPriceItems.BidPrice.priceItem, true)
                {
                    Dock = DockStyle.Top,
                    IsShowBillTips = Consts.IsHasBill,
                    IsForbiddenEdit = SetBidSummary || Consts.IsHasBill,
                    IsShowAddTips = SetBidSummary
                };
                //如果设置了自动累加，则不采用底层的累加方式  如企业风采累加费用
                if (!SetBidSummary)
                {
                    form.SumTotalHandle -= SumTotal;
                    form.SumTotalHandle += SumTotal;
                }
                form.TabIndex = tabIndex--;
                pnl_FormItem.Controls.Add(form);
                totalPriceForm = form;
            }
            else
            {
                Comm.Library.Log.LogHelper.WriteLog("没有总报价项");
            }
        }

        #endregion

        #region 辅助函数
        /// <summary>
        /// Records the header and footer values as they stand after LoadControl, including the
        /// current date and the company name it filled in, as the baseline for IsChanged and as the
        /// live store for later edits.
        /// </summary>
        private void InitValue()
        {
            initModel.LeftHeaderValue = excelData.leftHeader.Value;
            initModel.CenterHeaderValue = excelData.centerHeader.Value;
            initModel.RightHeaderValue = excelData.rightHeader.Value;
            initModel.LeftFooterValue = excelData.leftFooter.Value;
            initModel.CenterFooterValue = excelData.centerFooter.Value;
            initModel.RightFooterValue = excelData.rightFooter.Value;
        }

        /// <summary>
        /// 动态创建日期选择控件或文本框（投标人名称，项目名称不可编辑）
        /// </summary>
        /// <param name="detailInfo"></param>
        /// <param name="ctrlName"></param>
        /// <param name="textAlignment"></param>
        /// <param name="parentControl"></param>
        private void CreateControl(DetailInfo detailInfo, string ctrlName, ContentAlignment textAlignment, Panel parentControl)
        {
            // A missing section creates no control, and its parent panel stays empty.
            if (detailInfo == null)
            {
            }
            else if (detailInfo.Code != null)
            {
                // The code is matched without regard to case, so "datetime" also produces a date
                // picker.
                if (detailInfo.Code.ToUpper().Equals("DATETIME"))
                {
                    // The label text is measured in the same 16 pixel font the label uses, so the
                    // label can be sized to fit it.
                    SizeF size;
                    using (Graphics g = CreateGraphics())
                    using (Font measureFont = new Font("Microsoft YaHei", 16f, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        size = g.MeasureString("日期：", measureFont);
                    }
                    Panel pnlDatetime = new Panel()
                    {
                        Size = parentControl.Size,
                        Location = new Point(0, 0),
                    };
                    int datetimeHeight = 28;
                    Point labelLocation;
                    Point dateTimeLocation;
                    // For a top alignment, the label and the 170-pixel picker are placed
                    // right-aligned. With a 306-pixel footer panel and a measured width of 48, the
                    // label starts at 306-48-170-8=80 and is 56 wide, and the picker starts at 136
                    // and ends exactly at 306.
                    if (textAlignment.Equals(ContentAlignment.TopLeft) || textAlignment.Equals(ContentAlignment.TopCenter)
                        || textAlignment.Equals(ContentAlignment.TopRight))
                    {
                        labelLocation = new Point((int)(parentControl.Width - size.Width - 170 - 8), 0);
                        dateTimeLocation = new Point(0, 0);
                    }
                    else
                    {
                        // Otherwise the pair sits at the bottom left. In the 44-pixel header panel
                        // the label top is 44-28+6=22 and the picker top is 16, so the label text
                        // lines up with the picker text.
                        labelLocation = new Point(0, parentControl.Height - datetimeHeight + 6);
                        dateTimeLocation = new Point(0, labelLocation.Y - 6);
                    }
                    System.Windows.Forms.Label lblDatetime = new System.Windows.Forms.Label()
                    {
                        Size = new Size((int)size.Width + 8, datetimeHeight),
                        Font = new Font("Microsoft YaHei", 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                        Text = "日期：",
                        Location = labelLocation
                    };
                    pnlDatetime.Controls.Add(lblDatetime);
                    System.Windows.Forms.DateTimePicker dpt_Date = new System.Windows.Forms.DateTimePicker()
                    {
                        Size = new Size(170, datetimeHeight),
                        Name = ctrlName,
                        Font = new Font("Microsoft YaHei", 16f, FontStyle.Regular, GraphicsUnit.Pixel)
                    };
                    // The picker always starts at the label's right edge. Only its Y offset comes
                    // from the alignment branch above.
                    dateTimeLocation.X = lblDatetime.Width + lblDatetime.Location.X;
                    dpt_Date.Location = dateTimeLocation;
                    dpt_Date.ValueChanged += HeaderDatetimeChanged;
                    pnlDatetime.Controls.Add(dpt_Date);
                    parentControl.Controls.Add(pnlDatetime);
                    // The section value is replaced with today's date in ValueFormat, or
                    // yyyy-MM-dd when no format is given. Later picker changes are stored in
                    // initModel in yyyy-MM-dd only.
                    detailInfo.Value = DateTime.Now.Date.ToString(string.IsNullOrEmpty(detailInfo.ValueFormat) ? "yyyy-MM-dd" : detailInfo.ValueFormat);


                }
                else
                {
                    bool isCanEdit;
                    // Only "true" or "false", in any letter case, parse. Any other text, or null,
                    // leaves the editor read-only.
                    bool.TryParse(detailInfo.isCanEdit, out isCanEdit);
                    Control_EditRichTextBox rtb = new Control_EditRichTextBox()
                    {
                        Alignment = textAlignment,
                        IsRtcCanEdit = isCanEdit,
                        Location = new Point(0, 0),
                        Name = ctrlName,
                        FixedValue = detailInfo.name,
                        ValueText = detailInfo.Value,
                        Size = new Size(250, 44),
                        TabIndex = 0,
                        Dock = DockStyle.Fill
                    };
                    var size = parentControl.Size - rtb.Size;
                    rtb.Location = new Point(size.Width / 2, size.Height / 2);
                    rtb.textChanged += HeaderRtbTextChanged;
                    parentControl.Controls.Add(rtb);
                    //投标人名称  获取投标人信息
                    switch (detailInfo.Code.ToUpper())
                    {
                        // Project names are always read-only, even when the file marks them as
                        // editable.
                        case "PROJECT_NAME":  //项目名称
                            rtb.IsRtcCanEdit = false;
                            break;
                        case "BID_COMPANY":
                            // The company name from initModel replaces the file value in both the
                            // editor and the section, so it is in place before InitValue takes its
                            // snapshot.
                            rtb.ValueText = initModel.CompanyName;
                            detailInfo.Value = initModel.CompanyName;
                            break;
                    }



                }
            }
            else
            {
                // A section without a code gets a plain editor with no date handling and no
                // special cases.
                bool isCanEdit;
                bool.TryParse(detailInfo.isCanEdit, out isCanEdit);
                Control_EditRichTextBox rtb = new Control_EditRichTextBox()
                {
                    Alignment = textAlignment,
                    IsRtcCanEdit = isCanEdit,
                    Location = new Point(0, 0),
                    Name = ctrlName,
                    FixedValue = detailInfo.name,
                    ValueText = detailInfo.Value,
                    Size = new Size(250, 44),
                    TabIndex = 0,
                    Dock = DockStyle.Fill
                };
                var size = parentControl.Size - rtb.Size;
                rtb.Location = new Point(size.Width / 2, size.Height / 2);
                rtb.textChanged += HeaderRtbTextChanged;
                parentControl.Controls.Add(rtb);
            }
        }

        /// <summary>
        /// 重新加载pnlFormItem
        /// </summary>
        private void ReLoadFormItem()
        {
            // Disposing a control removes it from its parent, so the loop works on a copied list.
            // Enumerating Controls directly while disposing would change the collection under the
            // loop.
            foreach (System.Windows.Forms.Control c in pnl_FormItem.Controls.Cast<System.Windows.Forms.Control>().ToList())
                c.Dispose();
            pnl_FormItem.Controls.Clear();
            // The items are rebuilt purely from totalPriceItems, so values written into the model
            // just before the call are what the new editors show.
            LoadFormItem();
            // The new editors are coloured here, because InitView's colour pass ran before they
            // existed.
            InitBackColor(pnl_FormItem);
            pnl_FormItem.Refresh();
        }

        /// <summary>
        /// 将内容替换成实际需要保存或者验证报价数据
        /// </summary>
        private void ChangeContentValue()
        {
            try
            {
                // Converts each item's Value into the contentValue used by the PDF, the total item
                // first and then the other items. Afterwards the header and footer values held in
                // initModel are copied into excelData so they reach the PDF and the header file.
                if (totalPriceItems.BidPrice.priceItem != null)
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
                Comm.Library.Log.LogHelper.WriteLog("修改报价内容完成");
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：修改报价内容异常，", ex);
                // The exception is logged and then rethrown, so SaveHtmlFile aborts before the PDF
                // or any XML is written and returns false.
                throw;
            }
        }

        private void ChangeSingleContentValue(Model.ItemBase itemInfo)
        {
            // Null entries in the list are skipped.
            if (itemInfo == null) return;
            // With no ValueType, the raw Value is shown as it stands.
            if (itemInfo.ValueType == null)
            {
                itemInfo.contentValue = itemInfo.Value;
            }
            else
            {
                //判断 币种是否为人民币或字段类型是否是money
                if ((itemInfo.CurrencyCode != null && itemInfo.CurrencyCode.Equals("CNY")) || itemInfo.ValueType.Equals("money") || itemInfo.IsItemIsPriceItem)
                {

                    // CNY items, money items and pricing items take this branch. A numeric
                    // ValueFormat here rewrites Value rounded to that many decimals.
                    if (!string.IsNullOrEmpty(itemInfo.ValueFormat))
                    {

                        double value = 0;
                        double.TryParse(itemInfo.Value, out value);
                        int decimalPlace = 4;
                        // When TryParse fails, decimalPlace ends up 0 rather than keeping its
                        // initial 4, so a format such as "abc" yields the format "F0" and no
                        // decimals.
                        int.TryParse(itemInfo.ValueFormat, out decimalPlace);
                        itemInfo.Value = value.ToString("F" + decimalPlace);

                    }
                    else
                    {

                        double value = 0;
                        double.TryParse(itemInfo.Value, out value);

                        // A non-zero UnitConversionRate divides the value. With a rate of 0, a
                        // unit containing 万 divides by 10000 and any other unit divides by 1. For
                        // example, Value "125000" with Unit "万元" and a rate of 0 gives "12.5", and
                        // the same Value with a rate of 100 gives "1250".
                        itemInfo.contentValue = (value / (itemInfo.UnitConversionRate == 0 ? (itemInfo.Unit != null && itemInfo.Unit.Contains("万") ? 10000 : 1) : itemInfo.UnitConversionRate)).ToString();

                    }


                }
                else
                {
                    // String items, and items with no format, are shown unchanged.
                    if (string.IsNullOrEmpty(itemInfo.ValueFormat) || itemInfo.ValueType.ToLower().Equals("string"))
                    {
                        itemInfo.contentValue = itemInfo.Value;
                    }
                    else
                    {
                        // ValueFormat "2" turns "3.14159" into "3.14", and text that is not a
                        // number becomes 0, giving "0.00".
                        if (itemInfo.ValueType.Equals("number"))
                        {
                            double value = 0;
                            double.TryParse(itemInfo.Value, out value);
                            int decimalPlace = 4;
                            int.TryParse(itemInfo.ValueFormat, out decimalPlace);
                            itemInfo.Value = value.ToString("F" + decimalPlace);
                            itemInfo.contentValue = itemInfo.Value;
                        }
                        else
                        {
                            DateTime date;
                            // Any other ValueType is treated as a date, and ValueFormat is used as
                            // a date pattern. Text that does not parse becomes DateTime.MinValue,
                            // formatted in that pattern.
                            DateTime.TryParse(itemInfo.Value, out date);
                            itemInfo.Value = date.ToString(itemInfo.ValueFormat);
                            itemInfo.contentValue = itemInfo.Value;
                        }

                    }


                }

            }
        }

        /// <summary>
        /// 通过模板生成PDF文件
        /// </summary>
        /// <param name="pdfPath"></param>
        private void CreatePdf(string pdfPath)
        {
            string errorMsg = string.Empty;
            // The document comes from the shared Aspose helper, with WaringFunc passed as its
            // warning callback.
            Document tmpDoc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out errorMsg, WaringFunc, false, 1, true);

            DocumentBuilder builder = new DocumentBuilder(tmpDoc);
            // Each entry is one table row, holding the item name and the text shown for its value.
            List<string[]> cellInfo = new List<string[]>();
            //加载报价项
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSinglePriceBySortNo())
            {
                GetBidPriceToCellInfoBySortNo(cellInfo);
            }
            else
            { GetBidPriceToCellInfo(cellInfo); }

            // The table title is Consts.wheelNumber followed by the sheet name. The dictionary
            // passes the left header value and the left footer content value to the helper under
            // the keys TenderName and OrgName.
            Comm.Library.AsposeHelper.AsposeHelper.InsertTableToDoc(tmpDoc, builder, Consts.wheelNumber + excelData.name, cellInfo, new Dictionary<string, string>() { { "TenderName", excelData.leftHeader.Value }, { "OrgName", excelData.leftFooter.contentValue } });
            // Aspose picks the output format from the file extension, and the caller always passes
            // a .pdf path.
            tmpDoc.Save(pdfPath);
        }


        /// <summary>
        /// Fills the rows in ascending SortNo, 1 to MaxSortNo, so the PDF rows match the
        /// top-to-bottom order that CreateBidPriceAndOtherItemsBysortNo puts on screen.
        /// </summary>
        private void GetBidPriceToCellInfoBySortNo(List<string[]> cellInfo)
        {
            int MaxSortNo = 1;
            if (totalPriceItems.BidPrice.OtherItems?.Count > 0)
            {
                MaxSortNo = totalPriceItems.BidPrice.OtherItems.Count + 1;
            }
            for (int i = 1; i <= MaxSortNo; i++)
            {
                Model.OtherItem otherItem = null;
                if (totalPriceItems.BidPrice.OtherItems?.Count > 0)
                {
                    otherItem = totalPriceItems.BidPrice.OtherItems.Find(o => o.SortNo == i.ToString());
                }
                // Unlike the on-screen build, other items are not filtered by name here, but
                // LoadXmlInfo has already removed the unnamed ones.
                if (otherItem != null)
                {
                    string priceValueTemp = string.Empty;
                    //是否为计价项
                    if (otherItem.IsPriceItem != null && otherItem.IsPriceItem.Equals("01"))
                    {
                        //计价类别 00 按单价 01 按总价
                        if (otherItem.PriceType != null && otherItem.PriceType.Equals("00"))
                        {
                            // Unit pricing shows the content value followed by the unit.
                            priceValueTemp = otherItem.contentValue + otherItem.Unit;
                        }
                        else
                        {
                            priceValueTemp = otherItem.contentValue + otherItem.Unit;
                            //是否需要大写
                            if (otherItem.IsHasCapital)
                            {
                                // For total pricing with capitals, the row has two lines joined by
                                // \r: the figure with its unit, and then CapitalPrice.
                                priceValueTemp = "小写：" + otherItem.contentValue + otherItem.Unit;
                                priceValueTemp += "\r大写：" + otherItem.CapitalPrice;
                                // The two-line text also replaces contentValue, so the XML saved
                                // right after CreatePdf holds this combined text.
                                otherItem.contentValue = priceValueTemp;
                            }

                        }

                    }
                    else
                    {
                        priceValueTemp = otherItem.contentValue;
                    }
                    cellInfo.Add(new string[] { otherItem.name, priceValueTemp });
                }
                else if (totalPriceItems.BidPrice.priceItem != null && totalPriceItems.BidPrice.priceItem.SortNo == i.ToString())
                {
                    // The total item is reached only when no other item holds this SortNo,
                    // matching the on-screen rule.
                    if (totalPriceItems.BidPrice.priceItem != null)
                    {
                        string priceValueTemp = string.Empty;
                        if (totalPriceItems.BidPrice.priceItem.IsHasCapital)
                        {
                            string priceValue_lower = "小写：" + totalPriceItems.BidPrice.priceItem.contentValue + totalPriceItems.BidPrice.priceItem.Unit;
                            // The written-out amount comes from ItemBase.GetCapitalStr applied to
                            // the raw Value, not to the converted contentValue.
                            string priceValue_upper = "大写：" + Model.ItemBase.GetCapitalStr(totalPriceItems.BidPrice.priceItem.Value, false);

                            priceValueTemp += priceValue_lower + "\r" + priceValue_upper;
                            // As with other items, the combined text is written back into
                            // contentValue and is then saved to XML.
                            totalPriceItems.BidPrice.priceItem.contentValue = priceValueTemp;
                        }
                        else
                        {
                            // The unit is trimmed only on this path, so a trailing space in the
                            // unit does not reach the PDF.
                            priceValueTemp = totalPriceItems.BidPrice.priceItem.contentValue + totalPriceItems.BidPrice.priceItem.Unit.Trim();
                        }
                        cellInfo.Add(new string[] { totalPriceItems.BidPrice.priceItem.name, priceValueTemp });
                    }

                }
            }
        }

        /// <summary>
        /// Fills the rows in list order, with the total item first and then every other item. Value
        /// texts are built in the same way as in the SortNo version.
        /// </summary>
        private void GetBidPriceToCellInfo(List<string[]> cellInfo)
        {
            if (totalPriceItems.BidPrice.priceItem != null)
            {
                //是否包含大小写
                string priceValueTemp = string.Empty;
                if (totalPriceItems.BidPrice.priceItem.IsHasCapital)
                {
                    string priceValue_lower = "小写：" + totalPriceItems.BidPrice.priceItem.contentValue + totalPriceItems.BidPrice.priceItem.Unit;
                    string priceValue_upper = "大写：" + Model.ItemBase.GetCapitalStr(totalPriceItems.BidPrice.priceItem.Value, false);

                    priceValueTemp += priceValue_lower + "\r" + priceValue_upper;
                    totalPriceItems.BidPrice.priceItem.contentValue = priceValueTemp;
                }
                else
                {
                    priceValueTemp = totalPriceItems.BidPrice.priceItem.contentValue + totalPriceItems.BidPrice.priceItem.Unit.Trim();
                }
                cellInfo.Add(new string[] { totalPriceItems.BidPrice.priceItem.name, priceValueTemp });
            }
            // This list was restored to file order by CreateBidPriceAndOtherItems, so the rows
            // follow the file order.
            if (totalPriceItems.BidPrice.OtherItems != null)
            {
                foreach (Model.OtherItem item in totalPriceItems.BidPrice.OtherItems)
                {

                    string priceValueTemp = string.Empty;
                    //是否为计价项
                    if (item.IsPriceItem != null && item.IsPriceItem.Equals("01"))
                    {
                        //计价类别 00 按单价 01 按总价
                        if (item.PriceType != null && item.PriceType.Equals("00"))
                        {
                            priceValueTemp = item.contentValue + item.Unit;
                        }
                        else
                        {
                            priceValueTemp = item.contentValue + item.Unit;
                            //是否需要大写
                            if (item.IsHasCapital)
                            {
                                priceValueTemp = "小写：" + item.contentValue + item.Unit;
                                priceValueTemp += "\r大写：" + item.CapitalPrice;
                                item.contentValue = priceValueTemp;
                            }

                        }

                    }
                    else
                    {
                        priceValueTemp = item.contentValue;
                    }
                    cellInfo.Add(new string[] { item.name, priceValueTemp });
                }
            }
        }

        /// <summary>
        /// 报表合成 异常时触发
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="count"></param>
        private void WaringFunc(string msg, int count)
        {
            // The warning from document assembly becomes an exception raised through ControlInvoke
            // on this form, and its message asks the user to compress scanned images in
            // attachments. The msg and count arguments are not used.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                throw new Exception("您的文档在合成过程中出现红叉，附件中使用了大量的扫描图片或者附件过大,请将附件中扫描图片压缩后再试。");
            }), false);
        }

        private void SaveToXml(string filePath, object sourceObj)
        {
            // An empty path or a null object writes nothing and does not throw.
            if (!string.IsNullOrEmpty(filePath) && sourceObj != null)
            {
                Type type = sourceObj.GetType();
                // StreamWriter replaces any existing file at this path rather than appending to
                // it.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // An empty prefix mapped to an empty namespace stops XmlSerializer from adding
                    // the xsi and xsd declarations to the root element.
                    namespaces.Add("", "");
                    xmlSerializer.Serialize(sw, sourceObj, namespaces);
                }
            }
        }

        /// <summary>
        /// 报价合计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SumTotal(object sender, EventArgs e)
        {
            // Sums GetValue over the other item editors and passes the total by reference to the
            // total editor, which can set or change it. The warning check uses the value as it
            // stands after that call.
            decimal total = new decimal();
            if (priceFormList != null)
            {
                total += priceFormList.Sum(priceForm => priceForm.GetValue());
            }
            // Without a total editor, the sum is only checked against the limit.
            totalPriceForm?.SetOrGetTotalValue(ref total);
            // The check is strict and uses the Init limit. A limit of 100 warns at 100.01 but not
            // at exactly 100, and a limit of 0 never warns.
            if (total > limitDecimal && limitDecimal > 0)
            {
                MessageBox.Show(this, "请注意，您填写的报价超过了最高限价！");
            }
        }

        /// <summary>
        /// 编辑框个功能项内容变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageDescTextChanged(object sender, EventArgs e)
        {

            // Copies an editor's text into the matching excelData section, chosen by the control
            // name. Any name not in the list is ignored, as is a sender that is not a
            // Control_EditRichTextBox.
            Control_EditRichTextBox preRtb = sender as Control_EditRichTextBox;
            if (preRtb != null)
            {
                if (excelData == null) return;
                string value = preRtb.ValueText;
                switch (preRtb.Name)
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
                    default: break;
                }
            }
        }

        /// <summary>
        /// 日期时间控件值变化时将数据传回默认页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderDatetimeChanged(object sender, EventArgs e)
        {
          

            System.Windows.Forms.DateTimePicker preRtb = sender as System.Windows.Forms.DateTimePicker;
            
            // The picker's name is the initModel property to set, for example LeftFooterValue, so
            // the names given in LoadControl must match InitModel property names.
            PropertyInfo pi = initModel.GetType().GetProperty(preRtb.Name);
            // The date is stored as yyyy-MM-dd text, whatever ValueFormat the section declared.
            pi.SetValue(initModel, preRtb.Value.ToString("yyyy-MM-dd"), null);
        }


        /// <summary>
        /// （编辑区）投标文件组成 文本框值变化时将数据传回默认页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderRtbTextChanged(object sender, EventArgs e)
        {
            Control_EditRichTextBox preRtb = sender as Control_EditRichTextBox;
            // As with the date handler, the editor name selects the initModel property, and the
            // value is picked up by IsChanged and by ChangeContentValue.
            PropertyInfo pi = initModel.GetType().GetProperty(preRtb.Name);
            pi.SetValue(initModel, preRtb.ValueText, null);
        }
        #endregion

        #region 加载事件
        /// <summary>
        /// The loaded event fires after the XML is read and the items are built.
        /// Init must have been called before the form loads, because InitView reads the file paths.
        /// </summary>
        private void FrmPriceMain_Load(object sender, EventArgs e)
        {
            // The loaded callback fires even when InitView failed, so a subscriber can find
            // missing items or a null totalPriceForm.
            InitView();
            if (priceFormLoadedEvent != null)
            {
                priceFormLoadedEvent();
            }
        }
        #endregion

        #region 外部变量交互
        /// <summary>
        /// 初始化资料加载
        /// </summary>
        /// <param name="initModel">初始化包名称</param>
        /// <param name="limitMoney">限价</param>
        public void Init(InitModel initModel, string limitMoney)
        {
            // Stores the model and derives the state InitView needs. Calling it after the form has
            // loaded changes the paths but does not reload anything.
            this.initModel = initModel;
            limitDecimal = new decimal();
            // A blank or non-numeric limit leaves limitDecimal at 0, which turns off the limit
            // warning.
            decimal.TryParse(limitMoney, out limitDecimal);
            // Both XML paths are the edit folder plus a backslash and a file name, and
            // SaveHtmlFile writes back to these same paths.
            formItemFilePath = initModel.BidEditPath + "\\" + initModel.FormItemFileName;
            headerFilePath = initModel.BidEditPath + "\\" + initModel.HeaderAndFooterFileName;
            packName = initModel.PackName;
        }

        /// <summary>
        /// 人工填写最低投标价
        /// </summary>
        /// <param name="price"></param>
        public void ModifiyLowerPriceValue(string price)
        {
            // Does nothing before the price file has loaded or when there is no total item.
            if (totalPriceItems != null && totalPriceItems.BidPrice != null && totalPriceItems.BidPrice.priceItem != null)
            {
                totalPriceItems.BidPrice.priceItem.Value = price;
                // Rebuilding makes the total editor show the new price, because the editors read
                // their values from the model.
                ReLoadFormItem();
                // Every price editor, not only the total one, is marked changed and locked against
                // editing.
                for (int i = pnl_FormItem.Controls.Count - 1; i > -1; i--)
                {
                    PriceItem priceForm = pnl_FormItem.Controls[i] as PriceItem;
                    if (priceForm != null)
                    {
                        priceForm.isTextChanged = true;
                        priceForm.IsForbiddenEdit = true;
                    }
                }
            }
        }

        /// <summary>
        /// 保存报价数据并生成PDF文件
        /// </summary>
        public bool SaveHtmlFile()
        {
            // The PDF and BidPrice.xml go to the folder in Consts.BidEditPath, while the item and
            // header files go back to the paths set by Init.
            string bidEditPath = Consts.BidEditPath;//加载页面路径
            string bidPackageName = "BidPrice.xml";//报价信息
            CtrlPDFPreview pdfControl = Consts.PdfEditorSign;


            try
            {
                string htmlFilepath = bidEditPath + "\\" + packName + ".htm";
                string pdfPath = bidEditPath + "\\" + packName + ".pdf";
                string htmlSavePath = bidEditPath + "\\" + bidPackageName;
            
                // The content values must be prepared before CreatePdf, which reads contentValue
                // and the copied header and footer values.
                ChangeContentValue();
                // If building or saving the PDF throws, none of the XML files below is written.
                CreatePdf(pdfPath);
             
              
                // The same price tree is written twice: once as BidPrice.xml in the edit folder
                // and once over the source item file, and both copies include the contentValue
                // text built for the PDF.
                SaveToXml(htmlSavePath, totalPriceItems);
                SaveToXml(formItemFilePath, totalPriceItems);
                SaveToXml(headerFilePath, excelData);
                // Clearing the flags after a successful save is what lets IsChanged report false
                // for the price items again.
                foreach (System.Windows.Forms.Control c in pnl_FormItem.Controls)
                {
                    PriceItem priceForm = c as PriceItem;
                    if (priceForm == null) continue;
                    priceForm.isTextChanged = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures from any step are logged and reported only through the false return;
                // the user sees no message here.
                Comm.Library.Log.LogHelper.WriteLog("异常：" + ex);
                return false;
            }

        }

        /// <summary>
        /// 修改模板中显示的报价总价
        /// </summary>
        public void ModifyValue(Dictionary<string, string> valueDic)
        {

            // First writes each known key's value into the model, then rebuilds the editors, then
            // locks the editors whose new value is non-zero. Keys not listed are ignored. A null
            // dictionary does nothing, not even a rebuild.
            if (valueDic != null)
            {

                foreach (var dic in valueDic)
                {
                    switch (dic.Key)
                    {
                        case "TOTAL":
                            if (totalPriceItems.BidPrice.priceItem == null) break;
                            totalPriceItems.BidPrice.priceItem.Value = dic.Value;
                            //报价放到contentValue里面
                            if (!string.IsNullOrEmpty(totalPriceItems.BidPrice.priceItem.Unit) && totalPriceItems.BidPrice.priceItem.Unit.Contains("万"))
                            {
                                float v = 0;
                                float.TryParse(dic.Value, out v);

                                // With a unit containing 万, the display value is the amount
                                // divided by 10000 with N2 formatting. For example, "1234567"
                                // becomes "123.46" and "12345678" becomes "1,234.57" under a
                                // culture that groups by thousands.
                                totalPriceItems.BidPrice.priceItem.contentValue = (v / 10000).ToString("N2");
                            }
                            else
                            {
                                totalPriceItems.BidPrice.priceItem.contentValue = dic.Value;
                            }

                            break;
                        case "GFEE":
                        case "SAFE_FEE":
                        case "SHUIJIN_TOTAL":
                        case "CUOSHI_TOTAL":
                        case "SHITI_TOTAL":
                        case "QTXM_TOTAL":
                            // A fee key updates the first other item whose Code equals that key,
                            // and does nothing when no such item exists.
                            Model.OtherItem otherItem = totalPriceItems.BidPrice.OtherItems == null ? null : totalPriceItems.BidPrice.OtherItems.Find(c => c.Code != null && c.Code.Equals(dic.Key));
                            if (otherItem != null)
                            {
                                otherItem.Value = dic.Value;
                                //报价放到contentValue里面
                                if (!string.IsNullOrEmpty(otherItem.Unit) && otherItem.Unit.Contains("万"))
                                {
                                    float v = 0;
                                    float.TryParse(dic.Value, out v);
                                    otherItem.contentValue = (v / 10000).ToString("N2");
                                }
                                else
                                {
                                    otherItem.contentValue = dic.Value;
                                }
                            }
                            break;
                    }
                }

                //控件重新按新数据加载
                ReLoadFormItem();
                // This second pass runs on the rebuilt editors, so the lock state it sets is not
                // lost in a rebuild.
                if (valueDic != null)
                    foreach (var dic in valueDic)
                    {
                        switch (dic.Key)
                        {
                            case "TOTAL":
                                foreach (System.Windows.Forms.Control c in pnl_FormItem.Controls)
                                {
                                    PriceItem priceForm = c as PriceItem;
                                    if (priceForm != null)
                                    {
                                        // The total editor is found by the Code "bidPrice" on its
                                        // item, not through totalPriceForm.
                                        if (priceForm.itemBase.Code != null && priceForm.itemBase.Code.Equals("bidPrice"))
                                        {
                                            if (totalPriceItems.BidPrice.priceItem != null
                                                && totalPriceItems.BidPrice.priceItem.Value != null)
                                            {
                                                double value;
                                                double.TryParse(totalPriceItems.BidPrice.priceItem.Value, out value);
                                                if (value != 0)
                                                {
                                                    priceForm.isTextChanged = true;
                                                    priceForm.IsForbiddenEdit = true;
                                                    // This break leaves the loop over controls, so only
                                                    // the first matching editor is marked changed and
                                                    // locked.
                                                    break;
                                                }

                                            }
                                            // A zero, empty or non-numeric total unlocks the
                                            // editor, so the user can enter the price by hand.
                                            priceForm.IsForbiddenEdit = false;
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
                                foreach (System.Windows.Forms.Control c in pnl_FormItem.Controls)
                                {
                                    PriceItem priceForm = c as PriceItem;
                                    if (priceForm != null)
                                    {
                                        if (priceForm.itemBase.Code != null && priceForm.itemBase.Code.Equals(dic.Key))
                                        {
                                            //当前的报价item
                                            Model.OtherItem _otherItem = totalPriceItems.BidPrice.OtherItems.Find(o => o.Code != null && o.Code.Equals(dic.Key));
                                            // The list is searched again by the same key, and a
                                            // value that is zero or does not parse leaves the
                                            // editor unlocked.
                                            if (_otherItem != null && _otherItem.Value != null)
                                            {
                                                double value;
                                                double.TryParse(_otherItem.Value, out value);
                                                if (value != 0)
                                                {
                                                    priceForm.isTextChanged = true;
                                                    priceForm.IsForbiddenEdit = true;
                                                    break;
                                                }

                                            }
                                            priceForm.IsForbiddenEdit = false;
                                        }
                                    }
                                }
                                break;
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
            // The total item is checked first, and the first missing required item shows its
            // message and stops the check, so the user is told about one item at a time. Only null
            // or empty values count as missing.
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
                    // Other items are checked in list order after the total item.
                    if (otherItem.GetIsMust() && string.IsNullOrEmpty(otherItem.Value))
                    {
                        FrmMessage.ShowModal(otherItem.name + "为必填项，请填写后再试！");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 报价是否超过限价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            if (totalPriceItems.BidPrice != null && totalPriceItems.BidPrice.priceItem != null)
            {
                double d = 0;
                // A total price that does not parse counts as 0. Only a price strictly above the
                // given limit returns true, so a price equal to the limit is accepted.
                double.TryParse(totalPriceItems.BidPrice.priceItem.Value, out d);
                if (d > bidPrice) //如果报价大于限价 则有错
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// 投标报价中是否包含总报价中项目(主表中是否配置了优先项目 默认为bidPrice)
        /// </summary>
        /// <returns></returns>
        public bool IsCheckTotalPrice()
        {
            // The total is checked only when a total editor was built, which needs a total item
            // with a name that is not empty after trimming and, in SortNo mode, a SortNo within
            // the loop range.
            if (totalPriceForm == null)
            {
                Comm.Library.Log.LogHelper.WriteLog("不校验总报价");

                return false;
            }


            return true;
        }
        #endregion
    }

}
