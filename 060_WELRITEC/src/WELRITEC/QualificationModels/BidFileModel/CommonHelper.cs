/*
 * Shared helpers for the qualification forms. They include Win32 imports for dragging a window,
 * delegates and enums for how a card form hands records back, and the input control kinds and
 * keyboard formats. There is also reflection-based property reading, ObjectListView styling,
 * recursive folder copying and a cached list of one instance of each IModel type in the assembly.
 * Extension methods cast lists between IStructModel and concrete model types, and string constants
 * give the singular and serialized plural names of each record kind.
 */
using System;
using System.Collections.Generic;
using WELRITEC.QualificationModels.StructModel;
using System.Reflection;
using System.Linq;
using System.Drawing;
using ObjectListViewEx;
using WELRITEC.Res;
using System.IO;
using System.Runtime.InteropServices;
using Comm.Library.Log;

namespace WELRITEC.QualificationModels.BidFileModel
{
    public static class CommonHelper
    {
        #region 窗体拖动

        /// <summary>
        /// 释放对象捕获的鼠标
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 窗体向Windows操作系统发消息,以移动窗体,"搞定"后动态库使用ReleaseCapture类可以释放其捕获到的鼠标，这样也就能实现窗体拖动
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #endregion

        /// <summary>
        /// 卡片窗体新增资质带入数据源是否清空,标记，标记资质窗体何时进入的、何时关闭的
        /// </summary>
        /// <param name="qualification"></param>
        /// <param name="isModify"></param>
        /// <param name="FolderPath"></param>
        public delegate void ReturnStruct(IStructModel qualification, bool isModify = false, string FolderPath = "");

        /// <summary>
        /// Unlike ReturnStruct, which hands back one record, this delegate hands a whole typed list
        /// back in one call.
        /// </summary>
        public delegate void ReturnStructFromBid<T>(List<T> Qualificationlist);

        /// <summary>
        /// 长期的String
        /// </summary>
        public const string LONG_DATE = "长期";

        /// <summary>
        ///卡片带入操作类型 新增、引用、清除、从业绩库引用、修改 
        /// </summary>
        public enum CardDealType
        {
            /// <summary>
            /// The values are ADD 0, REFRENCE 1, DELETE 2, REFRENCE_FROM_PLAT 4 and MODIFY 8.
            /// </summary>
            ADD,
            REFRENCE,
            DELETE,
            REFRENCE_FROM_PLAT = 4,
            MODIFY = 8,
            // The names 050's editors (the main form, QuaMainFrm, PerformanceFrm) give the same operations.
            Add = ADD,
            /// <summary>
            /// The aliases are the same numeric values, not separate members. Ref, Refer, Reference
            /// and Refresh are all 1, so a switch cannot list both REFRENCE and Refresh as cases,
            /// and ToString on such a value may return any of the names.
            /// </summary>
            Reference = REFRENCE,
            Ref = REFRENCE,
            Refer = REFRENCE,
            Del = DELETE,
            Delete = DELETE,
            Refresh = REFRENCE
        }

        /// <summary>
        /// 界面存在的控件类型
        /// </summary>
        public enum InputType
        {
            TEXTBOX,
            COMBOBOX,
            DATETIME_PICKER,
            DATETIME_YEAR_PICKER = 4,
            /// <summary>
            /// CERTIFICATEsELECT_COMBOBOX follows the explicit 4, so its value is 5, and no member
            /// has the value 3. Enum.Parse of an alias such as "YearMonth" or "金额" yields the same
            /// value 4 as DATETIME_YEAR_PICKER.
            /// </summary>
            CERTIFICATEsELECT_COMBOBOX,
            // The names the forms of the library (162) use for the same five kinds.
            TextBox = TEXTBOX, Text = TEXTBOX,
            Combo = COMBOBOX, ComboBox = COMBOBOX, ComBox = COMBOBOX, DropDownBox = COMBOBOX, 下拉列表 = COMBOBOX, 选择 = COMBOBOX,
            DateTime = DATETIME_PICKER, DateTimePicker = DATETIME_PICKER, Date = DATETIME_PICKER, InputDate = DATETIME_PICKER, 日期控件 = DATETIME_PICKER, 时间 = DATETIME_PICKER,
            Year = DATETIME_YEAR_PICKER, YearMonth = DATETIME_YEAR_PICKER, InputYearMonth = DATETIME_YEAR_PICKER, DropDownBoxEnabledFalse = DATETIME_YEAR_PICKER, 日期控件1 = DATETIME_YEAR_PICKER, 金额 = DATETIME_YEAR_PICKER,
            CertificateSelect = CERTIFICATEsELECT_COMBOBOX
        }

        /// <summary>
        /// 用于存放文本框格式的偏移量，用于界面显示的效果
        /// </summary>
        public enum KeyBordType
        {
            /// <summary>
            /// ALL is 0 and every other member is a distinct power of two, so formats can be
            /// combined with | and tested bit by bit, as IsHasMinus does.
            /// </summary>
            ALL = 0,
            /// <summary>
            /// 可输入【数字】【字符】
            /// </summary>
            NORMAL = 1,
            /// <summary>
            /// 可输入【大于0】【小于1】【数字，至多保留二位小数】
            /// </summary>
            DECIMAL = 2,
            /// <summary>
            /// 可输入【带负】【数字，至多保留二位小数】
            /// </summary>
            DECIMAL_WITH_MINUS = 4,
            /// <summary>
            /// 可输入【数字】
            /// </summary>
            DECIMAL_SPECIAL = 8,
            /// <summary>
            /// 可输入【带负】【数字】
            /// </summary>
            DECIMAL_SPECIAL_WITH_MINUS = 16,
            /// <summary>
            /// 可输入【数字】
            /// </summary>
            NUMBER = 32,
            /// <summary>
            /// 可输入【数字，至多保留二位小数】
            /// </summary>
            PERCENT = 64,
            /// <summary>
            /// 可输入【带负】【数字，至多保留二位小数】
            /// </summary>
            PERCENT_WITH_MINUS = 128,

            /// <summary>
            /// ANNUAL is 256. The aliases after it repeat the existing values and add no new bits.
            /// </summary>
            ANNUAL = 256,
            // The names the input control of the library (162) uses for the same formats.
            None = ALL, TextBoxCont = NORMAL, Decimal = DECIMAL, DecimalWithMinus = DECIMAL_WITH_MINUS, SpecialDecimal = DECIMAL_SPECIAL,
            DecimalSpecialWithMinus = DECIMAL_SPECIAL_WITH_MINUS, Number = NUMBER, Piece = PERCENT, PieceWithMinus = PERCENT_WITH_MINUS, Annual = ANNUAL
        }

        /// <summary>
        /// 判断是否进行特殊符号判断如： + -等符号
        /// 满足如下条件：【带负】
        /// </summary>
        /// <param name="inputKeyBordType"></param>
        /// <returns></returns>
        public static bool IsHasMinus(KeyBordType inputKeyBordType)
        {
            // Each test masks a single bit, so a combined value counts as soon as any one of the
            // three minus formats is set. Example: DECIMAL | PERCENT_WITH_MINUS = 2 | 128 = 130
            // gives true, NUMBER (32) gives false, and ALL (0) gives false because 0 & 4 is 0.
            if ((inputKeyBordType & KeyBordType.DECIMAL_WITH_MINUS) == KeyBordType.DECIMAL_WITH_MINUS
                || (inputKeyBordType & KeyBordType.DECIMAL_SPECIAL_WITH_MINUS) == KeyBordType.DECIMAL_SPECIAL_WITH_MINUS
                || (inputKeyBordType & KeyBordType.PERCENT_WITH_MINUS) == KeyBordType.PERCENT_WITH_MINUS)
                return true;
            return false;
        }

        /// <summary>
        /// 通过反射返回属性值
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="propertyName">属性名</param>
        /// <param name="item">对象</param>
        /// <returns></returns>
        public static object GetValue<T>(string propertyName, T item)
        {
            // GetProperty matches the name case-sensitively against public properties of the
            // runtime type. A name that matches nothing makes GetProperty return null, and a null
            // item fails on GetType, so in both cases this line throws.
            object obj = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (obj == null)
            {
                // A null value becomes "" before the status check, so a null status displays as
                // empty, not as either status word.
                return "";
            }
            else if (propertyName.ToLower().Equals("status"))
            {
                // Any property named "status" in any case is shown as a word. The value "00" gives
                // 进行中, and every other non-null value, "01" or "x" alike, gives 已完成.
                return obj.Equals("00") ? "进行中" : "已完成";
            }
            return obj;
        }

        public static void SetOLVGridSttyle(ObjectListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;

            // One HeaderStateStyle object is assigned to Hot, Normal and Pressed. Headers
            // therefore look the same in every mouse state, and changing this object later changes
            // all three.
            HeaderStateStyle defaultStyle = new HeaderStateStyle();
            defaultStyle.Font = TableStyles.TABLE_HEADER_FONT;
            defaultStyle.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            defaultStyle.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            defaultStyle.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            defaultStyle.FrameWidth = 0.25f;

            // The headerFormatStyle passed in is modified in place and then attached to the list
            // view, so a caller that shares it across views sees the change everywhere.
            headerFormatStyle.Hot = defaultStyle;
            headerFormatStyle.Normal = defaultStyle;
            headerFormatStyle.Pressed = defaultStyle;
            olvListView.HeaderFormatStyle = headerFormatStyle;

            olvListView.FullRowSelect = true;
            olvListView.GridLineStyle = new ObjectListViewEx.TGridLineStyle()
            {
                HasBottomLine = true,
                HasLeftLine = true,
                HasRightLine = true,
                HasTopLine = true,
                LineColor = TableStyles.TABLE_GRIDLINE_COLOR
            };
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            // Equal minimum and maximum pin the header height at 35, whatever the header text
            // needs. Rows are then fixed at 30.
            olvListView.HeaderMaximumHeight = 35;
            olvListView.HeaderMinimumHeight = 35;
            olvListView.RowHeight = 30;
        }

        /// <summary>
        /// Two RGB colours, an orange (255, 102, 0) and a dark grey (51, 51, 51), kept as shared
        /// static fields for text colouring.
        /// </summary>
        public static Color qualificationRefCountColor = Color.FromArgb(255, 102, 0);
        public static Color qualificationRefCountDefaultColor = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// 文件夹拷贝
        /// </summary>
        /// <param name="sourceDirectoryPath">源文件夹</param>
        /// <param name="targetDirectoryPath">目标文件夹</param>
        public static void CopyDirectory(string sourceDirectoryPath, string targetDirectoryPath)
        {
            try
            {
                // The target root must already exist, because only subfolders are created here.
                // Paths are built by joining with a backslash.
                DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirectoryPath);
                FileSystemInfo[] fileSystemInfo = directoryInfo.GetFileSystemInfos();
                foreach (FileSystemInfo fs in fileSystemInfo)
                {
                    // Subfolders are created if needed and copied by a recursive call. Files are
                    // copied with overwrite on, so existing target files are replaced.
                    if (fs is DirectoryInfo)
                    {
                        if (!Directory.Exists(targetDirectoryPath + @"\" + fs.Name))
                            Directory.CreateDirectory(targetDirectoryPath + @"\" + fs.Name);

                        //继续递归
                        CopyDirectory(fs.FullName, targetDirectoryPath + @"\" + fs.Name);
                    }
                    else
                        File.Copy(fs.FullName, targetDirectoryPath + @"\" + fs.Name, true);
                }
            }
            catch (Exception ex)
            {
                // Each recursive call has its own try. A failure inside a subfolder is logged
                // there and the parent goes on with its remaining entries, while a failure at this
                // level ends the copy of this level.
                LogHelper.WriteLog("文件夹拷贝异常：" + ex);
            }
        }


        /// <summary>
        /// 文件夹拷贝（只拷贝目标目录不存在的文件）
        /// </summary>
        /// <param name="sourceDirectoryPath">源文件夹</param>
        /// <param name="targetDirectoryPath">目标文件夹</param>
        public static void CopyInexistenceFile(string sourceDirectoryPath, string targetDirectoryPath)
        {
            // Unlike CopyDirectory, this has no try block, so any IO exception reaches the caller.
            DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirectoryPath);
            FileSystemInfo[] fileSystemInfo = directoryInfo.GetFileSystemInfos();
            foreach (FileSystemInfo fs in fileSystemInfo)
            {
                // Folders are always descended into. A file is copied only when no file of that
                // name exists in the target, so existing target files are kept unchanged.
                if (fs is DirectoryInfo)
                {
                    if (!Directory.Exists(targetDirectoryPath + @"\" + fs.Name))
                        Directory.CreateDirectory(targetDirectoryPath + @"\" + fs.Name);

                    //继续递归
                    CopyInexistenceFile(fs.FullName, targetDirectoryPath + @"\" + fs.Name);
                }
                else if (!File.Exists(targetDirectoryPath + @"\" + fs.Name))
                    File.Copy(fs.FullName, targetDirectoryPath + @"\" + fs.Name, true);
            }

        }

        /// <summary>
        /// Filled on the first GetItem call and then reused. Every caller gets the same list
        /// instance, so a change made through one caller is seen by all.
        /// </summary>
        private static List<IModel> allQuaModelList;

        public static List<IModel> GetItem()
        {
            if (allQuaModelList != null)
                return allQuaModelList;
            List<IModel> models = new List<IModel>();
            // The scan picks each non-abstract type in the executing assembly that implements
            // IModel. Interfaces are abstract, so IModel itself and interfaces derived from it are
            // left out.
            foreach (var item in Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.GetInterfaces().Contains(typeof(IModel)) && !t.IsAbstract).ToArray())
            {
                // Activator.CreateInstance needs a public parameterless constructor. If any
                // matching type lacks one this throws, and nothing is cached, so the next call
                // scans again.
                models.Add((IModel)Activator.CreateInstance(item));
            }
            allQuaModelList = models;
            return allQuaModelList;
        }

        /// <summary>
        /// 类型自动转换 I->T
        /// </summary>
        /// <typeparam name="T">返回值类型</typeparam>
        /// <param name="iStructModels"></param>
        /// <returns></returns>
        public static List<T> TypeChangeForItoT<T>(this List<IStructModel> iStructModels) where T : IStructModel
        {

            // A null list gives a new empty list. Otherwise the result is a new list with the same
            // elements, and the input list itself is not changed.
            if (iStructModels == null)
                return new List<T>();
            else
            {
                List<T> tModel = new List<T>();

                // Each element is cast to T, so an element of another IStructModel type throws
                // InvalidCastException and no list is returned.
                iStructModels.ForEach(c => tModel.Add((T)c));
                return tModel;
            }
        }

        /// <summary>
        /// The same cast for a single object; a wrong type throws InvalidCastException.
        /// </summary>
        public static T TypeChangeForItoT<T>(IStructModel iStructModel) where T : IStructModel
        {
            return (T)iStructModel;
        }

        /// <summary>
        /// This goes the other way, widening each element to IStructModel, which cannot fail. Null
        /// again gives an empty list.
        /// </summary>
        public static List<IStructModel> TypeChangeForTtoI<T>(this List<T> t) where T : IStructModel
        {
            if (t == null)
                return new List<IStructModel>();
            else
            {
                List<IStructModel> iModel = new List<IStructModel>();
                t.ForEach(c => iModel.Add(c));
                return iModel;

            }
        }

        /// <summary>
        /// T1 is the result type and T2 the source type. To turn a List&lt;A&gt; into a
        /// List&lt;B&gt;, call TypeChangeForT1ToT2&lt;B, A&gt;. The source is first widened to
        /// IStructModel and then each element is cast to T1, so an element that is not a T1 throws.
        /// </summary>
        public static List<T1> TypeChangeForT1ToT2<T1, T2>(this List<T2> t2) where T1 : IStructModel where T2 : IStructModel
        {
            if (t2 == null)
                return new List<T1>();
            else
            {
                List<T1> t2Model = new List<T1>();

                List<IStructModel> iStructModel = TypeChangeForTtoI<T2>(t2);
                iStructModel.ForEach(c => t2Model.Add((T1)c));
                return t2Model;
            }
        }

        /// <summary>
        /// A run of five spaces.
        /// </summary>
        public const string REP_STR = "     ";
        /// <summary>
        /// Each record kind has a singular name and a plural used as its serialized type name. The
        /// pairs are not always simple plurals: BIDDER_INFO is "BidderInfo" while its serialized
        /// type is "BidderBasicInfos".
        /// </summary>
        public const string BUSSINESS = "BusinessLicense";
        public const string BUSSINESS_SERIALIZETYPE = "BusinessLicenses";

        public const string QUALIFICATION = "Qualification";
        public const string QUALIFICATION_SERIALIZETYPE = "Qualifications";

        public const string PROJECT_LEADER = "ProjectLeader";
        public const string PROJECT_LEADER_SERIALIZETYPE = "ProjectLeaders";

        public const string FINANCE = "Finance";
        public const string FINANCE_SERIALIZETYPE = "Finances";

        public const string PERFORMANCE = "Performance";
        public const string PERFORMANCE_SERIALIZETYPE = "Performances";

        public const string BIDDER_INFO = "BidderInfo";
        public const string BIDDER_INFO_SERIALIZETYPE = "BidderBasicInfos";

        /// <summary>
        /// Agencies, company basic info and legal persons have only the plural serialized name
        /// here, with no singular constant.
        /// </summary>
        public const string AGENCY_SERIALIZETYPE = "Agencys";

        public const string COMPANY_BASIC_SERIALIZETYPE = "CompanyBasics";
        public const string LEGAL_PERSON_SERIALIZETYPE = "LegalPersons";
    }
}
