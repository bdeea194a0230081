/*
 * Serves as the single shared hub that the project-management screens call for both UI plumbing
 * and server access. It holds fixed code tables that map bulletin-type codes to display names,
 * control class names and other codes. It also has helpers that build and embed controls by
 * reflection, set up ObjectListView columns and styling, fill combo boxes, and format money and
 * dates. Nearly every other method forwards to the project-management service or the general file
 * service. Each of these reads the access token of the logged-in account from Constants at call
 * time, so login must finish before any of them is used. Error text comes back through a ref
 * string that is handed on to the service.
 */
using Comm.Controls;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.GeneralFileService;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using PDF.Helper;
using PDF.Interface;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WELRITEC.ProjectManage
{
    /// <summary>
    /// Callers reach the shared instance through Manager. The two service fields are created from
    /// their factories once, when that instance is built, and are then used by every wrapper below.
    /// </summary>
    public class FrmMainControl
    {
        // 项目管理服务 
        IProjectManageService _projectManageService = ProjectManageServiceFactory.GetProjectService();

        /// <summary>
        /// Lock object for the lazy creation in Manager. It is static, so every caller contends on
        /// the same object.
        /// </summary>
        private static readonly object _padlock = new object();
        /// <summary>
        /// Holds the one lazily created instance. It stays null until Manager is first read.
        /// </summary>
        private static FrmMainControl _instance = null;
        //静态属性
        public static FrmMainControl Manager
        {
            get
            {
                // This first check skips the lock entirely once the instance exists, so later
                // reads cost only a field read.
                if (FrmMainControl._instance == null)
                {
                    lock (FrmMainControl._padlock)
                    {
                        // This second check runs under the lock. If two threads both passed the
                        // outer check, only the first one to enter constructs the instance, and
                        // the second finds it already set.
                        if (FrmMainControl._instance == null)
                        {
                            FrmMainControl._instance = new FrmMainControl();
                        }
                    }
                }
                return FrmMainControl._instance;
            }
        }

        //窗体实例
        public Dictionary<string, string> FormInstances = new Dictionary<string, string>
        {
            {"00","CtrlBulletinList" },
            {"01","CtrlBiddingNoticeConditions" },
            {"02","CtrlBiddingNoticeOverview"},
            { "03","CtrlObtainingFiles"},
            {"04","CtrlQualiReqMain"},
            {"05","" },
            {"06","" },
            {"07","CtrlOther"},
            {"08","CtrlMonitorDepartment"},
            {"09","CtrlContactInfo"},
            {"10","" }
        };

        //标段详情窗口
        public Dictionary<string, string> BulletinDetailsInstance = new Dictionary<string, string>
        {
            {"01","WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.CtrlBulletinDetails" },
            {"21","WELRITEC.ProjectManage.Views.ProjectManage.Tendering.QualificationExamBulletin.CtrlQualificationExamBulletinDetails" }
        };

        /// <summary>
        /// Maps bulletin-type codes to their Chinese display names. Only four codes are listed
        /// here, so GetBulletinTypeName returns an empty string for any code that DicBulletinType
        /// knows but this table does not.
        /// </summary>
        public Dictionary<string, string> BulletinTypes = new Dictionary<string, string>
        {
            { "01","招标公告"},
            { "05","候选人公示"},
            { "06","中标结果公示"},
            { "21","资审公告"}
        };


        /// <summary>
        /// Translates bulletin-type codes into a second code set. The mapping is many-to-one: "31",
        /// "32" and "33" all give "10202". Because of this it cannot be inverted to recover the
        /// original code.
        /// </summary>
        public Dictionary<string, string> DicBulletinType = new Dictionary<string, string>
        {
            { "01","102" },
            { "11","10206"},
            { "21","10201"},
            { "31" ,"10202"},
            { "32","10202"},
            { "33","10202"},
            { "41","10210"},
            { "101","10211"},
            { "05","10207"},
            { "06","10203"},
            { "43","10212"},
            { "50","10213"},
            { "42","10205"}
        };

        //字典数据
        private DataItemList dataItemList = null;

        //获取公告类型名称
        public string GetBulletinTypeName(string bulletinType)
        {
            // Does a linear scan that amounts to a dictionary lookup with an empty-string
            // fallback. For example, "05" returns "候选人公示". A null or unknown code matches no key
            // and falls through to the empty result.
            foreach (KeyValuePair<string, string> item in BulletinTypes)
            {
                if (item.Key == bulletinType)
                {
                    return item.Value;
                }
            }
            // An empty string, not null, signals that the code was not found, so callers can
            // display the result directly.
            return string.Empty;
        }

        /// <summary>
        /// This is a plain cached slot with no loading logic. Neither GetDateItem nor
        /// GetDataItemList writes to it, so it holds whatever a caller last assigned, or null.
        /// </summary>
        public DataItemList DataItemList
        {
            get
            {
                return dataItemList;
            }
            set
            {
                dataItemList = value;
            }
        }

        //服务端管理
        IGeneralFileService _generalFileService = GeneralFileServiceFactory.GetGeneralFileService();

        /// <summary>
        /// 获取字典数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataItemList GetDateItem(string fileName)
        {
            // The result stays null when the file is absent. A null return therefore means "no
            // file", not an empty list.
            DataItemList resultDataItemList = null;
            if (File.Exists(fileName))
            {
                // Deserializes the XML with "dataItemList" as the expected root name. Exceptions
                // are not caught here, unlike in GetDataItemList, so a malformed file throws to
                // the caller.
                resultDataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName, "dataItemList");
            }
            return resultDataItemList;
        }

        /// <summary>
        /// 生成窗体
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public Control GetInstance(string fullName, object[] parameters, string dllName = null)
        {
            // Every failure is logged and turned into a null return: a missing assembly, a missing
            // type, a constructor mismatch, or an object that is not a Control. Callers must test
            // for null before embedding the result.
            try
            {
                object obj;
                // When a dll name is given, the control comes from that separate assembly instead
                // of the running one.
                if (!string.IsNullOrEmpty(dllName))
                {
                    // Loads the assembly from the application's startup folder by file path. Only
                    // a bare file name, or a path relative to that folder, works here.
                    Assembly assembly = Assembly.LoadFile(Path.Combine(System.Windows.Forms.Application.StartupPath, dllName));
                    Type type = assembly.GetType(fullName);
                    // Discards the caller's parameters and always passes these three Constants
                    // values. Any type loaded this way must therefore have a constructor taking
                    // exactly the membership app, the tender project info and the pack info, in
                    // that order.
                    parameters = new object[] { Constants.MembershipApp, Constants.tenderProjectInfo, Constants.packInfo };
                    // If GetType found nothing, type is null. Activator then throws, and the catch
                    // below turns that into a null result.
                    obj = Activator.CreateInstance(type, parameters);
                }
                else
                {
                    // Searches the running assembly with ignoreCase set to true, so the full name
                    // may differ in letter case. The caller's parameters pick the constructor. A
                    // type that is not found yields null rather than an exception.
                    obj = Assembly.GetExecutingAssembly().CreateInstance(fullName, true, BindingFlags.Default, null, parameters, null, null);
                }

                // A null obj casts to a null Control without error. An object of the wrong type
                // throws InvalidCastException, which is caught below.
                return (Control)obj;
            }
            catch (Exception ex)
            {
                // The log entry keeps the exception, while the caller only sees null.
                LogHelper.WriteLog("生成窗体异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 动态化EXE（窗体）
        /// </summary>
        /// <typeparam name="Form"></typeparam>
        /// <param name="nameSpace"></param>
        /// <param name="className"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public Form GetInstance<Form>(string nameSpace, string className, object[] parameters)
        {
            // Builds the full type name from its two parts with a single dot, for example a
            // namespace plus "CtrlOther". The generic parameter named Form shadows the WinForms
            // Form type inside this method.
            string fullName = nameSpace + "." + className;
            // Uses the same case-insensitive lookup in the running assembly as the non-generic
            // overload. Here nothing is caught, so constructor or lookup failures propagate to the
            // caller.
            object objectFromDLL = Assembly.GetExecutingAssembly().CreateInstance(fullName, true, BindingFlags.Default, null, parameters, null, null);
            // A type name that is not found yields a null object, which casts to null for a
            // reference type argument.
            return ((Form)objectFromDLL);
        }

        //无边框窗体嵌套
        public void EmbedControl(Control control, Control parentControl)
        {
            //重构容器
            if (control != null)
            {
                // A top-level Form cannot be placed inside another control, so it is turned into a
                // borderless child first. It is hidden while it is reparented.
                if (control is Form)
                {
                    ((Form)control).TopLevel = false;
                    ((Form)control).FormBorderStyle = FormBorderStyle.None;
                    control.Visible = false;
                }
                // Removes every existing child so the new control is the only occupant.
                // Controls.Clear does not dispose the removed controls.
                parentControl.Controls.Clear();
                // Parent is set before Dock, so the Fill docking is measured against the new
                // container.
                control.Parent = parentControl;
                control.Dock = DockStyle.Fill;
                // Showing the control only after it is parented and docked avoids a visible flash
                // at its old size.
                control.Visible = true;
            }
        }

        //无边框窗体嵌套(容器中不清除数据)
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            // Does the same Form-to-child conversion as EmbedControl. This variant has no null
            // check, so it expects a real control.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            // Existing children are kept. Several embedded views can share one container and be
            // switched by z-order.
            control.Parent = parentControl;
            // BringToFront puts the newest control on top. With Dock Fill it then covers the
            // earlier siblings still in the container.
            control.BringToFront();
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        //设置OLVColumn
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType,
            HeaderFormatStyle headerFormatStyle)
        {
            // Builds one ObjectListView column. AspectName must match a property name on the row
            // objects, for example "PackNo" or "AuditStatusDesc".
            OLVColumn column = new OLVColumn();
            column.Text = title;
            column.AspectName = aspectName;
            column.FillsFreeSpace = isFillFreeSpace;
            column.Width = width;
            // The minimum width is set to the starting width, so users can widen the column but
            // never shrink it below the width given here.
            column.MinimumWidth = width;
            column.TextAlign = textAlignType;
            column.HeaderFormatStyle = headerFormatStyle;
            // Headers are always centred, whatever alignment is chosen for the cell text.
            column.HeaderTextAlign = HorizontalAlignment.Center;
            // The header font size is 13 pixels, because GraphicsUnit.Pixel is used rather than
            // points.
            column.HeaderFont = new Font("Microsoft Yahei", 13, GraphicsUnit.Pixel);
            // The in-place editor autocompletes by appending suggested text as the user types.
            column.AutoCompleteEditor = true;
            column.AutoCompleteEditorMode = AutoCompleteMode.Append;
            return column;
        }

        /// <summary>
        /// 初始化分页状态控件
        /// </summary>
        /// <returns></returns>
        public List<DropdownItem> InitializePagingControlDisplay()
        {
            // Each item's key is a page size that parses as an integer ("10", "20", "30"), and its
            // value is the label shown to the user.
            List<DropdownItem> lstDisplay = new List<DropdownItem>
            {
                new DropdownItem("10", "10条/页"),
                new DropdownItem("20", "20条/页"),
                new DropdownItem("30", "30条/页")
            };
            return lstDisplay;
        }

        //给下拉列表赋数据
        public void InitializeComboBoxDisplay(ComboBox control, List<DropdownItem> list)
        {
            // The list is bound directly, so later changes to the same List instance are not
            // reflected without rebinding.
            control.DataSource = list;
            // "value" and "key" must match the property names on DropdownItem, because WinForms
            // binding resolves these members by name at run time.
            control.DisplayMember = "value";
            control.ValueMember = "key";
        }

        /// <summary>
        /// 判断时间大小：dateFrm小于等于dateEnd时为true
        /// </summary>
        /// <param name="dateFrm"></param>
        /// <param name="dateEnd"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool IsDateValid(string dateFrm, string dateEnd, out string message)
        {
            // The message stays empty on success, so callers can show it unconditionally.
            message = "";
            // Convert.ToDateTime throws FormatException for text it cannot parse. A null string
            // becomes DateTime.MinValue, so a null start date always counts as early enough.
            DateTime begin = Convert.ToDateTime(dateFrm);
            DateTime end = Convert.ToDateTime(dateEnd);
            //将日期转化为数值
            TimeSpan date = end.Subtract(begin);
            // Equal dates give zero and count as valid. For example, if the start is one minute
            // after the end, TotalMinutes is -1 and the result is false.
            if (date.TotalMinutes < 0)
            {
                message = "开始日期大于结束日期";
                return false;
            }
            else
            {
                return true;
            }
        }

        //数字转成人民币大写
        public string MoneyToUpper(string LowerMoney)
        {
            // Converts a decimal amount string into the Chinese capitalised money form. For
            // example, "-1234.5" yields "负壹仟贰佰叁拾肆圆伍角整". An empty string throws on Substring, and
            // non-numeric text throws in double.Parse.
            string functionReturnValue = null;
            bool IsNegative = false; //是否是负数
            // Only a leading minus after trimming is recognised. It is stripped here and restored
            // as "负" at the end.
            if (LowerMoney.Trim().Substring(0, 1) == "-")
            {
                //是负数则先转为正数
                LowerMoney = LowerMoney.Trim().Remove(0, 1);
                IsNegative = true;
            }
            string strLower = null;
            string strUpart = null;
            string strUpper = null;
            int iTemp = 0;
            //保留两位小数 123.489→123.49　　123.4→123.4
            LowerMoney = Math.Round(double.Parse(LowerMoney), 2).ToString();
            // These steps pad the text to exactly two decimal places: "1234.5" becomes "1234.50"
            // and "100" becomes "100.00". After this, position 3 from the right is always the
            // decimal point.
            if (LowerMoney.IndexOf(".") > 0)
            {
                if (LowerMoney.IndexOf(".") == LowerMoney.Length - 2)
                {
                    LowerMoney = LowerMoney + "0";
                }
            }
            else
            {
                // Whole numbers get ".00", so the right-to-left positions used below are the same
                // for every input.
                LowerMoney = LowerMoney + ".00";
            }
            strLower = LowerMoney;
            iTemp = 1;
            strUpper = "";
            // Walks the characters from right to left. iTemp is the position counted from the
            // right, starting at 1, and each digit's capital form plus its unit is prepended to
            // strUpper.
            while (iTemp <= strLower.Length)
            {
                // Maps the current character to its capital digit. The decimal point becomes "圆".
                // Any other character matches no case, and the previous strUpart value is reused.
                switch (strLower.Substring(strLower.Length - iTemp, 1))
                {
                    case ".":
                        strUpart = "圆";
                        break;
                    case "0":
                        strUpart = "零";
                        break;
                    case "1":
                        strUpart = "壹";
                        break;
                    case "2":
                        strUpart = "贰";
                        break;
                    case "3":
                        strUpart = "叁";
                        break;
                    case "4":
                        strUpart = "肆";
                        break;
                    case "5":
                        strUpart = "伍";
                        break;
                    case "6":
                        strUpart = "陆";
                        break;
                    case "7":
                        strUpart = "柒";
                        break;
                    case "8":
                        strUpart = "捌";
                        break;
                    case "9":
                        strUpart = "玖";
                        break;
                }

                // Picks the unit from the position: 1 is 分, 2 is 角, 3 is the point, and 4 is the
                // ones digit with no unit. 5 to 7 are 拾/佰/仟, 8 is 万, 9 to 11 repeat 拾/佰/仟, 12 is
                // 亿, and 13 to 16 repeat the cycle up to 万. Positions past 16 get no unit, so only
                // integer parts of up to 13 digits are fully labelled.
                switch (iTemp)
                {
                    case 1:
                        strUpart = strUpart + "分";
                        break;
                    case 2:
                        strUpart = strUpart + "角";
                        break;
                    case 3:
                        strUpart = strUpart + "";
                        break;
                    case 4:
                        strUpart = strUpart + "";
                        break;
                    case 5:
                        strUpart = strUpart + "拾";
                        break;
                    case 6:
                        strUpart = strUpart + "佰";
                        break;
                    case 7:
                        strUpart = strUpart + "仟";
                        break;
                    case 8:
                        strUpart = strUpart + "万";
                        break;
                    case 9:
                        strUpart = strUpart + "拾";
                        break;
                    case 10:
                        strUpart = strUpart + "佰";
                        break;
                    case 11:
                        strUpart = strUpart + "仟";
                        break;
                    case 12:
                        strUpart = strUpart + "亿";
                        break;
                    case 13:
                        strUpart = strUpart + "拾";
                        break;
                    case 14:
                        strUpart = strUpart + "佰";
                        break;
                    case 15:
                        strUpart = strUpart + "仟";
                        break;
                    case 16:
                        strUpart = strUpart + "万";
                        break;
                    default:
                        strUpart = strUpart + "";
                        break;
                }
                // Prepending keeps the output in reading order. For "1234.50" the raw result is
                // "壹仟贰佰叁拾肆圆伍角零分", before any clean-up.
                strUpper = strUpart + strUpper;
                iTemp = iTemp + 1;
            }
            // The replacements below collapse zero runs and zero units in a fixed order. For
            // "100.00" the raw "壹佰零拾零圆零角零分" becomes "壹佰零零圆零角零分" here. The double-zero rule makes
            // it "壹佰零圆零角零分", the 零角零分 rule makes it "壹佰零圆整", and the 零圆 rule gives "壹佰圆整".
            strUpper = strUpper.Replace("零拾", "零");
            strUpper = strUpper.Replace("零佰", "零");
            strUpper = strUpper.Replace("零仟", "零");
            strUpper = strUpper.Replace("零零零", "零");
            strUpper = strUpper.Replace("零零", "零");
            // "零角零分" must be replaced before "零分" and "零角". Otherwise a whole amount would end as
            // "零整" instead of "整".
            strUpper = strUpper.Replace("零角零分", "整");
            strUpper = strUpper.Replace("零分", "整");
            strUpper = strUpper.Replace("零角", "零");
            // The 亿/万/圆 rules run longest pattern first, so a wider zero gap is folded before its
            // shorter sub-patterns could split it.
            strUpper = strUpper.Replace("零亿零万零圆", "亿圆");
            strUpper = strUpper.Replace("亿零万零圆", "亿圆");
            strUpper = strUpper.Replace("零亿零万", "亿");
            strUpper = strUpper.Replace("零万零圆", "万圆");
            strUpper = strUpper.Replace("零亿", "亿");
            strUpper = strUpper.Replace("零万", "万");
            strUpper = strUpper.Replace("零圆", "圆");
            // A second double-zero pass catches runs of zeros created by the unit replacements
            // above.
            strUpper = strUpper.Replace("零零", "零");

            // These leading-character strips handle amounts below one yuan. "0.05" reaches this
            // point as "圆零伍分", loses "圆" here and "零" next, and ends as "伍分".
            if (strUpper.Substring(0, 1) == "圆")
            {
                strUpper = strUpper.Substring(1, strUpper.Length - 1);
            }

            if (strUpper.Substring(0, 1) == "零")
            {
                strUpper = strUpper.Substring(1, strUpper.Length - 1);
            }

            if (strUpper.Substring(0, 1) == "角")
            {
                strUpper = strUpper.Substring(1, strUpper.Length - 1);
            }

            if (strUpper.Substring(0, 1) == "分")
            {
                strUpper = strUpper.Substring(1, strUpper.Length - 1);
            }

            // Only a zero amount leaves a leading "整". For "0" the text goes "零圆零角零分", then "零圆整",
            // then "圆整", then "整" after the strip, and is replaced by "零圆整".
            if (strUpper.Substring(0, 1) == "整")
            {
                strUpper = "零圆整";
            }

            functionReturnValue = strUpper;

            // The sign is added last, so none of the zero rules above can remove it.
            if (IsNegative == true)
            {
                return "负" + functionReturnValue;
            }
            else
            {
                return functionReturnValue;
            }
        }

        //千分位删除逗号
        public string SkipThousandMark(string input)
        {
            // Removes every comma by splitting and joining the pieces, so "1,234,567.89" becomes
            // "1234567.89". A null input throws on Split.
            string[] parts = null;
            string result = "";
            // Consecutive or trailing commas produce empty pieces, which add nothing when joined.
            parts = input.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                result += parts[i];
            }

            return result;
        }

        //千分符
        public string ConvertToThousandMark(string input)
        {
            string strResult = string.Empty;

            // Only the integer part is grouped, and the fraction is kept exactly as typed. For
            // example, "1234567.8" becomes "1,234,567.8".
            if (input.Contains('.'))
            {
                // Only the first two pieces are used. Any text after a second '.' is not carried
                // into the result.
                string[] arr = input.Split('.');
                string strFront = arr[0];
                string strBack = arr[1];
                // FormatMoney never sees a fraction on this path, so the "." is re-added here
                // between the parts.
                strResult = FormatMoney(strFront) + "." + strBack;
            }
            else
            {
                // With no decimal point, FormatMoney groups the whole string, so "1234" becomes
                // "1,234".
                strResult = FormatMoney(input);
            }

            return strResult;
        }

        //转换数值为金额格式（两位小数）
        public string FormatMoney(string money)
        {
            // Inserts thousands commas into the integer part, recursing on the leading digits. The
            // fraction is not padded, so "12.5" stays "12.5".
            int indexNegative = money.IndexOf("-");
            string negative = string.Empty;
            if (indexNegative != -1)
            {
                // The sign is set aside and the first character is dropped, which expects the
                // minus to lead. Recursive calls never see it, so it is written once, at the
                // front.
                negative = "-"; money = money.Substring(1);
            }
            // The fraction, including its dot, is kept in end and appended after grouping.
            int index = money.IndexOf(".");
            string end = string.Empty;
            if (index != -1)
            {
                end = money.Substring(index);
                money = money.Substring(0, index);
            }
            // Takes the last three digits as a group. For example, "1234567" splits into "1234"
            // and "567", and the recursion turns "1234" into "1,234", giving "1,234,567".
            if (money.Length > 3)
            {
                string before = money.Substring(0, money.Length - 3);
                string after = money.Substring(money.Length - 3, 3);
                if (before.Length > 3)
                {
                    // The recursive call receives digits only, so its own negative and end are
                    // empty and nothing is duplicated.
                    return negative + FormatMoney(before) + "," + after + end;
                }
                else
                {
                    return negative + before + "," + after + end;
                }
            }
            else
            {
                return negative + money + end;
            }
        }

        //初始化pdf容器
        public IPdf InitializePdfContainer()
        {
            try
            {
                // The PDF component is chosen by the id stored in the services configuration, so
                // the viewer type can change without code changes.
                string pdfId = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                IPdf pdfControl = PdfHelper.GetPDF(pdfId);
                pdfControl.Control.Visible = true;
                pdfControl.Control.Dock = DockStyle.Fill;
                pdfControl.Control.Location = new Point(0, 0);
                pdfControl.ShowDefMenu = false;
                // The toolbar is shown only when automatic sign-type detection is turned off in
                // the system settings.
                pdfControl.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                pdfControl.ShowScrollBarButton = 1;//是否显示出pdf底部翻页工具栏
                pdfControl.ShowView = 1;
                return pdfControl;
            }
            catch (Exception ex)
            {
                // Any failure is logged and returns null, including an unknown id or a component
                // that fails to start, so callers must check before embedding pdfControl.Control.
                LogHelper.WriteLog("初始化pdf组件异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 删除目录下文档
        /// </summary>
        /// <param name="dirPath"></param>
        public void DeleteDirectory(string dirPath)
        {
            try
            {
                // Setting the attributes to 0 clears read-only and other flags on the folder. A
                // path that does not exist fails at this step and goes straight to the catch
                // below.
                DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
                //去除文件夹和子文件的只读属性 //去除文件夹的只读属性 
                dirInfo.Attributes = 0;
                //去除文件的只读属性
                File.SetAttributes(dirPath, System.IO.FileAttributes.Normal);
                //判断文件夹是否还存在 
                if (Directory.Exists(dirPath))
                {
                    //获取文件夹下所有的文件和文件夹 
                    foreach (string f in Directory.GetFileSystemEntries(dirPath))
                    {
                        //是否为文件 
                        if (File.Exists(f))
                        {
                            //若为文件，则删除
                            File.SetAttributes(f, System.IO.FileAttributes.Normal);
                            // Each file's attributes are reset first because File.Delete refuses
                            // read-only files.
                            File.Delete(f);
                            Console.WriteLine(f);
                        }
                        else
                        {
                            // Subfolders are emptied depth-first. Each recursive call has its own
                            // catch, so a failure inside one is printed and the loop moves on to
                            // the next entry.
                            DeleteDirectory(f);
                        }
                    }
                    //删除文件夹 
                    Directory.Delete(dirPath);
                    // If anything below could not be removed, Directory.Delete on the non-empty
                    // folder throws and is caught here.
                    Console.WriteLine(dirPath);
                }
            }
            catch (Exception ex) // 异常处理 
            {
                // Errors are only written to the console and not returned, so a caller cannot tell
                // whether the tree was fully removed.
                Console.WriteLine(ex.Message.ToString());// 异常信息 
            }
        }

        #region 模式化服务

        //初始化标段方式、环节类型（根据节点获取阶段规则列表）
        public List<SelectStageTimeRuleInfoByStageIdVo> GetSelectStageTimeRuleInfoByStageIdList(List<string> stageIdList, ref string lInfo)
        {
            // Passes the list of stage ids and the current account's access token. The token is
            // read at call time, so a token refreshed after login is picked up here.
            return _projectManageService.GetSelectStageTimeRuleInfoByStageIdList(Constants.MembershipApp.LoginAccount.AccessToken, stageIdList, ref lInfo);
        }

        //获取招标编号
        public string GetTenderNoByRule(ref string lInfo)
        {
            string accessToken = Constants.MembershipApp.LoginAccount.AccessToken;
            // Asks the server for a new tender number under its numbering rule. The token is read
            // into a local first, and lInfo is passed on so the service can report a failure.
            return _projectManageService.GetTenderNoByRule(accessToken, ref lInfo);
        }

        //获取合同列表
        public List<ConsignoContract> GetContractListByPage(string contractNo, string contractName, string status, int pageNo, int pageSize, out string totalNum, ref string lInfo)
        {
            // Fetches one page of contracts filtered by number, name and status. totalNum comes
            // back as a string from the service, so callers parse it themselves for paging.
            return _projectManageService.GetContractListByPage(Constants.MembershipApp.LoginAccount.AccessToken, contractNo, contractName, status, pageNo, pageSize, out totalNum, ref lInfo);
        }

        //获取建设工程项目列表
        public List<BuildingProject> GetBuildProjectListByPage(string projectNo, string projectName, int pageNo, int pageSize, out string totalNum, ref string lInfo)
        {
            // Fetches one page of building projects filtered by project number and name. The total
            // record count is returned through totalNum.
            return _projectManageService.GetBuildingProjectListByPage(Constants.MembershipApp.LoginAccount.AccessToken, projectNo, projectName, pageNo, pageSize, out totalNum, ref lInfo);
        }


        //获取机构列表（包含可指派人员）
        public List<BiddingOrganization> GetDepartListByDepartRoleName(string departRoleName, string orgCode, string orgName, int pageNo, int pageSize, out string totalNum, ref string lInfo)
        {
            // This overload filters by role name plus organisation code and name, and returns
            // BiddingOrganization rows. Other overloads with the same name take different
            // arguments.
            return _projectManageService.GetDepartListByDepartRoleName(Constants.MembershipApp.LoginAccount.AccessToken, departRoleName, orgCode, orgName, pageNo, pageSize, out totalNum, ref lInfo);
        }

        #endregion

        #region 招标项目
        //保存招标项目基本信息
        public string SaveBaseTenderProjectInfo(string parameters, ref string lInfo)
        {
            // Sends the tender project's basic data as a pre-serialised string and returns the
            // string the service gives back.
            return _projectManageService.SaveBaseTenderProjectInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //查询招标项目基本信息
        public TenderProjectInfo QueryBaseTenderProjectInfo(string tenderId, ref string lInfo)
        {
            // Loads the basic record of one tender project by its id. The returned object is
            // passed through unchanged.
            return _projectManageService.QueryBaseTenderProjectInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        //保存项目拓展信息
        public bool SaveTenderProjectDepartInfo(string parameters, ref string lInfo)
        {
            // Sends the serialised extension (department) data and reports success as a bool.
            return _projectManageService.SaveTenderProjectDepartInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //查询项目拓展信息
        public TenderProjectDepartInfo QueryTenderProjectDepartInfo(string tenderId, ref string lInfo)
        {
            // Loads the extension (department) data for a tender id.
            return _projectManageService.QueryTenderProjectDepartInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        //保存单个物资信息
        public string SaveSingleTenderMaterielInfo(string parameters, ref string lInfo)
        {
            // Saves one material record from a serialised parameter string. The service's string
            // result is returned to the caller.
            return _projectManageService.SaveSingleTenderMaterielInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //保存物资信息
        public bool SaveTenderMaterielInfo(string parameters, ref string lInfo)
        {
            // Saves material data in bulk from a serialised string. Only success or failure comes
            // back.
            return _projectManageService.SaveTenderMaterielInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //分页查询物资
        public List<TenderMaterielInfo> ListTenderMateriePages(string parameters, out string totalCount, ref string lInfo)
        {
            // The paging and filter criteria travel inside the parameter string. Only the total
            // count is returned separately, through totalCount.
            return _projectManageService.ListTenderMateriePages(Constants.MembershipApp.LoginAccount.AccessToken, parameters, out totalCount, ref lInfo);
        }

        //获取物资列表
        public List<TenderMaterielInfo> ListTenderMaterie(string tenderId, string packId, ref string lInfo)
        {
            // Lists materials for a tender and pack without paging.
            return _projectManageService.ListTenderMaterie(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, packId, ref lInfo);
        }

        //删除物资记录
        public bool RemoveTenderMaterielInfo(string materialId, ref string lInfo)
        {
            // Deletes a single material record by its id.
            return _projectManageService.RemoveTenderMaterielInfo(Constants.MembershipApp.LoginAccount.AccessToken, materialId, ref lInfo);
        }

        //保存编制标段
        public bool SavePackageInfo(string parameters, ref string lInfo)
        {
            // Saves the package (section) layout sent as a serialised string.
            return _projectManageService.SavePackageInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //删除标段
        public bool RemovePackage(string parameters, ref string lInfo)
        {
            // Removes packages described by a serialised parameter string. RemoveProjectPackage
            // below takes separate tender and pack ids instead.
            return _projectManageService.RemovePackage(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        //查询生成的标段列表
        public List<PackageInfo> GetPackageList(string tenderId, ref string lInfo)
        {
            // Lists every package created under the given tender.
            return _projectManageService.GetPackageList(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        //保存最高投标限价
        public bool SaveLimitedPriceInfo(string tenderId, string maxLimitedPrice, string isSetUpMaxLimitedPrice, ref string lInfo)
        {
            // Saves the maximum bid price together with the flag saying whether one is set. Both
            // are passed as strings, in the order the service expects.
            return _projectManageService.SaveLimitedPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, maxLimitedPrice, isSetUpMaxLimitedPrice, ref lInfo);
        }

        //标段（包）保存
        public bool SaveTenderProjectIsPack(string tenderId, string isPack, ref string lInfo)
        {
            // Stores whether the tender is split into packages, using the isPack flag string.
            return _projectManageService.SaveTenderProjectIsPack(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, isPack, ref lInfo);
        }

        //根据招标项目ID查询标段（包）
        public string QueryTenderProjectIsPack(string tenderId, ref string lInfo)
        {
            // Reads back the same isPack flag for a tender id.
            return _projectManageService.QueryTenderProjectIsPack(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        //查询最高投标限价信息
        public PackageInfo QueryLimitedPriceInfo(string tenderId, ref string lInfo)
        {
            // The price comes back on a PackageInfo object rather than a dedicated type.
            return _projectManageService.QueryLimitedPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        //分页查询招标项目列表
        public List<TenderProjectInfo> ListTenderProjectPages(string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus, string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages tender projects by seven text filters plus a creation time range. The time
            // bounds are passed as strings unchanged.
            return _projectManageService.ListTenderProjectPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, tenderMethod, qualificationMethod, auditStatus, createBeginTime, createEndTime, pageNo, pageSize, out totalCount, ref lInfo);
        }

        //分页查询权益项目列表
        public List<ClaimProjectInfo> ListClaimProjectPages(string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus, string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Has the same filter list as ListTenderProjectPages but calls the claim-project
            // listing and returns ClaimProjectInfo rows.
            return _projectManageService.ListClaimProjectPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, tenderMethod, qualificationMethod, auditStatus, createBeginTime, createEndTime, pageNo, pageSize, out totalCount, ref lInfo);
        }

        //提交招标项目
        public bool SubmitTenderProjectInfo(string tenderId, string auditUserNames, string processDefinitionKey, string userId, bool isWorkflowApproval, ref string lInfo)
        {
            // This first instance is replaced in both branches below. Only the branch's object
            // reaches the service.
            SubmitTenderProjectDto dto = new SubmitTenderProjectDto();
            // With workflow approval, the process tool block carries the auditors, the process
            // definition key and the user id.
            if (isWorkflowApproval)
            {
                dto = new SubmitTenderProjectDto
                {
                    ProcessToolInit = new WELRITEC.ProjectManageService.Model.ProcessToolInitDto()
                    {
                        AuditUserNames = auditUserNames,
                        ProcessDefinitionKey = processDefinitionKey,
                        UserId = userId,
                    },
                    TenderId = tenderId
                };
            }
            else
            {
                // Without workflow approval, an empty ProcessToolInitDto is still attached rather
                // than null. The service receives the object with its fields unset.
                dto = new SubmitTenderProjectDto
                {
                    ProcessToolInit = new WELRITEC.ProjectManageService.Model.ProcessToolInitDto(),
                    TenderId = tenderId
                };
            }

            // The DTO object is passed as is and is not serialised here, unlike the qualification
            // and opening-info saves.
            return _projectManageService.SubmitTenderProjectInfo(Constants.MembershipApp.LoginAccount.AccessToken, dto, ref lInfo);
        }

        //获取人员指派
        public List<WELRITEC.ProjectManageService.Model.ApproverInfo> GetUserDepartByUserIdsRoleId(string nodeId, string processDefinitionKey, string departName, string realName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages assignable approvers for a workflow node, filtered by department and real
            // name.
            return _projectManageService.GetUserDepartByUserIdsRoleId(Constants.MembershipApp.LoginAccount.AccessToken, nodeId, processDefinitionKey, departName, realName, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        //根据环节类型批量执行人/审批人姓名列表

        public string GetNodeNameByProcessDefinitionKey(string processDefinitionKey, ref string errorMessage)
        {
            // Returns node names for a process definition key as a single string.
            return _projectManageService.GetNodeNameByProcessDefinitionKey(Constants.MembershipApp.LoginAccount.AccessToken, processDefinitionKey, ref errorMessage);
        }

        //删除标段
        public bool RemoveProjectPackage(string tenderId, string packId, ref string lInfo)
        {
            // Deletes one package by tender id and pack id.
            return _projectManageService.RemoveProjectPackage(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, packId, ref lInfo);
        }

        //获取招标项目分类列表
        public List<ProjectClassification> QueryTenderProjectClassification(ref string lInfo)
        {
            // Loads the tender project classification list. It needs only the token.
            return _projectManageService.QueryTenderProjectClassification(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        //查询招标项目初始化方式信息
        public Types QueryTenderProjectInitInfo(ref string lInfo)
        {
            // Loads the initial method options, returned as a Types object.
            return _projectManageService.QueryTenderProjectInitInfo(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        #endregion

        #region 项目标段

        /// <summary>
        /// 根据招标项目ID分页查询标段公告
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinByTenderIdPagesVo> listTenderBulletinByTenderIdPages(string tenderId, string bulletinType, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages the bulletins of one tender, optionally narrowed by bulletin type. The service
            // method name starts in lower case.
            return _projectManageService.listTenderBulletinByTenderIdPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, bulletinType, pageNo, pageSize, out totalCount, ref lInfo);
        }

        #endregion

        #region 标段择优定制


        /// <summary>
        /// Sends the document-customisation parameter object and returns the service's string
        /// result.
        /// </summary>
        public string SaveTenderDocPackage(MakeBiddingFileParam makeBiddingFileParam, ref string errorMessage)
        {
            return _projectManageService.SaveTenderDocPackage(Constants.MembershipApp.LoginAccount.AccessToken, makeBiddingFileParam, ref errorMessage);
        }


        /// <summary>
        /// Deletes customised tender documents by procfile id.
        /// </summary>
        public bool RemoveTenderdocByProcfileId(string procfileId, ref string errorMessage)
        {
            return _projectManageService.RemoveTenderdocByProcfileId(Constants.MembershipApp.LoginAccount.AccessToken, procfileId, ref errorMessage);
        }

        /// <summary>
        /// Pages download records for a procfile, with operation flag and sort order passed as
        /// strings.
        /// </summary>
        public List<TenderDocDownloadInfo> ListTenderDocDownloadPages(string isOperation, string orderBy, string procfileId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            return _projectManageService.ListTenderDocDownloadPages(Constants.MembershipApp.LoginAccount.AccessToken, isOperation, orderBy, procfileId, pageNo, pageSize, out totalCount, ref errorMessage);
        }





        #endregion

        #region 投标报名
        //查询投标报名记录
        public List<TenderRecord> QueryTenderRecordList(string stageIds, string tenderId, ref string lInfo)
        {
            // The stage ids are sent as one string, so several stages can be queried at once in
            // whatever joined form the service expects.
            return _projectManageService.QueryTenderRecordList(Constants.MembershipApp.LoginAccount.AccessToken, stageIds, tenderId, ref lInfo);
        }

        //查询投标报名详情
        public QueryDocumentDetailVo QueryTenderRecordDetail(string stageId, string supplierId, ref string lInfo)
        {
            // Looks up the registration detail for one supplier in one stage.
            return _projectManageService.QueryTenderRecordDetail(Constants.MembershipApp.LoginAccount.AccessToken, stageId, supplierId, ref lInfo);
        }

        //批量查询获取标书记录
        public List<TenderRecordDetail> QueryTenderRecordDetailList(int pageNo, int pageSize, string stageIds, string tenderId, out string totalCount, ref string lInfo)
        {
            // Unlike most paged calls, page number and size come before the filters here.
            return _projectManageService.QueryTenderRecordDetailList(Constants.MembershipApp.LoginAccount.AccessToken, pageNo, pageSize, stageIds, tenderId, out totalCount, ref lInfo);
        }
        #endregion

        #region 投标人资格要求

        /// <summary>
        /// 获取资格要求
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="packId"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<BidderQualification> ListBidderQualification(string bulletinId, string packId, string stageId, string tenderId, ref string errorMessage)
        {
            // Filters qualification requirements by bulletin, pack, stage and tender ids together.
            return _projectManageService.ListBidderQualification(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, packId, stageId, tenderId, ref errorMessage);
        }

        /// <summary>
        /// 删除投标人资格要求
        /// </summary>
        /// <param name="qualificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveBidderQualificationByQualificationId(string qualificationId, ref string errorMessage)
        {
            // Deletes one qualification requirement by its id.
            return _projectManageService.RemoveBidderQualificationByQualificationId(Constants.MembershipApp.LoginAccount.AccessToken, qualificationId, ref errorMessage);
        }

        /// <summary>
        /// 批量保存投标人资格要求
        /// </summary>
        /// <param name="bidderQualificationList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBidderQualificationInfo(List<BidderQualification> bidderQualificationList, ref string errorMessage)
        {
            // The list is serialised to JSON here, so the service receives text rather than the
            // objects.
            string bidderQualificationDto = JsonResolveTool.Serialize(bidderQualificationList);
            return _projectManageService.SaveBidderQualificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, bidderQualificationDto, ref errorMessage);
        }

        /// <summary>
        /// 保存投标人资格要求
        /// </summary>
        /// <param name="bidderQualification"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveSingleBidderQualificationInfo(BidderQualification bidderQualification, ref string errorMessage)
        {
            // Does the same JSON step as the batch save, but for a single requirement.
            string bidderQualificationDto = JsonResolveTool.Serialize(bidderQualification);
            return _projectManageService.SaveSingleBidderQualificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, bidderQualificationDto, ref errorMessage);
        }

        /// <summary>
        /// 查询可添加的标段
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListQualificationPackage(string bulletinId, ref string errorMessage)
        {
            // Lists the packages that can still take qualification requirements under this
            // bulletin.
            return _projectManageService.ListQualificationPackage(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref errorMessage);
        }

        /// <summary>
        /// 获取模板类型
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QualificationInitInfo GetTenderQualificationInitInfo(ref string errorMessage)
        {
            // Loads the template type options for qualification requirements.
            return _projectManageService.GetTenderQualificationInitInfo(Constants.MembershipApp.LoginAccount.AccessToken, ref errorMessage);
        }

        /// <summary>
        /// 获取已添加的标段列表
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListMarkedBulletinPackage(string bulletinId, ref string errorMessage)
        {
            // Lists the packages already attached to this bulletin.
            return _projectManageService.ListMarkedBulletinPackage(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref errorMessage);
        }

        /// <summary>
        /// 复制投标人资格要求
        /// </summary>
        /// <param name="packageInfo"></param>
        /// <param name="packageInfoList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool CopyBidderQualification(PackageInfo packageInfo, List<PackageInfo> packageInfoList, ref string errorMessage)
        {
            // Sends the source package and the target packages as objects. The copy itself is
            // carried out by the service.
            return _projectManageService.CopyBidderQualification(Constants.MembershipApp.LoginAccount.AccessToken, packageInfo, packageInfoList, ref errorMessage);
        }
        #endregion

        #region 招标公告
        //查询公告列表
        public QueryTenderBulletinNumByTenderIdVo QueryTenderBulletinNumByTenderId(string tenderId, string bulletinType, ref string lInfo)
        {
            // Returns bulletin counts for a tender and bulletin type as one value object.
            return _projectManageService.QueryTenderBulletinNumByTenderId(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, bulletinType, ref lInfo);
        }

        //删除公告
        public bool RemoveBulletinByBulletinId(string bulletinId, ref string lInfo)
        {
            // Deletes one bulletin by its id.
            return _projectManageService.RemoveBulletinByBulletinId(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //查询资格审查推荐模板数据列表
        public List<BidderQualification> ListQuoteBidderQualificationTemplate(ref string errorMessage)
        {
            // Loads the recommended qualification templates. It needs only the token.
            return _projectManageService.ListQuoteBidderQualificationTemplate(Constants.MembershipApp.LoginAccount.AccessToken, ref errorMessage);
        }

        //查询基本信息
        public BaseTenderBulletinInfo QueryBaseTenderBulletinInfo(string tenderId, string bulletinId, ref string errorMessage)
        {
            // Forwards to the service method named BaseTenderBulletinInfo, which has no Query
            // prefix.
            return _projectManageService.BaseTenderBulletinInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, bulletinId, ref errorMessage);
        }

        //保存基本信息
        public bool SaveBaseTenderBulletinInfo(string bulletinId, string bulletinType, string projectMoney, string tenderId, string title, out string bulletinIdNew, ref string errorMessage)
        {
            // When saving creates a new bulletin, its id is returned through bulletinIdNew. The
            // caller should use that id for the follow-up saves.
            return _projectManageService.SaveBaseTenderBulletinInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, bulletinType, projectMoney, tenderId, title, out bulletinIdNew, ref errorMessage);
        }

        //查询公告拓展信息
        public BulletinExpandInfoVo QueryTenderBulletinExpandInfo(string bulletinId, string bulletinType, string tenderId, ref string errorMessage)
        {
            // Reads the extension info for a bulletin, keyed by bulletin id, type and tender id.
            return _projectManageService.QueryTenderBulletinExpandInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, bulletinType, tenderId, ref errorMessage);
        }

        //查询已添加的物资关联的包            
        public List<PackCorrespondMaterielInfo> ListPackageMaterielInfo(string tenderId, ref string errorMessage)
        {
            // Lists which packages each added material belongs to, for one tender.
            return _projectManageService.ListPackageMaterielInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref errorMessage);
        }

        //查询未添加的标段列表
        public List<PackageInfo> ListUnmarkedBulletinPackage(ListUnmarkedBulletinPackageParamater paramater, ref string errorMessage)
        {
            // The filter object is passed to the service unchanged.
            return _projectManageService.ListUnmarkedBulletinPackage(Constants.MembershipApp.LoginAccount.AccessToken, paramater, ref errorMessage);
        }

        //查询监管部门
        public string QueryBulletinMonitorDepName(string bulletinId, ref string lInfo)
        {
            // Returns the supervising department name as a plain string.
            return _projectManageService.QueryBulletinMonitorDepName(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //保存招标公告监管部门
        public bool SaveBulletinMonitorDepName(string bulletinId, string depName, ref string lInfo)
        {
            // Stores the supervising department name against a bulletin.
            return _projectManageService.SaveBulletinMonitorDepName(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, depName, ref lInfo);
        }

        //保存公告拓展信息
        public bool SaveTenderBulletinExpandInfo(string parameters, ref string lInfo)
        {
            // Saves the bulletin extension info from a pre-serialised string.
            return _projectManageService.SaveTenderBulletinExpandInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }
        #endregion

        #region 定义开标模式
        //加载标书提交方式
        public BulletinOpenInitInfo GetBulletinOpenInitInfo(ref string lInfo)
        {
            // Loads the option set used to build the bid-opening page.
            return _projectManageService.GetBulletinOpenInitInfo(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        //查询标书提交信息
        public BidDocumentSubmitChannel QueryBidDocumentSubmitChannel(string bulletinId, ref string lInfo)
        {
            // Reads how bid documents are submitted for a bulletin.
            return _projectManageService.QueryBidDocumentSubmitChannel(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //查询开标信息
        public BulletinOpenInfo QueryBulletinOpenInfo(string bulletinId, ref string lInfo)
        {
            // Reads the saved bid-opening settings of a bulletin.
            return _projectManageService.QueryBulletinOpenInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //保存开标信息
        public bool SaveBulletinOpenInfo(BulletinOpenInfo bulletinOpenInfo, ref string lInfo)
        {
            // The opening info is serialised to JSON before it is sent.
            string bulletinOpenInfoDto = JsonResolveTool.Serialize(bulletinOpenInfo);
            return _projectManageService.SaveBulletinOpenInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinOpenInfoDto, ref lInfo);
        }
        #endregion

        #region 定制文件列表

        /// <summary>
        /// 查询模板方案信息
        /// </summary>
        /// <param name="procfileId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public TenderDocInfo QueryTenderDocInfo(string procfileId, ref string errorMessage)
        {
            // Loads the template scheme behind a procfile id.
            return _projectManageService.QueryTenderDocInfo(Constants.MembershipApp.LoginAccount.AccessToken, procfileId, ref errorMessage);
        }

        /// <summary>
        /// 分页查询标书定制列表
        /// </summary>
        /// <param name="tenderName"></param>
        /// <param name="tenderNo"></param>
        /// <param name="title"></param>
        /// <param name="updateStatus"></param>
        /// <param name="downloadStatus"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<TenderDoc> ListTenderdocPages(string tenderName, string tenderNo, string title, string fileQualificationType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages customised documents by tender name, tender number, title and file
            // qualification type.
            return _projectManageService.ListTenderdocPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderName, tenderNo, title, fileQualificationType, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 查询未添加的标段列表
        /// </summary>
        /// <param name="tenderName"></param>
        /// <param name="fileQualificationType"></param>
        /// <param name="requestSource"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderDocPackage> ListUnmarkedTenderdocPackage(string fileQualificationType, string requestSource, string tenderId, ref string lInfo)
        {
            // Lists the packages not yet attached to a customised document. requestSource is
            // passed through unchanged.
            return _projectManageService.ListUnmarkedTenderdocPackage(Constants.MembershipApp.LoginAccount.AccessToken, fileQualificationType, requestSource, tenderId, ref lInfo);
        }

        /// <summary>
        /// 查询已经添加的标段列表
        /// </summary>
        /// <param name="fileQualificationType"></param>
        /// <param name="tenderId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderDocPackage> ListMarkedTenderdocPackage(string fileQualificationType, string tenderId, ref string lInfo)
        {
            // Lists the packages already attached for this tender and qualification type.
            return _projectManageService.ListMarkedTenderdocPackage(Constants.MembershipApp.LoginAccount.AccessToken, fileQualificationType, tenderId, ref lInfo);
        }
        #endregion

        #region 确定投标文件递交方式

        /// <summary>
        /// 展示初始化投标文件递交方式
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfo(ref string lInfo)
        {
            // Loads the option set for the bid-file submission page.
            return _projectManageService.GetBidDocumentSubmitChannelInitInfo(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        /// <summary>
        /// Reads the saved submission settings for a bulletin.
        /// </summary>
        public BidFileSubmitInfo QueryBidFileSubmitInfo(string bulletinId, ref string lInfo)
        {
            return _projectManageService.QueryBidFileSubmitInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        /// <summary>
        /// Serialises the settings to JSON and sends them.
        /// </summary>
        public bool SaveBidFileSubmitInfo(BidFileSubmitInfo bidFileSubmitInfo, ref string lInfo)
        {
            string bidFileSubmitInfoDto = JsonResolveTool.Serialize(bidFileSubmitInfo);
            return _projectManageService.SaveBidFileSubmitInfo(Constants.MembershipApp.LoginAccount.AccessToken, bidFileSubmitInfoDto, ref lInfo);
        }
        #endregion

        #region 联系信息
        /// <summary>
        /// Reads the contact information saved for a bulletin.
        /// </summary>
        public BulletinContactInfo QueryBulletinContactInformation(string bulletinId, ref string lInfo)
        {
            return _projectManageService.QueryBulletinContactInformation(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        /// <summary>
        /// Saves contact information sent as a pre-serialised string.
        /// </summary>
        public bool SaveBulletinContactInformation(string parameters, ref string lInfo)
        {
            return _projectManageService.SaveBulletinContactInformation(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }
        #endregion

        #region 保证金

        /// <summary>
        /// 查询投标保证金信息
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="bizId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="requestSource"></param>
        /// <param name="errorMessage"></param>
        public TenderBailPriceBasicInfo QueryTenderBailPriceInfo(string tenderId, string bizId, string bulletinType, string requestSource, ref string lInfo)
        {
            // The deposit query takes tender, business id, bulletin type and request source, in
            // that order.
            return _projectManageService.QueryTenderBailPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, bizId, bulletinType, requestSource, ref lInfo);
        }

        /// <summary>
        /// 保存保证金
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveTenderBailPriceInfo(string parameters, ref string lInfo)
        {
            // Saves the deposit settings from a serialised string.
            return _projectManageService.SaveTenderBailPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }
        #endregion

        #region 文件价格费配置
        /// <summary>
        /// 查询文件费配置
        /// </summary>
        /// <param name="bizId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="tenderId"></param>
        /// <param name="requestSource"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfo(string bizId, string bulletinType, string tenderId, string requestSource, ref string errorMessage)
        {
            // Note that business id comes before tender id here, unlike the deposit query above.
            return _projectManageService.QueryTenderDocumentPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, bizId, bulletinType, tenderId, requestSource, ref errorMessage);
        }

        /// <summary>
        /// 保存文件费配置
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveTenderDocumentPriceInfo(string parameters, ref string lInfo)
        {
            // Saves the document fee settings from a serialised string.
            return _projectManageService.SaveTenderDocumentPriceInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        /// <summary>
        /// 获取资质证明附件
        /// </summary>
        /// <param name="bizId"></param>
        /// <param name="fileType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<Attachments> GetFileDetail(string bizId, string fileType, ref string errorMessage)
        {
            // Lists the attachments of a business id, filtered by file type.
            return _projectManageService.GetFileDetail(Constants.MembershipApp.LoginAccount.AccessToken, bizId, fileType, ref errorMessage);
        }

        /// <summary>
        /// 根据业务ID删除文件明细
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="fileType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DelFile(string fileId, string fileType, ref string errorMessage)
        {
            // Deletes one file by id and type.
            return _projectManageService.DelFile(Constants.MembershipApp.LoginAccount.AccessToken, fileId, fileType, ref errorMessage);
        }
        #endregion

        #region 发布公告

        /// <summary>
        /// 分页查询平台集合数据（制作）
        /// </summary>
        /// <param name="bulletinType"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPagesVo> ListTenderBulletinPages(string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages bulletins on the making side, filtered by type, title and tender name.
            return _projectManageService.ListTenderBulletinPages(Constants.MembershipApp.LoginAccount.AccessToken, bulletinType, bulletinTitle, tenderName, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 分页查询公告发布列表
        /// </summary>
        /// <param name="bulletinType"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPublishPagesVo> ListTenderBulletinPublishPages(string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Has the same filters as ListTenderBulletinPages but queries the publish list and
            // returns publish rows.
            return _projectManageService.ListTenderBulletinPublishPages(Constants.MembershipApp.LoginAccount.AccessToken, bulletinType, bulletinTitle, tenderName, pageNo, pageSize, out totalCount, ref lInfo);
        }
        #endregion

        #region 招标公告发布

        /// <summary>
        /// 上传CMS服务器
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool UploadCms(string bulletinId, ref string lInfo)
        {
            // Asks the server to upload the bulletin to the CMS. Only success or failure comes
            // back.
            return _projectManageService.UploadCms(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        /// <summary>
        /// 获取在线工具的URL
        /// </summary>
        /// <param name="isBulletin"></param>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetOpenToolsUrl(bool isBulletin, string bulletinId, ref string lInfo)
        {
            // isBulletin picks which kind of online-tool link is returned for the id.
            return _projectManageService.GetOpenToolsUrl(Constants.MembershipApp.LoginAccount.AccessToken, isBulletin, bulletinId, ref lInfo);
        }

        /// <summary>
        /// 获取答疑在线工具的URL
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetOpenToolsUrlClarification(string clarificationId, ref string lInfo)
        {
            // Returns the online-tool link for a clarification.
            return _projectManageService.GetOpenToolsUrlClarification(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref lInfo);
        }

        /// <summary>
        /// 获取变更在线工具的URL
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetOpenToolsUrlChange(string clarificationId, ref string lInfo)
        {
            // Takes a clarification id and returns the online-tool link for a change.
            return _projectManageService.GetOpenToolsUrlChange(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref lInfo);
        }

        /// <summary>
        /// 查询答疑或变更的审核状态（审核不通过关闭在线工具使用）
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string QueryClarificationAuditStatus(string clarificationId, ref string lInfo)
        {
            // Returns the audit status as a raw string, which callers compare themselves.
            return _projectManageService.QueryClarificationAuditStatus(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref lInfo);
        }
        #endregion

        #region 提交招标公告

        /// <summary>
        /// 提交招标公告
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitTenderBulletin(string bulletinId, ref string lInfo)
        {
            // Submits the bulletin by id. Only a bool result is returned.
            return _projectManageService.SubmitTenderBulletin(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }
        #endregion

        #region 中标人/候选人公告
        /// <summary>
        /// 分页查询候选人/中标候选人
        /// </summary>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPagesVo> GetCandidateBulletinMadeListPages(string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages candidate bulletins on the making side by title and tender name.
            return _projectManageService.GetCandidateBulletinMadeListPages(Constants.MembershipApp.LoginAccount.AccessToken, bulletinTitle, tenderName, pageNo, pageSize,
                                                                    out totalCount, ref lInfo);
        }

        /// <summary>
        /// 分页查询候选人/中标候选人发布列表
        /// </summary>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPublishPagesVo> GetPublishCandidateBulletinListPages(string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages candidate bulletins on the publish side, with the same filters.
            return _projectManageService.GetPublishCandidateBulletinListPages(Constants.MembershipApp.LoginAccount.AccessToken, bulletinTitle, tenderName, pageNo, pageSize,
                                                                       out totalCount, ref lInfo);
        }


        #endregion

        #region 中标结果公示

        /// <summary>
        /// 分页查询候选人/中标候选人 公示结果
        /// </summary>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPagesVo> GetResultBulletinMadeListPages(string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages result bulletins on the making side.
            return _projectManageService.GetResultBulletinMadeListPages(Constants.MembershipApp.LoginAccount.AccessToken, bulletinTitle, tenderName, pageNo, pageSize,
                                                                    out totalCount, ref lInfo);
        }

        /// <summary>
        /// 分页查询公示结果发布列表
        /// </summary>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPublishPagesVo> GetPublishResultBulletinListPage(string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages result bulletins on the publish side.
            return _projectManageService.GetPublishResultBulletinListPage(Constants.MembershipApp.LoginAccount.AccessToken, bulletinTitle, tenderName, pageNo, pageSize,
                                                                   out totalCount, ref lInfo);
        }

        #endregion

        #region 发布资审公告

        /// <summary>
        /// 查询资审公告信息
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public WELRITEC.ProjectManageService.Model.QueryAllBulletinInfoVo QueryAllBulletinInfo(string bulletinId, ref string lInfo)
        {
            // This overload calls the project service and returns that service's
            // QueryAllBulletinInfoVo. A same-named overload further down reads from the general
            // file service instead.
            return _projectManageService.QueryAllBulletinInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //查询所有公告的规则信息
        public Dictionary<string, string> QueryAllBulletinRuleInfo(string bulletinId, ref string lInfo)
        {
            // Returns the bulletin's rule info as key/value pairs.
            return _projectManageService.QueryAllBulletinRuleInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinId, ref lInfo);
        }

        //查询文件驱动任务Pdf
        public ProjectDriveTask GetProjectDriveTask(string packId, ref string lInfo)
        {
            // Loads the file-driven task for a pack.
            return _projectManageService.GetProjectDriveTask(Constants.MembershipApp.LoginAccount.AccessToken, packId, ref lInfo);
        }
        #endregion

        #region 招标邀请书
        //查询邀请书数量
        public QueryTenderInvitationNumByTenderIdVo QueryTenderInvitationNumByTenderId(string invitationType, string tenderId, ref string lInfo)
        {
            // Returns invitation counts for a tender and invitation type.
            return _projectManageService.QueryTenderInvitationNumByTenderId(Constants.MembershipApp.LoginAccount.AccessToken, invitationType, tenderId, ref lInfo);
        }

        //根据招标项目ID分页查询邀请书
        public List<ListTenderInvitationByTenderIdPagesVo> ListTenderInvitationByTenderIdPages(string invitationType, string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages the invitations of a tender, filtered by type.
            return _projectManageService.ListTenderInvitationByTenderIdPages(Constants.MembershipApp.LoginAccount.AccessToken, invitationType, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        //根据机构名称、角色名称查询机构列表
        public List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string departName, string departRoleName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // This overload filters by department name and role name and returns
            // DepartRoleNameInfo rows, unlike the earlier overload of the same name.
            return _projectManageService.GetDepartListByDepartRoleName(Constants.MembershipApp.LoginAccount.AccessToken, departName, departRoleName, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 查询招标邀请书列表
        /// </summary>
        /// <param name="invitationType"></param>
        /// <param name="title"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderInvitationPagesVo> ListTenderInvitationPages(string invitationType, string title, string tenderName, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages invitations across tenders by type, title and tender name.
            return _projectManageService.ListTenderInvitationPages(Constants.MembershipApp.LoginAccount.AccessToken, invitationType, title, tenderName, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 查询邀请书供应商名单
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InvitationSupplierInfo> QueryInvitationSupplierList(string invitationId, string stageId, ref string lInfo)
        {
            // Lists the suppliers on an invitation for one stage.
            return _projectManageService.QueryInvitationSupplierList(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, stageId, ref lInfo);
        }

        /// <summary>
        /// 删除邀请书
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool RemoveInvitationIByInvitationId(string invitationId, ref string lInfo)
        {
            // Deletes an invitation by its id.
            return _projectManageService.RemoveInvitationIByInvitationId(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }

        /// <summary>
        /// 保存供应商
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="strSupplierInfoList"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool InvitationSupplierSave(string invitationId, string strSupplierInfoList, ref string lInfo)
        {
            // This overload sends the invitation id and the serialised supplier list as separate
            // arguments.
            return _projectManageService.InvitationSupplierSave(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, strSupplierInfoList, ref lInfo);
        }

        /// <summary>
        /// 查询基本信息
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BaseTenderBulletinInfo QueryBaseTenderInvitationInfo(string tenderId, string invitationId, ref string errorMessage)
        {
            // Reuses BaseTenderBulletinInfo as the return type for invitations.
            return _projectManageService.QueryBaseTenderInvitationInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, invitationId, ref errorMessage);
        }

        /// <summary>
        ///保存基本信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="invitationType"></param>
        /// <param name="projectMoney"></param>
        /// <param name="tenderId"></param>
        /// <param name="title"></param>
        /// <param name="invitationIdNew"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBaseTenderInvitationInfo(string invitationId, string invitationType, string projectMoney, string tenderId, string title, out string invitationIdNew, ref string errorMessage)
        {
            // A newly created invitation's id comes back through invitationIdNew.
            return _projectManageService.SaveBaseTenderInvitationInfo(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, invitationType, projectMoney, tenderId, title, out invitationIdNew, ref errorMessage);
        }

        /// <summary>
        /// 查询邀请书拓展信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="invitationType"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinExpandInfoVo QueryTenderInvitationExpandInfo(string invitationId, string invitationType, string tenderId, ref string errorMessage)
        {
            // Reads invitation extension info, keyed by invitation id, type and tender id.
            return _projectManageService.QueryTenderInvitationExpandInfo(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, invitationType, tenderId, ref errorMessage);
        }

        /// <summary>
        /// 未添加的标段
        /// </summary>
        /// <param name="paramater"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListUnmarkedInvitationPackage(ListUnmarkedInvitationPackageParamater paramater, ref string errorMessage)
        {
            // The filter object is passed to the service unchanged.
            return _projectManageService.ListUnmarkedInvitationPackage(Constants.MembershipApp.LoginAccount.AccessToken, paramater, ref errorMessage);
        }

        /// <summary>
        /// 保存邀请书拓展信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderInvitationExpandInfo(string parameters, ref string lInfo)
        {
            // Saves the invitation extension info from a serialised string.
            return _projectManageService.SaveTenderInvitationExpandInfo(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        /// <summary>
        /// 邀请书文件费配置
        /// </summary>
        /// <param name="bizId"></param>
        /// <param name="invitationType"></param>
        /// <param name="tenderId"></param>
        /// <param name="requestSource"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfoInvitation(string bizId, string invitationType, string tenderId, string requestSource, ref string errorMessage)
        {
            // Has the same argument order as the bulletin fee query, with business id first and
            // tender id third.
            return _projectManageService.QueryTenderDocumentPriceInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, bizId, invitationType, tenderId, requestSource, ref errorMessage);
        }

        /// <summary>
        /// 保存文件费配置
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveTenderDocumentPriceInfoinvitation(string parameters, ref string errorMessage)
        {
            // Saves invitation fee settings from a serialised string.
            return _projectManageService.SaveTenderDocumentPriceInfoinvitation(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref errorMessage);
        }

        /// <summary>
        /// 查询联系信息
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BulletinContactInfo QueryInvitationContactInformation(string invitationId, ref string lInfo)
        {
            // Reads contact information keyed by invitation id.
            return _projectManageService.QueryInvitationContactInformation(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }

        /// <summary>
        /// 保存联系信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveBulletinContactInformationInvitation(string parameters, ref string lInfo)
        {
            // Saves invitation contact information from a serialised string.
            return _projectManageService.SaveBulletinContactInformationInvitation(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        /// <summary>
        /// 查询已添加标段
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListQualificationPackageInvitation(string invitationId, ref string errorMessage)
        {
            // Lists the packages already added to an invitation.
            return _projectManageService.ListQualificationPackageInvitation(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref errorMessage);
        }

        /// <summary>
        /// 查询已添加标段的投标人资格要求
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="packId"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<BidderQualification> ListBidderQualificationInvitation(string invitationId, string packId, string stageId, string tenderId, ref string errorMessage)
        {
            // Calls the same service method as ListBidderQualification, with the invitation id in
            // the position of the bulletin id.
            return _projectManageService.ListBidderQualification(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, packId, stageId, tenderId, ref errorMessage);
        }




        /// 展示初始化投标文件递交方式
        public BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfoInvitation(ref string lInfo)
        {
            // Loads the submission options for invitations.
            return _projectManageService.GetBidDocumentSubmitChannelInitInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        /// <summary>
        /// 查询标书递交信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidFileSubmitInfo QueryBidFileSubmitInfoInvitation(string invitationId, ref string lInfo)
        {
            // Reads the submission settings keyed by invitation id.
            return _projectManageService.QueryBidFileSubmitInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }

        /// <summary>
        /// 保存标书递交信息
        /// </summary>
        /// <param name="bidFileSubmitInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveBidFileSubmitInfoInvitation(BidFileSubmitInfo bidFileSubmitInfo, ref string lInfo)
        {
            // Serialises the settings to JSON and sends them.
            string bidFileSubmitInfoDto = JsonResolveTool.Serialize(bidFileSubmitInfo);
            return _projectManageService.SaveBidFileSubmitInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, bidFileSubmitInfoDto, ref lInfo);
        }

        /// <summary>
        /// 加载递交方式
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BulletinOpenInitInfo GetInvitationOpenInitInfo(ref string lInfo)
        {
            // Loads the opening options for invitations.
            return _projectManageService.GetInvitationOpenInitInfo(Constants.MembershipApp.LoginAccount.AccessToken, ref lInfo);
        }

        /// <summary>
        /// 查询标书提交信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidDocumentSubmitChannel QueryBidDocumentSubmitChannelInvitation(string bizId, ref string errorMessage)
        {
            // Reads how documents are submitted for the invitation given by bizId.
            return _projectManageService.QueryBidDocumentSubmitChannelInvitation(Constants.MembershipApp.LoginAccount.AccessToken, bizId, ref errorMessage);
        }

        /// <summary>
        /// 查询开标信息
        /// </summary>
        /// <param name="bizId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinOpenInfo QueryBulletinOpenInfoInvitation(string bizId, ref string errorMessage)
        {
            // Reads the opening settings for the invitation given by bizId.
            return _projectManageService.QueryBulletinOpenInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, bizId, ref errorMessage);
        }

        /// <summary>
        /// 保存开标信息
        /// </summary>
        /// <param name="bulletinOpenInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveInvitationOpenInfo(BulletinOpenInfo bulletinOpenInfo, ref string lInfo)
        {
            // Serialises the opening info to JSON and sends it.
            string bulletinOpenInfoDto = JsonResolveTool.Serialize(bulletinOpenInfo);
            return _projectManageService.SaveInvitationOpenInfo(Constants.MembershipApp.LoginAccount.AccessToken, bulletinOpenInfoDto, ref lInfo);
        }

        /// <summary>
        /// 查询保证金信息(邀请书)
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="bizId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="requestSource"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public TenderBailPriceBasicInfo QueryTenderBailPriceInfoInvitation(string tenderId, string bizId, string bulletinType, string requestSource, ref string errorMessage)
        {
            // The deposit query for invitations takes the same four arguments as the bulletin
            // version.
            return _projectManageService.QueryTenderBailPriceInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, bizId, bulletinType, requestSource, ref errorMessage);
        }

        /// <summary>
        /// 保存保证金信息（邀请书）
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveTenderBailPriceInfoInvitation(string parameters, ref string lInfo)
        {
            // Saves the invitation deposit settings from a serialised string.
            return _projectManageService.SaveTenderBailPriceInfoInvitation(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref lInfo);
        }

        /// <summary>
        /// 查询监督部门信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string QueryInvitationMonitorDepName(string invitationId, ref string lInfo)
        {
            // Returns the supervising department name for an invitation.
            return _projectManageService.QueryInvitationMonitorDepName(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }

        /// <summary>
        /// 保存监管部门信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="depName"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveInvitationMonitorDepName(string invitationId, string depName, ref string lInfo)
        {
            // Stores the supervising department name for an invitation.
            return _projectManageService.SaveInvitationMonitorDepName(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, depName, ref lInfo);
        }

        /// <summary>
        /// 查询机构列表
        /// </summary>
        /// <param name="jsonParamater"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string jsonParamater, out string totalCount, ref string errorMessage)
        {
            // This third overload sends all filters and paging as one JSON parameter string.
            return _projectManageService.GetDepartListByDepartRoleName(Constants.MembershipApp.LoginAccount.AccessToken, jsonParamater, out totalCount, ref errorMessage);
        }

        //保存供应商
        public bool InvitationSupplierSave(string parameters, ref string errorMessage)
        {
            // This overload sends everything in one serialised parameter string.
            return _projectManageService.InvitationSupplierSave(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref errorMessage);
        }

        //邀请书发布
        public bool SubmitTenderInvitation(string invitationId, ref string errorMessage)
        {
            // Publishes the invitation by id.
            return _projectManageService.SubmitTenderInvitation(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref errorMessage);
        }

        /// <summary>
        /// 查询邀请书详情
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidderTenderInvitationDetailedVo GetTenderInvitationDetailed(string invitationId, ref string errorMessage)
        {
            // Loads the full invitation detail.
            return _projectManageService.GetTenderInvitationDetailed(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref errorMessage);
        }

        /// <summary>
        /// 查询供应商名单
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<WELRITEC.ProjectManageService.Model.PackSupplierInfo> ListInvitationSupplierRoster(string invitationId, ref string errorMessage)
        {
            // Lists the suppliers on the invitation's roster.
            return _projectManageService.ListInvitationSupplierRoster(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref errorMessage);
        }

        /// <summary>
        /// 查询追加供应商列表
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<AddTenderInvitationSupplierDetailedVo> GetAddTenderInvitationSupplierDetailed(string invitationId, ref string errorMessage)
        {
            // Lists the suppliers that can be appended to an invitation.
            return _projectManageService.GetAddTenderInvitationSupplierDetailed(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref errorMessage);
        }

        /// <summary>
        /// 保存追加供应商
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool InvitationAppendSupplierSave(string parameters, ref string errorMessage)
        {
            // Saves appended suppliers from a serialised string.
            return _projectManageService.InvitationAppendSupplierSave(Constants.MembershipApp.LoginAccount.AccessToken, parameters, ref errorMessage);
        }


        /// <summary>
        /// 查询标书信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public WELRITEC.ProjectManageService.Model.QueryAllBulletinInfoVo QueryAllInvitationInfo(string invitationId, ref string lInfo)
        {
            // This overload calls the project service. The same-named overload under the server
            // region reads from the general file service.
            return _projectManageService.QueryAllInvitationInfo(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }


        //查询所有邀请书的规则信息
        public Dictionary<string, string> QueryAllInvitationRuleInfo(string invitationId, ref string lInfo)
        {
            // Returns the invitation's rule info as key/value pairs.
            return _projectManageService.QueryAllInvitationRuleInfo(Constants.MembershipApp.LoginAccount.AccessToken, invitationId, ref lInfo);
        }




        #endregion

        #region 变更公告

        /// <summary>
        /// 查询变更列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ChangeBulletinListVo> GetChangeBulletinList(string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages the change bulletins of a tender.
            return _projectManageService.GetChangeBulletinList(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 删除变更公告
        /// </summary>
        /// <param name="changeBulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DeleteChangeBulletin(string changeBulletinId, ref string lInfo)
        {
            // Deletes one change bulletin.
            return _projectManageService.DeleteChangeBulletin(Constants.MembershipApp.LoginAccount.AccessToken, changeBulletinId, ref lInfo);
        }

        /// <summary>
        /// 查询变更公告
        /// </summary>
        /// <param name="changeBulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public ChangeBulletinInfo GetChangeBulletinInfo(string changeBulletinId, ref string lInfo)
        {
            // Loads one change bulletin by its id.
            return _projectManageService.GetChangeBulletinInfo(Constants.MembershipApp.LoginAccount.AccessToken, changeBulletinId, ref lInfo);
        }

        /// <summary>
        /// 添加变更公告
        /// </summary>
        /// <param name="item"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string AddChangeBulletin(ChangeBulletinInfo item, ref string lInfo)
        {
            // Forwards to the lower-case addChangeBulletin and returns the string the service
            // produces.
            return _projectManageService.addChangeBulletin(Constants.MembershipApp.LoginAccount.AccessToken, item, ref lInfo);
        }

        /// <summary>
        /// 根据招标ID查询变更公告标段
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<PackInfo> GetChangeBulletinPackInfoByTenderId(string tenderId, ref string lInfo)
        {
            // Lists the packs that a change bulletin can cover for this tender.
            return _projectManageService.GetChangeBulletinPackInfoByTenderId(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref lInfo);
        }

        /// <summary>
        /// 提交变更公告
        /// </summary>
        /// <param name="changeBulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitChangeBulletin(string changeBulletinId, ref string lInfo)
        {
            // Submits a change bulletin by id.
            return _projectManageService.SubmitChangeBulletin(Constants.MembershipApp.LoginAccount.AccessToken, changeBulletinId, ref lInfo);
        }
        #endregion

        #region 变更、中止、异常、重新招标公告

        /// <summary>
        /// 初始化变更、中止、异常、重新招标公告列表
        /// </summary>
        /// <param name="olvBulletinList"></param>
        /// <param name="_frmType"></param>
        /// <param name="headerFormatStyle"></param>
        public void InitializeBulletinListContainer(ObjectListView olvBulletinList, ExceptHandleTypeEnum _frmType, HeaderFormatStyle headerFormatStyle)
        {
            // Adds columns to whatever the list already holds and never clears it, so calling this
            // twice duplicates the columns. ChangeNotice adds 5, ReBidding 4, biddingEnd 6 and
            // ChangeBuyMethod 5. Any other value adds none.
            switch (_frmType)
            {
                case ExceptHandleTypeEnum.ChangeNotice:
                    // Manager is this same shared instance, so these calls go through the column
                    // helper above.
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("序号", "Order",
                        false, 50, HorizontalAlignment.Center, headerFormatStyle));
                    // Columns created with FillsFreeSpace set to true share the remaining width of
                    // the list between them.
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("变更公告", "Title",
                       true, 150, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("标段(包)编号", "PackNo",
                       true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("发布时间", "BulletinPublishTime",
                        false, 150, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("状态", "AuditStatusDesc",
                        false, 100, HorizontalAlignment.Center, headerFormatStyle));
                    break;
                // Rebidding rows have no title column. The publish-time field is shown under a
                // creation-time heading.
                case ExceptHandleTypeEnum.ReBidding:
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("序号", "Order",
                        false, 50, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("标段(包)编号", "PackNo",
                       true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("创建时间", "BulletinPublishTime",
                        false, 150, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("状态", "AuditStatusDesc",
                        false, 100, HorizontalAlignment.Center, headerFormatStyle));
                    break;
                // The abort list is the only layout with six columns.
                case ExceptHandleTypeEnum.biddingEnd:
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("序号", "Order",
                        false, 50, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("终止公告", "Title",
                        true, 150, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("标段(包)编号", "PackNo",
                        true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("发布时间", "BulletinPublishTime",
                        false, 150, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("异常原因", "PackNo",
                        true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("状态", "AuditStatusDesc",
                        false, 100, HorizontalAlignment.Center, headerFormatStyle));
                    break;
                // The buy-method change layout also shows the publish-time field, here under a
                // submission-time heading.
                case ExceptHandleTypeEnum.ChangeBuyMethod:
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("序号", "Order",
                        false, 50, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("标段(包)编号", "PackNo",
                        true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("提交时间", "BulletinPublishTime",
                        false, 150, HorizontalAlignment.Center, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("拟变更采购方式", "PackNo",
                        true, 100, HorizontalAlignment.Left, headerFormatStyle));
                    olvBulletinList.Columns.Add(Manager.SetOlvColumn("状态", "AuditStatusDesc",
                        false, 100, HorizontalAlignment.Center, headerFormatStyle));
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 问题澄清
        /// <summary>
        /// 查询问题答疑列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListClarificationQuestionPagesVo> ListClarificationQuestionPages(string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages clarification questions for a tender.
            return _projectManageService.ListClarificationQuestionPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 查询答疑列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListClarificationPagesVo> ListClarificationPages(string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages clarifications for a tender.
            return _projectManageService.ListClarificationPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 分页查询投标人问题答疑列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListClarificationPagesVo> ListBidClarificationPages(string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages the bidder-side clarifications for a tender.
            return _projectManageService.ListBidClarificationPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 保存回复答疑信息
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="questionDetailIdList"></param>
        /// <param name="questionIdList"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveAnwserClarificationInfo(string clarificationId, List<string> questionDetailIdList, List<string> questionIdList, ref string lInfo)
        {
            // Sends both id lists with the clarification id.
            return _projectManageService.SaveAnwserClarificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, questionDetailIdList, questionIdList, ref lInfo);
        }

        /// <summary>
        /// 依据ID查询答疑基本信息
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public ClarificationInfo GetEditClarificationInfo(string clarificationId, ref string errorMessage)
        {
            // Loads a clarification for editing.
            return _projectManageService.GetEditClarificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref errorMessage);
        }

        /// <summary>
        /// Deletes a clarification by its id.
        /// </summary>
        public bool RemoveClarificationInfo(string clarificationId, ref string errorMessage)
        {
            return _projectManageService.RemoveClarificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref errorMessage);
        }

        /// <summary>
        /// 获取即将添加的澄清答疑的版本
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string GetClarificationVesionNumber(string tenderId, ref string errorMessage)
        {
            // The next version number comes back as a string.
            return _projectManageService.GetClarificationVesionNumber(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref errorMessage);
        }

        /// <summary>
        /// 保存即将添加的澄清答疑
        /// </summary>
        /// <param name="clarificationInfo"></param>
        /// <param name="clarificationId"></param>
        /// <param name="openUrl"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveClarificationInfo(SaveClarificationInfoDto clarificationInfo, out string clarificationId, out string openUrl, ref string errorMessage)
        {
            // Both the new clarification id and its online-tool link come back as out values.
            return _projectManageService.SaveClarificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationInfo, out clarificationId, out openUrl, ref errorMessage);
        }

        /// <summary>
        /// 提交澄清答疑
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        public bool SubmitClarificationInfo(string clarificationId, ref string errorMessage)
        {
            // Submits a clarification by id.
            return _projectManageService.SubmitClarificationInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref errorMessage);
        }

        /// <summary>
        /// 获取澄清的标段信息
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="packIdList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ClarificationPackInfoVo> GetClarificationPackInfo(string tenderId, List<string> packIdList, ref string errorMessage)
        {
            // Loads pack details for the given pack ids under a tender.
            return _projectManageService.GetClarificationPackInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, packIdList, ref errorMessage);
        }

        /// <summary>
        /// 查询答疑领取情况列表
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListClarificationReceiptVo> ListClarificationReceipt(string clarificationId, ref string errorMessage)
        {
            // Lists which suppliers have received the clarification.
            return _projectManageService.ListClarificationReceipt(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref errorMessage);
        }

        /// <summary>
        /// 投标人查询回复澄清供应商信息
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListClarificationReplyVo> GetBidClarificationSupplierInfo(string clarificationId, ref string errorMessage)
        {
            // Lists supplier replies to a clarification.
            return _projectManageService.GetBidClarificationSupplierInfo(Constants.MembershipApp.LoginAccount.AccessToken, clarificationId, ref errorMessage);
        }
        #endregion

        #region 评标专家
        /// <summary>
        /// 根据机构ID、角色名称模糊查询人员信息
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="processDefinitionKey"></param>
        /// <param name="realName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<AuditorInfo> GetUserDepartByUserIdsRoleIds(string realName, int pageNo, int pageSize, string nodeId, string processDefinitionId, out string totalCount, ref string lInfo)
        {
            // Note the order: name and paging come first, then node and process definition id.
            return _projectManageService.GetUserDepartByUserIdsRoleIds(Constants.MembershipApp.LoginAccount.AccessToken, realName, pageNo, pageSize, nodeId, processDefinitionId, out totalCount, ref lInfo);
        }
        #endregion

        /// <summary>
        /// 调勘记录
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ListTenderExplorationPagesVo> ListTenderExplorationPages(string tenderId, int pageNo, int pageSize, out string totalCount, ref string lInfo)
        {
            // Pages the site visit records of a tender.
            return _projectManageService.ListTenderExplorationPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, pageNo, pageSize, out totalCount, ref lInfo);
        }

        //删除勘查记录
        public bool RemoveExplorationById(string id, ref string errorMessage)
        {
            // Deletes one site visit record.
            return _projectManageService.RemoveExplorationById(Constants.MembershipApp.LoginAccount.AccessToken, id, ref errorMessage);
        }

        //查询勘查情况列表
        public List<UnmarkedExplorationPackageListVo> GetUnmarkedExplorationPackageList(string tenderId, string fileQualificationType, string packIds, ref string lInfo)
        {
            // The pack ids are sent as a single string.
            return _projectManageService.GetUnmarkedExplorationPackageList(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, fileQualificationType, packIds, ref lInfo);
        }

        //查询勘查供应商信息
        public List<SupplierExplorationInfo> GetSupplierExplorationInfo(string noticeId, string stageIds, ref string lInfo)
        {
            // The stage ids are also sent as one string here.
            return _projectManageService.GetSupplierExplorationInfo(Constants.MembershipApp.LoginAccount.AccessToken, noticeId, stageIds, ref lInfo);
        }

        /// <summary>
        /// 保存中标人
        /// </summary>
        /// <param name="saveExplorationDto"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string SaveWinningBidder(SaveExplorationDto saveExplorationDto, ref string lInfo)
        {
            // Takes the visit DTO object and returns the string the service gives back.
            return _projectManageService.SaveWinningBidder(Constants.MembershipApp.LoginAccount.AccessToken, saveExplorationDto, ref lInfo);
        }

        /// <summary>
        /// 查询勘查记录
        /// </summary>
        /// <param name="noticeId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidtExplorationTenderExplorationNoticeVo GetTenderExplorationById(string noticeId, ref string lInfo)
        {
            // Loads a site visit notice by its id.
            return _projectManageService.GetTenderExplorationById(Constants.MembershipApp.LoginAccount.AccessToken, noticeId, ref lInfo);
        }

        /// <summary>
        /// 保存勘查记录
        /// </summary>
        /// <param name="saveExplorationInfoDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveExplorationInfo(SaveExplorationInfoDto saveExplorationInfoDto, ref string errorMessage)
        {
            // Saves the visit info object.
            return _projectManageService.SaveExplorationInfo(Constants.MembershipApp.LoginAccount.AccessToken, saveExplorationInfoDto, ref errorMessage);
        }

        /// <summary>
        /// 建设工程项目
        /// </summary>
        /// <param name="approvalNo"></param>
        /// <param name="projectNo"></param>
        /// <param name="projectName"></param>
        /// <param name="createUser"></param>
        /// <param name="auditStatus"></param>
        /// <param name="useStatus"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ConstructionProjectMain> GetBuildingProjectPages(string approvalNo, string projectNo, string projectName, string createUser, string auditStatus, string useStatus, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages construction projects by six text filters.
            return _projectManageService.GetBuildingProjectPages(Constants.MembershipApp.LoginAccount.AccessToken, approvalNo, projectNo, projectName, createUser, auditStatus, useStatus, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 初始化行业分类类型
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public ProjectClassificationIndustry InitMultiStageTypeGroup(ref string lInfo)
        {
            // The group code "pretProjectIndustry" is fixed here, so callers cannot choose another
            // classification group.
            return _projectManageService.InitMultiStageTypeGroup(Constants.MembershipApp.LoginAccount.AccessToken, "pretProjectIndustry", ref lInfo);
        }

        /// <summary>
        ///依据ID查询建设工程项目信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public ConstructionProject GetBuildingProjectById(string id, ref string lInfo)
        {
            // Loads one construction project by its id.
            return _projectManageService.GetBuildingProjectById(Constants.MembershipApp.LoginAccount.AccessToken, id, ref lInfo);
        }

        /// <summary>
        /// 保存建设工程项目
        /// </summary>
        /// <param name="constructPrj"></param>
        /// <param name="prjNo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBuildingProject(ConstructionProject constructPrj, ref string prjNo, ref string errorMessage)
        {
            // The project is serialised to JSON. The project number is ref, so it goes in and can
            // be updated by the service.
            string constructionProjectDto = JsonResolveTool.Serialize(constructPrj);
            return _projectManageService.SaveBuildingProject(Constants.MembershipApp.LoginAccount.AccessToken, constructionProjectDto, ref prjNo, ref errorMessage);
        }

        /// <summary>
        /// 根据ID删除建设工程项目
        /// </summary>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveBuildingProjectById(string id, ref string lInfo)
        {
            // Deletes a construction project by its id.
            return _projectManageService.RemoveBuildingProjectById(Constants.MembershipApp.LoginAccount.AccessToken, id, ref lInfo);
        }

        /// <summary>
        /// Lists the tender projects under a construction project. The total argument is passed
        /// along with the paging values.
        /// </summary>
        public List<TenderProjectInfo> GetBuildingProjectTenderProjectList(string constructionProjectId, int total, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            return _projectManageService.GetBuildingProjectTenderProjectList(Constants.MembershipApp.LoginAccount.AccessToken, constructionProjectId, total, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 查询通用文件模板变量信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetGeneralFileVarInfo(string tenderNoNumber, ref string errorMessage)
        {
            // Returns template variables as key/value pairs for the tender number.
            return _projectManageService.GetGeneralFileVarInfo(Constants.MembershipApp.LoginAccount.AccessToken, tenderNoNumber, ref errorMessage);

        }

        /// <summary>
        /// 查询集合
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderProjectUserListVo> ListTenderProjectUserList(string tenderId, ref string errorMessage)
        {
            // Lists the project users of a tender.
            return _projectManageService.ListTenderProjectUserList(Constants.MembershipApp.LoginAccount.AccessToken, tenderId, ref errorMessage);
        }

        /// <summary>
        /// 分发人员集合
        /// </summary>
        /// <param name="distributionUserListDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListDistributionUserListVo> ListDistributionUserList(ListDistributionUserListDto distributionUserListDto, ref string errorMessage)
        {
            // Sends the filter object and returns the users available for distribution.
            return _projectManageService.ListDistributionUserList(Constants.MembershipApp.LoginAccount.AccessToken, distributionUserListDto, ref errorMessage);
        }

        /// <summary>
        /// 保存项目集合用户
        /// </summary>
        /// <param name="saveTenderProjectUser"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderProjectUser(SaveTenderProjectUserDto saveTenderProjectUser, ref string errorMessage)
        {
            // Saves project users from a DTO object.
            return _projectManageService.SaveTenderProjectUser(Constants.MembershipApp.LoginAccount.AccessToken, saveTenderProjectUser, ref errorMessage);
        }

        /// <summary>
        /// 删除项目集合用户
        /// </summary>
        /// <param name="tenderProjectUserId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteTenderProjectUser(string tenderProjectUserId, ref string errorMessage)
        {
            // Deletes one project user by its id.
            return _projectManageService.DeleteTenderProjectUser(Constants.MembershipApp.LoginAccount.AccessToken, tenderProjectUserId, ref errorMessage);
        }

        /// <summary>
        /// 项目集合用户分发
        /// </summary>
        /// <param name="distributionTenderProjectUser"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DistributionTenderProjectUser(DistributionTenderProjectUserDto distributionTenderProjectUser, ref string errorMessage)
        {
            // Distributes project users from a DTO object.
            return _projectManageService.DistributionTenderProjectUser(Constants.MembershipApp.LoginAccount.AccessToken, distributionTenderProjectUser, ref errorMessage);
        }

        /// <summary>
        /// 我的工作台待办标讯
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="processName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<RuTask> GetBidTodoList(string tenderNo, string tenderName, string processName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages to-do tasks by tender number, tender name and process name.
            return _projectManageService.GetBidTodoList(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, processName, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 我的工作台已办标讯
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<RuTask> GetBidDoneList(string tenderNo, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages done tasks. Unlike the to-do list, it has no process-name filter.
            return _projectManageService.GetBidDoneList(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, pageNo, pageSize, out totalCount, ref errorMessage);
        }


        /// <summary>
        /// 当前角色菜单
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ModuleItem> GetMenu(ref string errorMessage)
        {
            // Loads the menu of the current role for the logged-in account.
            return _projectManageService.GetMenu(Constants.MembershipApp.LoginAccount.AccessToken, ref errorMessage);
        }

        #region 合同管理
        /// <summary>
        /// 查询该平台下所有委托代理合同列表
        /// </summary>
        /// <param name="contract"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PretenderingConsignContractPageVo> GetContractByPage(PretenderingConsignContractPageDto contract, out string totalCount, ref string errorMessage)
        {
            // Paging and filters travel inside the contract DTO, and only the total count comes
            // back separately.
            return _projectManageService.GetContractByPage(Constants.MembershipApp.LoginAccount.AccessToken, contract, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 添加或保存预招委托代理合同
        /// </summary>
        /// <param name="consignContract"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveContract(PretenderingConsignContractDto consignContract, ref string errorMessage)
        {
            // Saves a contract from its DTO.
            return _projectManageService.SaveContract(Constants.MembershipApp.LoginAccount.AccessToken, consignContract, ref errorMessage);
        }

        /// <summary>
        /// 根据Id查询预招委托代理合同
        /// </summary>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public PretenderingConsignContractDto GetContract(string contractId, ref string errorMessage)
        {
            // Loads one contract by id as the same DTO type used for saving.
            return _projectManageService.GetContract(Constants.MembershipApp.LoginAccount.AccessToken, contractId, ref errorMessage);
        }

        /// <summary>
        /// 根据ID删除委托代理合同
        /// </summary>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteConstractById(string contractId, ref string errorMessage)
        {
            // Deletes a contract by its id.
            return _projectManageService.DeleteConstractById(Constants.MembershipApp.LoginAccount.AccessToken, contractId, ref errorMessage);
        }

        /// <summary>
        /// 查询删除合同关联的招标项目标制状态
        /// </summary>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string GetRelevanceTenderProjectStatus(string contractId, ref string errorMessage)
        {
            // Returns as a string the status of the tender projects linked to a contract.
            return _projectManageService.GetRelevanceTenderProjectStatus(Constants.MembershipApp.LoginAccount.AccessToken, contractId, ref errorMessage);
        }

        /// <summary>
        /// 查询预招合同引用的标段列表
        /// </summary>
        /// <param name="contractId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetEntrustContractTenderProjectListVo> GetEntrustContentTenderProjectList(string contractId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages the tender projects that refer to a contract.
            return _projectManageService.GetEntrustContentTenderProjectList(Constants.MembershipApp.LoginAccount.AccessToken, contractId, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 作废或无效委托代理合同
        /// </summary>
        /// <param name="contractId"></param>
        /// <param name="operationType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DiscardOrInvalidContract(string contractId, string operationType, ref string errorMessage)
        {
            // operationType tells the service whether to discard the contract or mark it invalid.
            return _projectManageService.DiscardOrInvalidContract(Constants.MembershipApp.LoginAccount.AccessToken, contractId, operationType, ref errorMessage);
        }
        #endregion

        #region 投诉管理

        /// <summary>
        /// 招标人投诉管理列表
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="supplierName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListManagerRaiseObjectionPagesVo> ListManagerRaiseObjectionPages(string tenderNo, string tenderName, string objectionMode, string supplierName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages objections for the tenderer side.
            return _projectManageService.ListManagerRaiseObjectionPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, objectionMode, supplierName,
                                                                                                                pageNo, pageSize, out totalCount, ref errorMessage);

        }

        /// <summary>
        /// 风控部门投诉列表
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="createUser"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListRiskDepartObjectionPagesVo> ListRiskDepartObjectionPages(string tenderNo, string tenderName, string objectionMode, string createUser, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages objections for the risk department, filtered by creator.
            return _projectManageService.ListRiskDepartObjectionPages(Constants.MembershipApp.LoginAccount.AccessToken, tenderNo, tenderName, objectionMode, createUser,
                                                                                                                pageNo, pageSize, out totalCount, ref errorMessage);

        }
        #endregion

        #region 异常

        /// <summary>
        /// 查询异常列表
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetExceptionListVo> GetExceptionList(int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // The tender id is read from Constants.tenderProjectInfo at call time, so a current
            // tender project must be selected first.
            return _projectManageService.GetExceptionList(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id, pageNo, pageSize,
                out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 选择异常标段信息
        /// </summary>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackInfo> GetExpectionChoicePackageInfo(string stageIds, ref string errorMessage)
        {
            // Also scoped by Constants.tenderProjectInfo.Id, with the stage ids sent as one
            // string.
            return _projectManageService.GetExpectionChoicePackageInfo(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id,
                                                                            stageIds, ref errorMessage);
        }


        /// <summary>
        /// 删除异常信息
        /// </summary>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteExpectionInfo(string exceptionId, ref string errorMessage)
        {
            // Deletes an exception record by its id.
            return _projectManageService.DeleteExpectionInfo(Constants.MembershipApp.LoginAccount.AccessToken, exceptionId, ref errorMessage);
        }

        /// <summary>
        /// 根据ID获取异常详细信息包括异常标段列表
        /// </summary>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public GetExceptionPackByExceptionIdListVo GetExceptionByExceptionId(string exceptionId, ref string errorMessage)
        {
            // Returns the exception together with its list of packs.
            return _projectManageService.GetExceptionByExceptionId(Constants.MembershipApp.LoginAccount.AccessToken, exceptionId, ref errorMessage);
        }


        /// <summary>
        /// 保存或更新异常记录
        /// </summary>
        /// <param name="saveExceptionDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string SaveException(SaveExceptionDto saveExceptionDto, ref string errorMessage)
        {
            // Saves or updates the record and returns the service's string result.
            return _projectManageService.SaveException(Constants.MembershipApp.LoginAccount.AccessToken, saveExceptionDto, ref errorMessage);
        }

        #endregion

        #region 中止
        //查询中止公告列表
        public List<GetStopbiddingBulletinListVo> GetStopbiddingBulletinList(int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Scoped by Constants.tenderProjectInfo.Id in the same way as the exception list.
            return _projectManageService.GetStopbiddingBulletinList(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id, pageNo, pageSize,
                out totalCount, ref errorMessage);
        }

        //删除终止公告信息
        public bool DeleteStopbiddingInfo(string stopbiddingBulletinId, ref string errorMessage)
        {
            // Deletes a stop-bidding bulletin by its id.
            return _projectManageService.DeleteStopbiddingInfo(Constants.MembershipApp.LoginAccount.AccessToken, stopbiddingBulletinId, ref errorMessage);
        }

        //获取终止公告详细信息
        public GetStopbiddingRecordInfoVo GetStopbiddingRecordInfo(string stopbiddingBulletinId, ref string errorMessage)
        {
            // Loads the stop-bidding record detail.
            return _projectManageService.GetStopbiddingRecordInfo(Constants.MembershipApp.LoginAccount.AccessToken, stopbiddingBulletinId, ref errorMessage);
        }

        //保存中止公告记录
        public string SaveStopbiddingRecord(SaveStopbiddingRecordDto saveStopbiddingRecordDto, ref string errorMessage)
        {
            // Saves a stop-bidding record from its DTO and returns the string result.
            return _projectManageService.SaveStopbiddingRecord(Constants.MembershipApp.LoginAccount.AccessToken, saveStopbiddingRecordDto, ref errorMessage);
        }

        //选择中止标段信息
        public List<PackInfo> GetStopbiddingChoicePackageInfo(string stageIds, ref string errorMessage)
        {
            // Scoped by Constants.tenderProjectInfo.Id, with the stage ids sent as one string.
            return _projectManageService.GetStopbiddingChoicePackageInfo(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id,
                stageIds, ref errorMessage);
        }

        // 获取终止公告ID
        public string GetStopbiddingBulletinId(string stopbiddingRecordId, ref string errorMessage)
        {
            // Takes a record id and returns the matching bulletin id.
            return _projectManageService.GetStopbiddingBulletinId(Constants.MembershipApp.LoginAccount.AccessToken, stopbiddingRecordId, ref errorMessage);
        }

        // 发布终止公告
        public bool submitStopbiddingBulletin(string stopbiddingBulletinId, ref string errorMessage)
        {
            // Forwards to the lower-case submitStopbiddingBulletin.
            return _projectManageService.submitStopbiddingBulletin(Constants.MembershipApp.LoginAccount.AccessToken, stopbiddingBulletinId, ref errorMessage);
        }
        #endregion

        #region 重新招标
        /// <summary>
        /// 查询重新招标记录列表
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetRebiddingRecordListVo> GetRebiddingRecordList(int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Scoped by Constants.tenderProjectInfo.Id.
            return _projectManageService.GetRebiddingRecordList(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 根据重新招标记录Id删除一条重新招标记录
        /// </summary>
        /// <param name="rebiddingRecordId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteRebiddingRecordByRebiddingRecordId(string rebiddingRecordId, ref string errorMessage)
        {
            // Deletes one rebidding record.
            return _projectManageService.DeleteRebiddingRecordByRebiddingRecordId(Constants.MembershipApp.LoginAccount.AccessToken, rebiddingRecordId, ref errorMessage);
        }

        /// <summary>
        /// 根据重新招标记录Id查询重新招标记录详细信息
        /// </summary>
        /// <param name="rebiddingRecordId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public GetRebiddingRecordInfoByRebiddingRecordIdVo GetRebiddingRecordInfoByRebiddingRecordId(string rebiddingRecordId, ref string errorMessage)
        {
            // Loads the detail of one rebidding record.
            return _projectManageService.GetRebiddingRecordInfoByRebiddingRecordId(Constants.MembershipApp.LoginAccount.AccessToken, rebiddingRecordId, ref errorMessage);
        }

        //重新选择标段
        public List<PackInfo> GetRebiddingRecordPackInfo(string stageIds, string rebiddingRecordId, ref string errorMessage)
        {
            // Combines the current tender id with the stage ids and the record id.
            return _projectManageService.GetRebiddingRecordPackInfo(Constants.MembershipApp.LoginAccount.AccessToken, Constants.tenderProjectInfo.Id, stageIds, rebiddingRecordId, ref errorMessage);
        }

        //保存重新招标记录
        public string SaveRebiddingRecord(SaveRebiddingRecordDto saveRebiddingRecordDto, ref string errorMessage)
        {
            // Saves a rebidding record from its DTO and returns the string result.
            return _projectManageService.SaveRebiddingRecord(Constants.MembershipApp.LoginAccount.AccessToken, saveRebiddingRecordDto, ref errorMessage);
        }

        /// <summary>
        /// 查询重新招标记录的标段采购编号列表
        /// </summary>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<RebiddingRecordPackInfo> GetRebiddingRecordBuyerNumberList(string stageIds, ref string errorMessage)
        {
            // Lists the purchase numbers for the given stages.
            return _projectManageService.GetRebiddingRecordBuyerNumberList(Constants.MembershipApp.LoginAccount.AccessToken, stageIds, ref errorMessage);
        }

        //继续使用供应商查询
        public List<RebiddingSupplierInfo> GetContinueToUseSupplier(string supplierName, string supplierIds, string stageId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages the suppliers that can be carried over, excluding or including the given
            // supplier ids as the service decides.
            return _projectManageService.GetContinueToUseSupplier(Constants.MembershipApp.LoginAccount.AccessToken, supplierName, supplierIds, stageId, pageNo, pageSize, out totalCount, ref errorMessage);
        }
        #endregion

        #region 服务端管理

        //查询模板库列表
        public List<GetTemplateLibraryListVo> GetTemplateLibraryList(string professionalCode, string templateType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Goes to the general file service rather than the project service.
            return _generalFileService.GetTemplateLibraryList(Constants.MembershipApp.LoginAccount.AccessToken, professionalCode, templateType, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 查询资审公告信息
        /// </summary>
        /// <param name="bulletinInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllBulletinInfo(out WELRITEC.GeneralFileService.Model.QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            // Reads the bulletin id from Constants.bulletinId, so that must be set first. The info
            // object comes back through out, and the rule map is the return value.
            return _generalFileService.QueryAllBulletinInfo(Constants.MembershipApp.LoginAccount.AccessToken, Constants.bulletinId, out bulletinInfo, ref lInfo);
        }

        /// <summary>
        /// 查询邀请书信息
        /// </summary>
        /// <param name="bulletinInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllInvitationInfo(out WELRITEC.GeneralFileService.Model.QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            // Reads the invitation id from Constants.invitationId.
            return _generalFileService.QueryAllInvitationInfo(Constants.MembershipApp.LoginAccount.AccessToken, Constants.invitationId, out bulletinInfo, ref lInfo);
        }

        #endregion


        /// <summary>
        /// 获取数据项
        /// </summary>
        /// <returns></returns>
        public DataItemList GetDataItemList()
        {
            // Any exception, including a bad template path or malformed XML, returns null. A null
            // result can therefore mean either a missing file or a failed read.
            try
            {
                string dataItemFileName = Path.Combine(Path.Combine(WELRITEC.BaseLibrary.Application.GetZBGJTemplatePath(), "Data"), "BaseDataItems_WELRITEC.xml");
                DataItemList resultDataItemList = null;
                if (File.Exists(dataItemFileName))
                {
                    // The fixed file is Data/BaseDataItems_WELRITEC.xml under the template path.
                    resultDataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(dataItemFileName, "dataItemList");
                }
                // The result is not stored in the DataItemList property, so each call reads the
                // file again.
                return resultDataItemList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 设置返回的数据结果
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="key"></param>
        /// <param name="dataItem"></param>
        public void SetDataItemValue(Dictionary<string, string> dic, string key, DataItem dataItem)
        {
            // The platform id, when present, takes priority over the plain data item id.
            string dataItemId = dataItem.DataItemId;
            if (!string.IsNullOrEmpty(dataItem.DataItemIdPlatform))
            {
                dataItemId = dataItem.DataItemIdPlatform;
            }

            // The value is written only when the ids match and the dictionary value is not blank.
            // If the ids match but key is absent from dic, the indexer throws
            // KeyNotFoundException.
            if (dataItemId == key && dic[key] != null && !string.IsNullOrEmpty(dic[key].Trim()))
            {
                dataItem.DataItemValue = dic[key];
                // The read-only flag is the string "false", not a bool.
                dataItem.DataItemReadOnly = "false";

                if (!string.IsNullOrEmpty(dic[key]))
                {
                    // Date values are normalised with the item's FormatString. For example,
                    // "yyyy-MM-dd" drops the time part.
                    if (dataItem.DataType.ToLower() == "datetime")
                    {
                        try
                        {
                            dataItem.DataItemValue = DateTime.Parse(dataItem.DataItemValue).ToString(dataItem.FormatString);
                        }
                        catch (Exception ex)
                        {
                            // If parsing fails, the raw text from the dictionary stays as the
                            // value.
                            LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                        }
                    }
                }

            }
        }

        //获取dataItem
        public string GetDataItemSchema(string fileName)
        {
            StringBuilder strResult = new StringBuilder();
            string dataItemList = string.Empty;
            // Reads the "DataItemList" variable content from the document. The ref output string
            // is not used, and only the returned content is passed on.
            string content = Common.AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref dataItemList);
            strResult.Append(content);
            return strResult.ToString();
        }

        //设置olv的样式
        public void SetOlvStyle(ObjectListView olv, int headerHeight, int rowHeight)
        {
            // Rows alternate between white and a very light grey.
            olv.AlternateRowBackColor = Color.FromArgb(250, 250, 250);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            // Text colours come from Constants, so all lists share one palette.
            olv.ForeColor = Constants.Const_ForeColor_General;
            olv.SelectedBackColor = Color.FromArgb(234, 240, 248);
            olv.SelectedForeColor = Constants.Const_ForeColor_General;
            olv.UnfocusedSelectedBackColor = Color.FromArgb(234, 240, 248);
            olv.UnfocusedSelectedForeColor = Constants.Const_ForeColor_General;

            // All four grid line sides are enabled, giving a full cell grid.
            olv.GridLineStyle.HasTopLine = true;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Constants.Const_BorderColor_Gray;
            olv.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // The header height is the caller's value, and the header look is the same in hot and
            // normal states.
            olv.HeaderMinimumHeight = headerHeight;
            olv.HeaderFormatStyle.Hot.BackColor = Color.FromArgb(245, 245, 245);
            olv.HeaderFormatStyle.Hot.ForeColor = Constants.Const_ForeColor_General;
            // Header fonts use 12 pixels and bold, matched by a non-bold body font below.
            olv.HeaderFormatStyle.Hot.Font = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            olv.HeaderFormatStyle.Normal.BackColor = Color.FromArgb(245, 245, 245);
            olv.HeaderFormatStyle.Normal.ForeColor = Constants.Const_ForeColor_General;
            olv.HeaderFormatStyle.Normal.Font = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            // Hot tracking is off, so rows do not highlight on hover.
            olv.UseHotItem = false;
            olv.Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
        }

        //设置olv的样式
        public void SetOlvStyle(ObjectListView olv)
        {
            // Uses 30-pixel headers and rows by default.
            SetOlvStyle(olv, 30, 30);
        }

        //获取空间所有子控件
        public void GetAllChildControl(Control control, ref List<Control> childControls)
        {
            // Walks depth-first, adding each control before its own children. The list is appended
            // to and never cleared, so reusing one list accumulates results.
            foreach (Control c in control.Controls)
            {
                childControls.Add(c);
                GetAllChildControl(c, ref childControls);
            }
        }

        /// <summary>
        /// 检查Email格式是否正确
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public bool CheckEmailFormat(string emailAddress)
        {
            //> 第一边是否包含@
            if (emailAddress.IndexOf("@") == -1)
            {
                return false;
            }

            //> @是否有且仅有一个

            if (emailAddress.IndexOf("@") != emailAddress.LastIndexOf("@"))
            {
                return false;
            }

            // .是否存在
            if (emailAddress.IndexOf(".") == -1)
            {
                // "a@b" fails here because it has no dot.
                return false;
            }

            //>.是否存在且在@符号之后
            if (emailAddress.IndexOf("@") > emailAddress.LastIndexOf("."))
            {
                // At least one "." must come after the "@".
                return false;
            }

            // @符号不能出现在开头也不能出现在结尾
            if (emailAddress.StartsWith("@"))
            {
                // "@a.b" fails here.
                return false;
            }

            // .符号不能出现在开头也不能出现在结尾
            if (emailAddress.EndsWith("."))
            {
                return false;
            }

            // @.符号不能出现在连在一起
            if (emailAddress.IndexOf("@.") != -1)
            {
                // "a@.b" fails here because the domain starts with a dot.
                return false;
            }

            // ..符号不能出现在连在一起
            if (emailAddress.IndexOf("..") != -1)
            {
                // "a@b..c" fails here.
                return false;
            }

            // These are only simple character checks on positions. They are not a full address
            // grammar.
            return true;
        }
    }
}
