/*
 * Applies one shared table look to an ObjectListView: row, cell and selection colors and fonts
 * come from TableStyles, every header state gets the same style, and the header and rows are fixed
 * at 30 pixels high.
 */
using ObjectListViewEx;
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.Res;
namespace WELRITEC.BlankPageLibrary.Common
{
    public class Consts
    {
        public static String BidFileEditPath = "";
        public static void SetOLVGridSttyle(ObjectListView olvListView ,HeaderFormatStyle headerFormatStyle)
        {
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;

            // One instance is assigned to Hot, Normal and Pressed, so the header does not change
            // look on hover or click, and any change to this object affects all three states.
            HeaderStateStyle headerStyle = new HeaderStateStyle();
            headerStyle.Font = TableStyles.TABLE_HEADER_FONT;
            headerStyle.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            headerStyle.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            headerStyle.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            headerStyle.FrameWidth = 0.25f;

            headerFormatStyle.Hot = headerStyle;
            headerFormatStyle.Normal = headerStyle;
            headerFormatStyle.Pressed = headerStyle;

            olvListView.HeaderFormatStyle = headerFormatStyle;

            olvListView.FullRowSelect = true;
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            // Setting the maximum and minimum to the same value pins the header at exactly 30
            // pixels, matching RowHeight.
            olvListView.HeaderMaximumHeight = 30;
            olvListView.HeaderMinimumHeight = 30;
            olvListView.RowHeight = 30;
        }
    }
}
