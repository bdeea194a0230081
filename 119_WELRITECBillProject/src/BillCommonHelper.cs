/*
 * Keeps shared static state and helpers for bill editing: the current bid's working folder and the
 * file paths built from it, template folder paths and code constants per bill type, parsing and
 * merging of values, loading of the bid file index, and ObjectListView styling. The path
 * properties read the working folder on every access, so BidEditPath should be set before they or
 * ReadBidIndexFile are used. Template paths, by contrast, are fixed once, when first read. The PDF
 * preview control is created on demand and then shared.
 */
using Comm.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.PDFSignatureLibrary;
using Comm.Library.XML;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Comm.Library.Log;
using System.Windows.Forms;
using WELRITEC.FormBase;

namespace WELRITEC.BillProject
{
    public static class BillCommonHelper
    {
        /// <summary>
        /// Export model file names, one constant per bill type, used as plain compile-time strings.
        /// </summary>
        public struct ExportBillFileName
        {
            public const string LORRONIX_TXT = "HBBillExModel.txt";
            public const string RALVOBEX_TXT = "RALVOBEXBillExModel.txt";
            public const string YT_TXT = "YTBillExModel.txt";
            public const string BQZB_TXT = "YTBillExModel.txt";
            public const string TD_TXT = "TDBillExModel.txt";
            public const string SX_TXT = "SXBillExModel.txt";
            public const string HN_TXT = "HNBillExModel.txt";
            public const string ZJNY_TXT = "ZJNYBillExModel.txt";
        }

        /// <summary>
        /// Holds one template folder per bill type. All are rooted at the bid maker template path,
        /// and each ends with a directory separator so a file name can be appended directly.
        /// </summary>
        public class BillTemplateDbPath
        {
            private static readonly string ytBillTemplateDbPath;

            public static string YtBillTemplateDbPath
            {
                get { return ytBillTemplateDbPath; }
            }

            private static readonly string ralvobexBillTemplateDbPath;

            public static string RalvobexBillTemplateDbPath
            {
                get { return ralvobexBillTemplateDbPath; }
            }

            private static readonly string bqzbBillTemplateDbPath;

            public static string BqzbBillTemplateDbPath
            {
                get { return bqzbBillTemplateDbPath; }
            }

            private static readonly string hbbillTemplateDbPath;

            public static string HbbillTemplateDbPath
            {
                get { return hbbillTemplateDbPath; }
            }

            private static readonly string tdbillTemplateDbPath;

            public static string TdbillTemplateDbPath
            {
                get { return tdbillTemplateDbPath; }
            }

            private static readonly string sxbillTemplateDbPath;

            public static string SxbillTemplateDbPath
            {
                get { return sxbillTemplateDbPath; }
            }

            private static readonly string hnbillTemplateDbPath;

            public static string HnbillTemplateDbPath
            {
                get { return hnbillTemplateDbPath; }
            }

            private static readonly string zjnybillTemplateDbPath;

            public static string ZjnybillTemplateDbPath
            {
                get { return zjnybillTemplateDbPath; }
            }

            /// <summary>
            /// The static constructor runs once, before the first read of any of these properties,
            /// so the template root is read at that moment and later changes to it are not seen.
            /// For example, a root of /tpl gives /tpl/YTBillTemplate/ where the separator is a
            /// forward slash. The HB path uses the folder named BillTemplate, with no prefix.
            /// </summary>
            static BillTemplateDbPath()
            {
                ytBillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "YTBillTemplate" + Path.DirectorySeparatorChar;
                ralvobexBillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "RALVOBEXBillTemplate" + Path.DirectorySeparatorChar;
                bqzbBillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "BQZBBillTemplate" + Path.DirectorySeparatorChar;
                hbbillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "BillTemplate" + Path.DirectorySeparatorChar;
                tdbillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "TDBillTemplate" + Path.DirectorySeparatorChar;
                sxbillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "SXBillTemplate" + Path.DirectorySeparatorChar;
                hnbillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "HNBillTemplate" + Path.DirectorySeparatorChar;
                zjnybillTemplateDbPath = WELRITEC.BaseLibrary.ApplicationConsts.GetBidMakerTemplatePath() + Path.DirectorySeparatorChar + "ZJNYBillTemplate" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Working folder of the bid being edited. It starts empty and is the base of the bill xml,
        /// pdf, mdb and DocProps paths.
        /// </summary>
        private static string bidEditPath = string.Empty;
        public static string BidEditPath
        {
            get { return bidEditPath; }
            set
            {
                // Null or empty values are ignored and the previous folder is kept. Doubled
                // backslashes collapse into single ones, so C:\\Bid\\Edit becomes C:\Bid\Edit.
                if (!string.IsNullOrEmpty(value))
                    bidEditPath = value.Replace("\\\\", "\\");
            }
        }
        public static string BidEditDirectory { get; set; }

        /// <summary>
        /// Computed on every read from BidEditPath, so it follows the current folder. While the
        /// folder is still empty, Path.Combine yields just bill.xml.
        /// </summary>
        public static string BillXmlFilePath { get { return Path.Combine(BidEditPath, "bill.xml"); } }

        public static string BillPdfFilePath { get { return Path.Combine(BidEditPath, BillPdfFileName); } }

        public static string BillPdfFileId { get { return "bill"; } }

        /// <summary>
        /// Built from BillPdfFileId, so the id and the file name stay in step, giving bill.pdf.
        /// </summary>
        public static string BillPdfFileName { get { return BillPdfFileId + ".pdf"; } }

        public static string BillDbFilePath { get { return Path.Combine(BidEditPath, "bill.mdb"); } }

        public static string DocPropsPath
        {
            get
            {
                // Reads the backing field directly, which is the same value the BidEditPath getter
                // returns.
                return Path.Combine(bidEditPath, "DocProps.xml");
            }
        }

        /// <summary>
        /// Name of the bid file index kept in the working folder, as read by ReadBidIndexFile.
        /// </summary>
        public const string NEW_TENDER_DOCUMENT_XML_NAME = "BidFileIndexTree.xml";

        /// <summary>
        /// Root element name passed when that index file is deserialized.
        /// </summary>
        public const string BID_FILE_INDEX_XML_ROOT_NAME = "bidFileItemList";

        /// <summary>
        /// 从字符串到值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T GetTValue<T>(this string str, ref bool isNormalChange) where T : IConvertible
        {
            // Dispatches on the short type name, so only int and double are parsed. Any other T
            // returns its default, for example null for string.
            switch (typeof(T).Name)
            {
                case "Int32":
                    int parseInt = 0;
                    // TryParse leaves 0 when the text is null, empty or not a number, so "abc"
                    // yields 0 rather than an exception. The value is boxed to object to reach T.
                    int.TryParse(str, out parseInt);
                    return (T)(object)parseInt;

                case "Double":
                    double parseDouble = 0;
                    double.TryParse(str, out parseDouble);
                    return (T)(object)parseDouble;

                default:
                    return default(T);
            }
        }

        /// <summary>
        /// 数据合并(t1+t2)
        /// 由于（String+String == String）,保留引用关系
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static T CombineValue<T>(object t1, object t2) where T : IConvertible
        {
            // Null inputs become the boxed default of T: 0 for int and 0.0 for double. For string
            // they stay null, and the String branch handles that itself.
            t1 = t1 ?? default(T);
            t2 = t2 ?? default(T);

            switch (typeof(T).Name)
            {
                case "Int32":
                    // Both sides are converted to int and summed, so "3" and 4 give 7.
                    int value = Convert.ToInt32(t1) + Convert.ToInt32(t2);
                    return (T)(object)value;

                case "Double":
                    // The double case joins digits as text rather than adding them. If t1 has no
                    // decimal point, one is appended, and then t2 is written after it. For
                    // example, t1 = 12 and t2 = 5 give "12." + "5" = 12.5; t1 = 3.1 and t2 = 4
                    // give 3.14; a null t1 becomes 0, so t2 = 5 gives 0.5. The parse relies on the
                    // current culture accepting a period as the decimal separator.
                    if (t1.ToString().Split('.').Count() == 1)
                    {
                        t1 = (t1 == null ? null : t1.ToString()) + ".";
                    }
                    string item = (t1 == null ? null : t1.ToString()) + t2.ToString();
                    double valued = (double)Convert.ChangeType(item, typeof(double));
                    return (T)(object)valued;

                case "String":
                    t1 = t1 ?? string.Empty;
                    // Text is joined with a newline only when t2 has content. "a" and "b" give
                    // "a\nb", while "a" with a null or empty t2 stays "a". A null t1 counts as
                    // empty.
                    string valueString = (t1 == null ? null : t1.ToString()) +
                        ((t2 == null || (string)t2 == string.Empty) ? string.Empty
                        : "\n" + (t2 == null ? null : t2.ToString()));
                    return (T)(object)valueString;

                default:
                    return default(T);
            }
        }

        public static T ChangeData<T>(DataRow row, string name) where T : new()
        {
            T t = default(T);
            // DBNull yields default(T) without parsing.
            if (!(row[name] is DBNull))
            {
                // The branch is chosen by searching for "double" or "int" in the lowercased full
                // type name. Unparsable text yields 0 through TryParse, and a T whose name
                // contains neither word returns default(T).
                string typeName = typeof(T).ToString();

                if (typeName.ToLower().Contains("double"))
                {
                    double value = 0;
                    double.TryParse(row[name].ToString(), out value);
                    t = (T)(object)value;
                }
                else if (typeName.ToLower().Contains("int"))
                {
                    int value = 0;
                    int.TryParse(row[name].ToString(), out value);
                    t = (T)(object)value;
                }
            }

            return t;
        }

        /// <summary>
        /// 读取标书文件索引
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> ReadBidIndexFile()
        {
            List<BidFileIndexItem> items = new List<BidFileIndexItem>();

            // Uses the backing field, so the working folder should already be set. If the folder
            // does not exist it is created before the index file is looked up.
            string bidDocPath = bidEditPath;
            if (!Directory.Exists(bidDocPath))
            {
                Directory.CreateDirectory(bidDocPath);
            }

            bidDocPath = bidDocPath + Path.DirectorySeparatorChar + NEW_TENDER_DOCUMENT_XML_NAME;
            if (!File.Exists(bidDocPath))
            {
                // With no index file yet, an empty list is returned rather than null.
                return items;
            }
            // The XML root is expected to be bidFileItemList, the same constant used for this
            // index file.
            items = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(
                bidDocPath, BID_FILE_INDEX_XML_ROOT_NAME);
            return items;
        }

        /// <summary>
        /// 配置ObjectListView的显示样式
        /// </summary>
        public static void SetOLVGridSttyle(ObjectListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            // Colors, fonts and sizes all come from Res.TableStyles, which gives every styled list
            // the same look.
            olvListView.AlternateRowBackColor = Res.TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = Res.TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = Res.TableStyles.TABLE_CELL_FORCECOLOR;

            HeaderStateStyle headerStateStyle = new HeaderStateStyle();
            headerStateStyle.Font = Res.TableStyles.TABLE_HEADER_FONT;
            headerStateStyle.ForeColor = Res.TableStyles.TABLE_HEADER_FROCECOLOR;
            headerStateStyle.BackColor = Res.TableStyles.TABLE_HEADER_BACKCOLOR;
            headerStateStyle.FrameColor = Res.TableStyles.TABLE_GRIDLINE_COLOR; //边框颜色
            headerStateStyle.FrameWidth = 0.25F;

            // The same state object serves the hot, normal and pressed states, so the header does
            // not change appearance on hover or click.
            headerFormatStyle.Hot = headerStateStyle;
            headerFormatStyle.Normal = headerStateStyle;
            headerFormatStyle.Pressed = headerStateStyle;
            olvListView.HeaderFormatStyle = headerFormatStyle;
            olvListView.FullRowSelect = true;

            // Lines are drawn on all four sides of each cell, in the gridline color that is also
            // used for the header frame.
            olvListView.GridLineStyle = new TGridLineStyle()
            {
                HasBottomLine = true,
                HasLeftLine = true,
                HasRightLine = true,
                HasTopLine = true,
                LineColor = Res.TableStyles.TABLE_GRIDLINE_COLOR
            };
            olvListView.SelectedBackColor = Res.TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = Res.TableStyles.TABLE_CELL_FORCECOLOR;
            // Equal minimum and maximum values fix the header height at 35, while rows are 30
            // high.
            olvListView.HeaderMaximumHeight = 35;
            olvListView.HeaderMinimumHeight = 35;
            olvListView.RowHeight = 30;
        }

        //PricePackId
        public static string PricePackId { get; set; }

        //锁定标记 主要是限制取消对清单的锁定（在NSDataXmlEdit.SetSelectBill方法中使用）
        public static bool IsPack { get; set; }

        public static BidFileIndexItem PriceFileItem { get; set; }

        /// <summary>
        /// Codes are not contiguous; the Valletia code is "10" and ZJNY is "13".
        /// </summary>
        public struct BillListType
        {
            public const string LORRONIX_BILL = "01";

            public const string RALVOBEX_BILL = "02";

            public const string YT_BILL = "03";

            public const string BQZB_BILL = "04";

            public const string TD_BILL = "05";

            public const string SX_BILL = "06";

            public const string ZJNY_BILL = "13";

            public const string HN_BILL = "10"; //河南省的清单
        }

        private static CtrlPDFPreview pdfEdit;

        public static CtrlPDFPreview PdfInstance
        {
            // Created on the first read and reused on every later read, so all callers share one
            // preview control.
            get { return pdfEdit ?? (pdfEdit = new CtrlPDFPreview()); }
        }

        public const string CONFIG_XML_NAME = "TotalExcelConfig.xml";

        public const string STATICTICS_CONFIG_XML_NAME = "StatisticsConfig.xml";

        public const string TOTAL_CHECK_CONFIG_XML_NAME = "TotalCheckConfig.xml";

        /// <summary>
        /// Outcome codes for an import. SUCCESS is the first member and is therefore the enum's
        /// default value.
        /// </summary>
        public enum IMPORT_RESULT
        {
            SUCCESS,
            ANALYSIS_ERROR,
            MATCH_FAIL,
            MATCH_FAIL_OTHER
        }

        /// <summary>
        /// Selects which panel to show, either the view panel or the rich panel.
        /// </summary>
        public enum ShowPanelEm
        {
            VIEW_PANEL,
            RICH_PANEL
        }
    }
}
