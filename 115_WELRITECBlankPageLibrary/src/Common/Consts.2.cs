/*
 * Gives an ObjectListView grid a shared look: alternate row colour, cell font and colour, one
 * header style for every header state, full-row selection colours, and fixed header and row
 * heights. It also holds a static path string.
 */
using System.Windows.Forms;
using WELRITEC.Res;
using ObjectListViewEx;

namespace WELRITEC.BlankPageLibrary.Common
{
    public class Consts
    {
        #region "列表统一设置"
        /// <summary>
        /// The caller's headerFormatStyle is changed in place, so lists given the same instance
        /// share its header styles.
        /// </summary>
        public static void SetOLVGridSttyle(ObjectListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            //Listview背景颜色（奇数行）
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            //Listview单元格字体
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            //Listview单元格字体颜色
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            //Listview表头样式
            HeaderStateStyle hot = new HeaderStateStyle();
            hot.Font = TableStyles.TABLE_HEADER_FONT;
            hot.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            hot.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            hot.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            hot.FrameWidth = 0.25f;
            // One HeaderStateStyle object serves hot, normal and pressed, so the header looks the
            // same when hovered or clicked.
            headerFormatStyle.Hot = hot;
            headerFormatStyle.Normal = hot;
            headerFormatStyle.Pressed = hot;
            olvListView.HeaderFormatStyle = headerFormatStyle;
            //选中单元格后对所在行做标识的样式
            olvListView.FullRowSelect = true;
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR; ;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;

            //表头设置格式
            olvListView.HeaderMaximumHeight = 35;
            // Setting both limits to 35 fixes the header height at 35.
            olvListView.HeaderMinimumHeight = 35;

            //设置表格高度
            olvListView.RowHeight = 30;
        }


        #endregion

        /// <summary>
        /// 投标文件格式编辑页，Openfile打开的本地路径
        /// </summary>
        public static string BidFileEditPath = "";
    }
}
