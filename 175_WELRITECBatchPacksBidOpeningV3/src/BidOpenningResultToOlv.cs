/*
 * Builds ObjectListView grids that show bid-opening results from a BidOpeningResult. The
 * prequalification grid shows status, bidder, decryption time and remarks; the total grid adds one
 * column per price-item title. In both grids, GetBidOpeningStr reduces a supplier's waste-bid and
 * opening codes to one of four status strings. The status column's aspect getter turns that string
 * into a flag key, and a FlagRendererEx draws the matching scaled icon. After columns and objects
 * are set, SetOlvStyle styles every header; the total grid then colors and sizes price columns
 * using the static _priceItems list it fills, and groups rows by bidder when any supplier has
 * several prices.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Comm.Library.Log;
using ObjectListViewEx;
using WELRITEC.BatchPacksBidOpeningV3.Model;
using WELRITEC.BatchPacksBidOpeningV3.Properties;


namespace WELRITEC.BatchPacksBidOpeningV3
{
    public class BidOpenningResultToOlv
    {
        /// <summary>
        /// 价格项名称
        /// </summary>
        public static List<string> _priceItems = null;
        /// <summary>
        /// Upper bound in pixels for the header row, applied through HeaderMaximumHeight so the
        /// vertical header of the zero-width column cannot grow the header past it.
        /// </summary>
        private const int _headerHeight = 40;
        #region   //开标状态定义
        /// <summary>
        /// These four strings are both the values compared in the status aspect getters and the key
        /// names of the small image list, so a change here affects both lookups.
        /// </summary>
        private const string TenderAbandoned = "已废标"; //已废标
        private const string TenderOpenSucceed = "已开标"; //已开标
        private const string TenderOpenFailed = "开标失败"; //开标失败
        private const string TenderUnOpen = "未开标";  //未开标
        #endregion

        /// <summary>
        /// Order matters: a waste-bid code of "01" wins over any opening status, then opening code
        /// "01" means opened and "02" means failed. Every other case ends as unopened, whether or
        /// not SignTime is set. A null supplier throws here, and the aspect getters catch that.
        /// </summary>
        private static string GetBidOpeningStr(Supplier supplier)
        {
            if (supplier.WasteBidStatus == "01")  //废标
            {
                return TenderAbandoned;
            }
            else if (supplier.BidOpeningStatus == "01")  //开标成功-- 开标成功中 进一步判断开标状态  
            {
                return TenderOpenSucceed;
            }
            else if (supplier.BidOpeningStatus =="02")  //开标失败
            {
                return TenderOpenFailed;
            }
            //未开标
            else
            {
                if (string.IsNullOrEmpty(supplier.SignTime))
                {
                    return TenderUnOpen;
                }

            }

            return TenderUnOpen;
         
        }
        /// <summary>
        /// True when the unit text begins with either currency-unit prefix; a null unit would
        /// throw, so the caller checks Unit for null first.
        /// </summary>
        public static bool IsCNYByUnit(string strUnit)
        {
            return (strUnit.StartsWith("元") || strUnit.StartsWith("万元"));
        }
        /// <summary>
        /// Copies the image into a new 59x23 bitmap and disposes the source, so the caller must not
        /// use the passed image afterwards.
        /// </summary>
        private static Bitmap ScaleFlag(Image source)
        {
            using (source)
            {
                return new Bitmap(source, 59, 23);
            }
        }
        /// <summary>
        /// Columns are added in a fixed order: a zero-width header-height column, the status flag
        /// column, bidder name, decryption time and a remark column that fills free space. Rows
        /// come from GetSupplierListRemoveUnTender, and SetOlvStyle runs last so that it reaches
        /// every added column.
        /// </summary>
        public static void CreatePrequalificationBidOpenningResultTotalGrid(BidOpeningResult bor, ObjectListView olv)
        {
           
            // Keys 2, 4, 8 and 16 must match the integers the status aspect getter returns for
            // abandoned, failed, opened and unopened respectively.
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(2,
                ScaleFlag(Resources.tenderAbandoned),
                "", Color.FromArgb(255, 36, 162, 215));

            flagRender.Add(4,
                ScaleFlag(Resources.tenderOpenFailed),
                "", Color.FromArgb(255, 36, 162, 215));
            flagRender.Add(8,
               ScaleFlag(Resources.tenderOpenSucceed),
               "", Color.FromArgb(255, 36, 162, 215));
            flagRender.Add(16,
                ScaleFlag(Resources.tenderUnOpen),
                "", Color.FromArgb(255, 36, 162, 215));

            // Zero width hides this column, while its vertical header text makes the header row
            // taller, up to _headerHeight.
            OLVColumn olvColumnStatusHeight = new OLVColumn() { Text = "我是为了增加标题栏高度", IsHeaderVertical = true }; //IsHeaderVertical---指定高度
            //提供一个常量 指定标题栏高度
            olvColumnStatusHeight.Width = olvColumnStatusHeight.MinimumWidth = olvColumnStatusHeight.MaximumWidth = 0;
            olv.HeaderMaximumHeight = _headerHeight;

            //添加列并格式化 “状态 投标人 解密时间 备注”          
            OLVColumn olvColumnStatus = new OLVColumn()
            {
                WordWrap = true,
                Text = "状态",  //设置文本前自动换行 没搞明白为啥有作用
                Renderer = flagRender
            };
            // Maps the status string to a flag key; for example, a supplier with WasteBidStatus
            // "01" yields 2 and gets the abandoned icon. A row that is not a Supplier makes
            // GetBidOpeningStr throw, which is logged and shown as an empty cell.
            olvColumnStatus.AspectGetter = delegate (object obj) //color
            {
                try
                {
                    Model.Supplier supplier = obj as Supplier;
                    string bidOpeniongStr = GetBidOpeningStr(supplier);

                    if (bidOpeniongStr == TenderAbandoned) //已废标
                    {
                        return 2;
                    }
                    else if (bidOpeniongStr == TenderOpenSucceed) //开标成功
                    {
                        return 8;
                    }
                    else if (bidOpeniongStr == TenderOpenFailed)  //开标失败 -待扩展
                    {
                        return 4;
                    }
                    else if (bidOpeniongStr == TenderUnOpen)   //未谈妥 -待扩展
                    {
                        return 16;
                    }

                    return "";
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message, e);
                    return "";
                }
            };
            // Giving width, minimum and maximum the same 80 pixels pins the column so it cannot be
            // resized.
            olvColumnStatus.Width = olvColumnStatus.MinimumWidth = olvColumnStatus.MaximumWidth = 80;
            olvColumnStatus.TextAlign = HorizontalAlignment.Center;

            var supplierNameCol = (new OLVColumn()
            {
                WordWrap = true,
                Text = "投标人",
                AspectName = "SupplierName",
                Width = 280,
                MinimumWidth = 280
            });
            var signTimeCol = (new OLVColumn()
            {
                Text = "标书解密时间",
                AspectName = "BidOpeningTime",
                Width = 200,
                MinimumWidth = 200,
                MaximumWidth = 200,
                TextAlign = HorizontalAlignment.Center                
            });

            var wasteBidVCol = (new OLVColumn()
            {
                WordWrap = true,
                Text = "备注",
                AspectName = "WasteBidReason",
                MinimumWidth = 200,
                FillsFreeSpace = true
            });

            olv.Columns.Add(olvColumnStatusHeight);
            olv.Columns.Add(olvColumnStatus);
            olv.Columns.Add(supplierNameCol);
            olv.Columns.Add(signTimeCol);
            olv.Columns.Add(wasteBidVCol);
            olv.SetObjects(bor.GetSupplierListRemoveUnTender());

            // 大小设定
            SetOlvStyle(olv);

        }

        /// <summary>
        /// 生成总的开标记录列表
        /// </summary>
        /// <param name="olv"></param>
        public static void CreateBidOpenningResultTotalGrid(BidOpeningResult bor, ObjectListView olv)
        {
            // The image list is keyed by the status strings; the flag renderer below uses its own
            // scaled copies of the same resources.
            SetOLVImageList(olv);
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(2,
                ScaleFlag(Resources.tenderAbandoned),
                "", Color.FromArgb(255, 36, 162, 215));

            flagRendererEx.Add(4,
                ScaleFlag(Resources.tenderOpenFailed),
                "", Color.FromArgb(255, 36, 162, 215));
            flagRendererEx.Add(8,
               ScaleFlag(Resources.tenderOpenSucceed),
               "", Color.FromArgb(255, 36, 162, 215));
            flagRendererEx.Add(16,
                ScaleFlag(Resources.tenderUnOpen),
                "", Color.FromArgb(255, 36, 162, 215));

            List<Model.Supplier> suppliers = bor.GetAllSupplierBidPriceInfoList();
            // Returns the column titles and, through the out parameter, refills the static
            // _priceItems. That list later decides which columns turn red and are widened, and
            // OlvSizeChange needs it already filled.
            List<string> priceItems = bor.GetAllPriceItemTitleNames(out _priceItems);
            List<OLVColumn> olvColumns = new List<OLVColumn>();

            // As in the prequalification grid, this zero-width column only serves to raise the
            // header height.
            OLVColumn olvColumnStatusHeight = new OLVColumn() { Text = "我是为了增加标题栏高度", IsHeaderVertical = true }; //IsHeaderVertical---指定高度
            //提供一个常量 指定标题栏高度
            olvColumnStatusHeight.Width = olvColumnStatusHeight.MinimumWidth = olvColumnStatusHeight.MaximumWidth = 0;
            olvColumns.Add(olvColumnStatusHeight);

            olv.HeaderMaximumHeight = _headerHeight;
            //添加列并格式化 “状态 投标人 解密时间 备注”          
            OLVColumn olvColumnStatus = new OLVColumn()
            {

                Text = "状态",

                TextAlign = HorizontalAlignment.Center,
                Renderer = flagRendererEx
            };





            // Same status-to-key mapping as the prequalification grid, including the logged empty
            // result for rows that are not suppliers.
            olvColumnStatus.AspectGetter = delegate (object obj) //color
            {
                try
                {
                    Model.Supplier supplier = obj as Model.Supplier;
                    string bidOpeniongStr = GetBidOpeningStr(supplier);
                    if (bidOpeniongStr == TenderAbandoned) //已废标
                    {
                        return 2;
                    }
                    else if (bidOpeniongStr == TenderOpenSucceed) //开标成功
                    {
                        return 8;
                    }
                    else if (bidOpeniongStr == TenderOpenFailed)  //开标失败 -待扩展
                    {
                        return 4;
                    }
                    else if (bidOpeniongStr == TenderUnOpen)   //未谈妥 -待扩展
                    {
                        return 16;
                    }

                    return "";
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message, e);
                    return "";
                }
            };
            olvColumnStatus.Width = olvColumnStatus.MaximumWidth = olvColumnStatus.MinimumWidth = 80;

            olvColumns.Add(olvColumnStatus);


            OLVColumn supplierNameCol =(new OLVColumn()
            {
                Text = "投标人",
                AspectName = "SupplierName",
                Width = 280,
                MinimumWidth = 280
            });
           
            olvColumns.Add(supplierNameCol);

            // Dynamic columns start at index 2 of the title list, so the first two titles get no
            // column here. Each column's header text is the name its aspect getter later matches
            // against price items.
            for (int j = 2; j < priceItems.Count; j++)
            {
                //创建动态列
                OLVColumn column = new OLVColumn() { Text = priceItems[j] };
                // For each bid price entry, the entry's own item is checked first and then its
                // sub-items. The first name equal to the column text supplies the cell; if nothing
                // matches, the cell is an empty string.
                column.AspectGetter = delegate (object obj) //color
                {
                    try
                    {
                        Model.Supplier supplier = obj as Model.Supplier;
                        foreach (WELRITEC.PriceModels.BidPriceInfo bidPriceInfo in supplier.BidPriceList.BidPriceItems)//对投标报价信息 进行遍历
                        {
                            if ((string)bidPriceInfo.PriceItem.Name == column.Text)
                            {
                                // Currency units get a two-line money string. A value whose unit
                                // starts with 万元 is first scaled, so "1.5" becomes 15000.0 before
                                // formatting; text that does not parse as a decimal is formatted
                                // unchanged.
                                if (bidPriceInfo.PriceItem.Unit != null && IsCNYByUnit(bidPriceInfo.PriceItem.Unit.ToString()))
                                {
                                    string moneyValue = (string)bidPriceInfo.PriceItem.Value;
                                    decimal wanValue;
                                    if (bidPriceInfo.PriceItem.Unit.ToString().StartsWith("万元") && decimal.TryParse(moneyValue, out wanValue))
                                    {
                                        moneyValue = (wanValue * 10000m).ToString();
                                    }
                                    return CreateMoneyStr(moneyValue);
                                }
                                else
                                {
                                    // Non-currency values are returned raw, and the first such
                                    // read switches the whole column to right alignment.
                                    column.TextAlign = HorizontalAlignment.Right;
                                    return bidPriceInfo.PriceItem.Value;
                                }



                            }
                            // Sub-item matches return the raw value with no currency formatting.
                            foreach (WELRITEC.PriceModels.PriceItem priceItemX in bidPriceInfo.PriceItems)
                            {
                                if ((string)priceItemX.Name == column.Text)
                                {
                                    return priceItemX.Value;
                                }

                            }
                        }

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog(e.Message, e);
                        return "";
                    }

                    return "";
                };
                olvColumns.Add(column);

            }

            // Trailing blank column that fills free space; it also guarantees at least one column
            // after the three fixed ones that OlvSizeChange divides width among.
            OLVColumn emptyColumn = new OLVColumn()
            {
                MinimumWidth = 0,
                FillsFreeSpace = true,
                Text = ""
            };

            olvColumns.Add(emptyColumn);


            // WordWrap is set on every column so the two-line money strings can wrap inside their
            // cells.
            foreach (OLVColumn olvColumn in olvColumns)
            {
                olv.Columns.Add(olvColumn);
                olvColumn.WordWrap = true;
            }

            // Objects must be set before the coloring loop below, which walks olv.Items.
            olv.SetObjects(suppliers);

            // 大小设定
            SetOlvStyle(olv);


            //将需要修改的列进行修改
            for (int j = 0; j < olv.Columns.Count; j++)
            {
                //列名是否为人民币价格项名称
                if(_priceItems.Contains(olv.Columns[j].Text))
                {
                    // Colors each existing row's cell red in every column whose header appears in
                    // _priceItems; only rows present at this point are affected.
                    for (int i = 0; i < olv.Items.Count; i++)
                    {
                        olv.GetSubItem(i, j).ForeColor = Color.Red;                        
                    }
                }                
            }

            // Widths are recomputed after styling and coloring, and grouping is applied last.
            OlvSizeChange(olv);

            // 分组
            IsNeedGroup(olv, bor, supplierNameCol);
        }

        /// <summary>
        /// Builds an image list whose keys are the four status strings and assigns it as the grid's
        /// small image list.
        /// </summary>
        private static void SetOLVImageList(ObjectListView olv)
        {
            ImageList imageList = new ImageList();
            imageList.Images.Add(Resources.tenderAbandoned);
            imageList.Images.SetKeyName(imageList.Images.Count - 1, TenderAbandoned);
            imageList.Images.Add(Resources.tenderOpenSucceed);
            imageList.Images.SetKeyName(imageList.Images.Count - 1, TenderOpenSucceed);
            imageList.Images.Add(Resources.tenderOpenFailed);
            imageList.Images.SetKeyName(imageList.Images.Count - 1, TenderOpenFailed);
            imageList.Images.Add(Resources.tenderUnOpen);
            imageList.Images.SetKeyName(imageList.Images.Count - 1, TenderUnOpen);
            olv.SmallImageList = imageList;
        }

        /// <summary>
        /// Gives every current column a centered, non-editable header with a 14-pixel font and
        /// light background, so it must run after all columns are added.
        /// </summary>
        private static void SetOlvStyle(ObjectListView olv)
        {
            // 标题字样格式设置
            Font font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            foreach (OLVColumn column in olv.Columns)
            {
                column.HeaderTextAlign = HorizontalAlignment.Center;
                column.IsEditable = false;
                column.HeaderFormatStyle = new HeaderFormatStyle();
                column.HeaderFormatStyle.SetFont(font);
                column.HeaderFormatStyle.SetBackColor(Color.FromArgb(236, 242, 247));
                // On each header draw, the delegate sets a 1-pixel frame of a fixed color on the
                // state style.
                column.HeaderDrawing = (g, r, columnIndex, column1, isPressed, stateStyle) =>
                {
                    stateStyle.FrameWidth = 1.0f;
                    stateStyle.FrameColor = Color.FromArgb(218, 225, 238);
                    return true;
                };
            }

        }

        /// <summary>
        /// 创建带有人民币符号及大写的字符串
        /// </summary>        
        private static string CreateMoneyStr(string str)
        {
            // Produces a first line with the yuan sign and the digits, a line break, then the
            // uppercase form from ConvertUpperPrice; if conversion fails, the second line ends
            // right after its label.
            return "小写：¥" + str + "\r\n大写：" + ConvertUpperPrice(str);
        }
        /// <summary>
        /// 用户界面将阿拉伯数字转换为汉语大写的数字表达
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            // Parses with decimal.Parse and hands the value to RMBConvert.RMBMoney; any exception,
            // such as unparseable text, yields an empty string instead of breaking the cell.
            try
            {
                var parseDecimal = decimal.Parse(lowerPrice);
                var rmb = new Comm.Library.RMBConvert();
                return rmb.RMBMoney(parseDecimal);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置表格样式
        /// </summary>
        /// <param name="olv"></param>
        public static void OlvSizeChange(ObjectListView olv)
        {
            // 前三列为固定列，仅平分其余列的列宽
            int presetColNum = 3;
            // Sums the first three column widths (0 + 80 + 280 = 360 in the total grid). The rest
            // of the control width is split evenly and the last column takes the remainder; for
            // example, width 1000 with six columns gives 213, 213 and 214.
            int rmbColNum = 0;
            for (int j = 0; j < presetColNum; j++)
            {
                rmbColNum += olv.Columns[j].Width;
            }
            int width = (olv.Width - rmbColNum) / (olv.Columns.Count - presetColNum);
            for (int j = presetColNum; j < olv.Columns.Count; j++)
            {
                //设置列宽
                if (j == olv.Columns.Count - 1)
                {
                    olv.Columns[j].Width = olv.Width - rmbColNum - (olv.Columns.Count - presetColNum - 1) * width;
                }
                else
                {
                    olv.Columns[j].Width = width;
                }
            }
            // Then any column whose header is in _priceItems is reset to 340 pixels, overriding
            // the even split, every non-fixed column gets a 100-pixel minimum, and the last column
            // fills free space.
            for (int j = presetColNum; j < olv.Columns.Count; j++)
            {
                //列名是否为人民币价格项名称
                if (_priceItems.Contains(olv.Columns[j].Text))
                {
                    olv.Columns[j].Width = 340;
                }

                ((OLVColumn)olv.Columns[j]).MinimumWidth = 100;
            }
            ((OLVColumn)olv.Columns[olv.Columns.Count - 1]).FillsFreeSpace = true;
            
        }

        /// <summary>
        /// 是否分组
        /// </summary>
        /// <param name="olv"></param>
        /// <param name="bor"></param>
        /// <param name="column"></param>
        private static void IsNeedGroup(ObjectListView olv, BidOpeningResult bor, OLVColumn column)
        {
            // Grouping switches on as soon as one supplier in the untendered-removed list has
            // IsMultiPrice. Rows are then grouped by the given column in ascending order, with an
            // item count in each group header, and all grid lines are turned off; the loop stops
            // at the first match.
            List<Model.Supplier> suppliers = bor.GetSupplierListRemoveUnTender();
            foreach (Model.Supplier supplier in suppliers)
            {
                if (supplier.IsMultiPrice)
                {
                    // 修改列头
                    olv.ShowGroups = true;
                    olv.ShowItemCountOnGroups = true;
                    olv.GroupWithItemCountFormat = "{0} [{1} 个]";
                    olv.BuildGroups(column, SortOrder.Ascending);
                    olv.GridLineStyle.HasLeftLine = false;
                    olv.GridLineStyle.HasTopLine = false;
                    olv.GridLineStyle.HasRightLine = false;
                    olv.GridLineStyle.HasBottomLine = false;

                    break;
                }
            }
        }

    }
}
