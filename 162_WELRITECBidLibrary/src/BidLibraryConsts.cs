/*
 * Shared settings and helpers for the bid library. It builds a connection string to
 * WELRITECBidLibrary.db under the configured work path, reads form configuration XML, and finds a
 * form type in BidFileCategory.xml by chapter type and MT type. It also gives ObjectListView grids
 * one common look and holds static lists and login values that other code sets and reads. Nothing
 * here fills those static properties, so each stays null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.Res;
using LinQManage.Models;
using ObjectListViewEx;

namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// 标书库常量及公共方法
    /// </summary>
    public static class BidLibraryConsts
    {
        // The library's database lies in the work path of the settings (it named a developer's own folder).
        public static string dbConnectStr { get { return "Data Source = " + Path.Combine(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "WELRITECBidLibrary.db"); } }
        public const string attachmentType = "scanSingningList";
        public const string certificateType = "certificateList";

        /// <summary>
        /// 读取资质表单配置
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static FormInfos GetQualificationFormInfos(string path)
        {
            // Stays null when the file is absent, so callers must check for null before using the
            // result.
            FormInfos formInfos = null;
            if (File.Exists(path))
            {
                // The XML root element must be named "formInfos" for deserialization to match.
                formInfos = XmlSerializerHelper.DeserializerFromFile<FormInfos>(path, "formInfos");
            }
            return formInfos;
        }

        /// <summary>
        /// 获取资质表单类型
        /// </summary>
        /// <param name="path"></param>
        /// <param name="chapterType"></param>
        /// <param name="mtType"></param>
        /// <returns></returns>
        public static string GetQualificationFormType(string path, string chapterType, string mtType)
        {
            string frmType = "";
            // The path argument is a folder; the category file name is appended here, so passing a
            // full file path would look for a nested file.
            path = Path.Combine(path, "BidFileCategory.xml");
            if (File.Exists(path))
            {
                // The root element name "BidFileCategorys" must match the file's root element.
                List<BidFileCategory> categoryList = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(path, "BidFileCategorys");
                if (categoryList != null)
                {
                    // The first category whose Type and MTType both match exactly wins; the
                    // comparison is case-sensitive string equality.
                    BidFileCategory category = categoryList.Find(o => o.Type == chapterType && o.MTType == mtType);
                    if (category != null)
                    {
                        // A null FrmType is turned into "" so every path out of this method
                        // returns a non-null string.
                        frmType = string.IsNullOrEmpty(category.FrmType) ? "" : category.FrmType;
                    }
                    else
                    {
                        frmType = "";
                    }
                }
                else
                {
                    // The message appears only when the file exists but yields no list; a missing
                    // file returns "" without any message.
                    MessageBox.Show("类型配置文件读取失败，请重试，如果还有问题请重新安装软件再试。");
                }
            }
            return frmType;
        }

        /// <summary>
        /// 设置表格样式
        /// </summary>
        /// <param name="olvListView"></param>
        /// <param name="headerFormatStyle"></param>
        public static void SetOLVGridSttyle(ObjectListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            // Changes the passed grid in place, and also changes the caller's headerFormatStyle,
            // which is assigned to the grid below.
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            // One HeaderStateStyle instance is shared by the Hot, Normal and Pressed states, so
            // the header looks the same in every state, and editing one state later edits all
            // three.
            HeaderStateStyle headerStateStyle = new HeaderStateStyle();
            headerStateStyle.Font = TableStyles.TABLE_HEADER_FONT;
            headerStateStyle.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            headerStateStyle.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            headerStateStyle.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            headerStateStyle.FrameWidth = 0.25f;
            headerFormatStyle.Hot = headerStateStyle;
            headerFormatStyle.Normal = headerStateStyle;
            headerFormatStyle.Pressed = headerStateStyle;
            olvListView.HeaderFormatStyle = headerFormatStyle;
            olvListView.FullRowSelect = true;
            olvListView.GridLineStyle = new TGridLineStyle()
                {
                    HasBottomLine = true,
                    HasLeftLine = true,
                    HasRightLine = true,
                    HasTopLine = true,
                    LineColor = TableStyles.TABLE_GRIDLINE_COLOR
                };
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            // Setting the minimum and maximum to the same value fixes the header height at 35.
            olvListView.HeaderMaximumHeight = 35;
            olvListView.HeaderMinimumHeight = 35;
            olvListView.RowHeight = 30;
        }

        public static List<TConfigEditForm> EditForms { get; set; }

        public static List<TConfigCmbItems> ConfigCmbItems { get; set; }

        public static List<TOtherInfoTemplate> OtherInfoTemplates { get; set; }

        public static List<TOtherInfo> OtherInfos { get; set; }

        /// <summary>
        /// The login values live only in static memory for the life of the process and are shared
        /// by every caller.
        /// </summary>
        public static string UserId { get; set; }

        public static string Password { get; set; }

        public static string AccessToken { get; set; }

        public static string OrganizationName { get; set; }
    }
}
