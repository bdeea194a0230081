/*
 * Draws the template grid's column headers and panel borders, and switches the form between local
 * and network file views. A file-type click calls FormToInit, which shows and lays out that mode's
 * buttons, picks the grid columns, sizes them and loads the data. The form keeps one shared mode,
 * currentFileManageType, which searches reuse later. Paging works through the page-number box, the
 * total-pages box and the page-size combo, and most page buttons bind rows with ToPageBindGrid.
 * Network data is paged separately by NetFileToPageBindGrid, which slices dtNetFileALL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Comm.Library;

using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.Attachment;
using WELRITEC.MaterialsManager.Controllers;
using Comm.Controls.Asynchronous;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using WELRITEC.MaterialsManager.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.UserControl;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 资料管理
    /// </summary>
    public partial class FrmMaterialsTemplateManage : DevExpress.XtraEditors.XtraForm
    {
        /// gridView的列头颜色
        private void gridViewTemplateMain_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Any exception while painting is logged and swallowed, so one bad header cannot stop
            // the grid from painting.
            try
            {
                // Only columns given a header back color are custom drawn; the others return
                // without setting Handled, so the grid paints them the default way.
                if (e.Column == null || e.Column.AppearanceHeader.BackColor == Color.Empty)
                    return;
                // The fill area is moved one pixel up and left so it covers the default header
                // edge. Example: bounds (0,0,100,24) give r = (-1,-1,100,24).
                Rectangle r = new Rectangle(e.Bounds.X - 1, e.Bounds.Y - 1, e.Bounds.Width, e.Bounds.Height);
                using (SolidBrush headerBrush = new SolidBrush(Color.FromArgb(239, 242, 248)))
                {
                    e.Graphics.FillRectangle(headerBrush, r);
                }
                // The caption is drawn after the fill, or the fill would paint over it.
                e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
                Pen datagridLine = new Pen(Color.FromArgb(210, 219, 237));
                // With the r from the example above, X = 0, width = 98 and height = 23, so the
                // separator runs from (0,22) to (98,22).
                int X = r.X + 1;
                int width = r.Width - 2;
                int height = r.Height - 1;
                PointF LtPointBorder2 = new PointF(X, height - 1);
                PointF RtPointBorder2 = new PointF(X + width, height - 1);
                e.Graphics.DrawLine(datagridLine, LtPointBorder2, RtPointBorder2);
                datagridLine.Dispose();
                // Inner elements, such as sort or filter glyphs, are drawn last so they sit on top
                // of the custom background.
                foreach (DrawElementInfo info in e.Info.InnerElements)
                {
                    if (!info.Visible) continue;
                    ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
                }
                // Marking the event handled stops the grid from drawing its default header over
                // this one.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                string strException = ex.Message;
                LogHelper.WriteLog(String.Format("设置GridView的列头背景色 异常: ", strException), ex);
            }
        }

        #region panel的边框
        //左上部分的 panel 边框
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes the color, width and style for the left, top, right and bottom
            // edges in that order, so each edge of this panel gets its own color.
            ControlPaint.DrawBorder(e.Graphics, panel5.ClientRectangle, Color.Green, 1, ButtonBorderStyle.Solid, Color.Black, 1, ButtonBorderStyle.Solid, Color.Red, 1, ButtonBorderStyle.Solid, Color.Blue, 1, ButtonBorderStyle.Solid);
        }
        // 搜索框
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.FromArgb(210, 220, 237);
            // Only the left edge takes the blue-grey color; the top, right and bottom edges are
            // drawn white.
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, c, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid);
        }
        // 文件类型选择框
        private void panel7_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.FromArgb(210, 220, 237);
            // All four edges use the same blue-grey color.
            ControlPaint.DrawBorder(e.Graphics, panel7.ClientRectangle, c, 1, ButtonBorderStyle.Solid, c, 1, ButtonBorderStyle.Solid, c, 1, ButtonBorderStyle.Solid, c, 1, ButtonBorderStyle.Solid);
        }
        // 底部分页栏
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.FromArgb(210, 220, 237);
            // As with the search panel, only the left edge is colored and the rest are white.
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, c, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid);
        }
        #endregion

        /// <summary>
        /// 文件类型选择
        /// </summary>
        private void UCFileType_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless btClickIsLeft accepts the event args.
            if (!btClickIsLeft(e))
            {
                return;
            }
            progressbar.LoadingInfo = "文件加载中...";
            progressbar.Visible = true;

            // Any other text, or an empty selection, leaves the mode and the grid unchanged, and
            // the progress bar just shows and hides.
            string strSelectedText = ucBtFileType.SelectedText;
            if (!string.IsNullOrEmpty(strSelectedText))
            {
                string sMenuText = strSelectedText.Trim();

                switch (sMenuText)
                {
                    case "本地文件":
                        // FormToInit runs before currentFileManageType is set, so it must use its
                        // parameter rather than the field.
                        FormToInit(FileManageType.LocalFile);
                        this.currentFileManageType = FileManageType.LocalFile;
                        break;
                    case "网络文件":
                        FormToInit(FileManageType.NetWorkFile);
                        this.currentFileManageType = FileManageType.NetWorkFile;
                        break;
                }
            }
            progressbar.Visible = false;
        }

        /// <summary>
        /// 页面特效初始化
        /// </summary>
        private void FormToInit(FileManageType fmType)
        {
            //初始化操作按钮
            int disX = 16;  //按钮之间的间距
            // The copy button's current position is the right-hand anchor. The other visible
            // buttons are placed right to left, each its own width plus 16 px left of the one
            // before. Example: with btCopy at X = 900 and btLeadOut 80 wide, btLeadOut goes to X =
            // 804.
            Point pointY = btCopy.Location;
            if (fmType == FileManageType.LocalFile)
            {
                btCopy.Visible = true;
                btCopy.Location = pointY;
                btLeadOut.Visible = true;
                btLeadOut.Location = new Point(pointY.X - btLeadOut.Width - disX, pointY.Y);
                btLeadIn.Visible = true;
                btLeadIn.Location = new Point(btLeadOut.Location.X - btLeadIn.Width - disX, pointY.Y);
                if (_NetButtonVisible)
                {
                    btUpload.Visible = true;
                    btUpload.Location = new Point(btLeadIn.Location.X - btUpload.Width - disX, pointY.Y);
                    btDelete.Visible = true;
                    btDelete.Location = new Point(btUpload.Location.X - btDelete.Width - disX, pointY.Y);
                    btFileAdd.Visible = true;
                    btFileAdd.Location = new Point(btDelete.Location.X - btFileAdd.Width - disX, pointY.Y);
                }
                else
                {
                    // The hidden upload button is moved onto btLeadIn's position, so the delete
                    // button lands right beside btLeadIn with no gap for the hidden button.
                    btUpload.Visible = false;
                    btUpload.Location = new Point(btLeadIn.Location.X, btLeadIn.Location.Y);
                    btDelete.Visible = true;
                    btDelete.Location = new Point(btUpload.Location.X - btDelete.Width - disX, pointY.Y);
                    btFileAdd.Visible = true;
                    btFileAdd.Location = new Point(btDelete.Location.X - btFileAdd.Width - disX, pointY.Y);
                }

                // Network-only buttons are hidden in local mode; the network branch below does the
                // reverse.
                btNetCopy.Visible = false;
                btNetLeadOut.Visible = false;
                btnNetEffect.Visible = false;
                btNetAbolish.Visible = false;
                btNetDelete.Visible = false;
                btNetDownLoad.Visible = false;
            }
            else if (fmType == FileManageType.NetWorkFile)
            {
                btCopy.Visible = false;
                btLeadOut.Visible = false;
                btLeadIn.Visible = false;
                btUpload.Visible = false;
                btDelete.Visible = false;
                btFileAdd.Visible = false;

                btNetCopy.Visible = true;
                btNetCopy.Location = pointY;
                btNetLeadOut.Visible = true;
                btNetLeadOut.Location = new Point(pointY.X - btNetLeadOut.Width - disX, pointY.Y);
                btNetAbolish.Visible = true;
                btNetAbolish.Location = new Point(btNetLeadOut.Location.X - btNetAbolish.Width - disX, pointY.Y);
                btnNetEffect.Visible = true;
                btnNetEffect.Location = new Point(btNetAbolish.Location.X - btnNetEffect.Width - disX, pointY.Y);
                btNetDelete.Visible = true;
                btNetDelete.Location = new Point(btnNetEffect.Location.X - btNetDelete.Width - disX, pointY.Y);
                btNetDownLoad.Visible = true;
                btNetDownLoad.Location = new Point(btNetDelete.Location.X - btNetDownLoad.Width - disX, pointY.Y);
            }

            //设置GridView中 本地文件和网络文件 是否显示
            string fieldNameStr = "colLocal_";
            if (fmType == FileManageType.NetWorkFile)
            {
                fieldNameStr = "colNet_";
            }
            // Column visibility is driven by the "colNet_" marker in either FieldName or Tag.
            // Network mode shows only marked columns, and local mode shows only unmarked ones.
            if (!string.IsNullOrEmpty(fieldNameStr))
            {
                for (int i = 0; i < gridViewTemplateMain.Columns.Count; i++)
                {
                    // Columns with an empty FieldName or a field named ID, in any letter case, are
                    // always hidden, whatever the mode.
                    if (!string.IsNullOrEmpty(gridViewTemplateMain.Columns[i].FieldName) && !gridViewTemplateMain.Columns[i].FieldName.ToUpper().Equals("ID"))
                    {
                        if (fmType == FileManageType.NetWorkFile)
                        {
                            if (gridViewTemplateMain.Columns[i].FieldName.Contains("colNet_") ||
                                (gridViewTemplateMain.Columns[i].Tag != null && gridViewTemplateMain.Columns[i].Tag.ToString().Contains("colNet_")))
                            {
                                gridViewTemplateMain.Columns[i].Visible = true;
                            }
                            else
                            {
                                gridViewTemplateMain.Columns[i].Visible = false;
                            }
                        }
                        else
                        {
                            if (gridViewTemplateMain.Columns[i].FieldName.Contains("colNet_") ||
                                (gridViewTemplateMain.Columns[i].Tag != null && gridViewTemplateMain.Columns[i].Tag.ToString().Contains("colNet_")))
                            {
                                gridViewTemplateMain.Columns[i].Visible = false;
                            }
                            else
                            {
                                gridViewTemplateMain.Columns[i].Visible = true;
                            }
                        }
                    }
                    else
                    {
                        gridViewTemplateMain.Columns[i].Visible = false;
                    }
                }
                // Visible columns are renumbered 0, 1, 2 and so on in collection order, so the
                // display order follows the Columns collection.
                int disX2 = 0;
                for (int i = 0; i < gridViewTemplateMain.Columns.Count; i++)
                {
                    if (gridViewTemplateMain.Columns[i].Visible)
                    {
                        gridViewTemplateMain.Columns[i].VisibleIndex = disX2;
                        disX2++;
                    }
                }

                //自动设置 GridColumn.Width的宽度
                GridViewAutoColumnWidth(fmType);
            }
            //绑定数据
            string queryBalckStr = string.Empty;
            // The placeholder prompt text counts as an empty search.
            if (!string.IsNullOrEmpty(textBox1.Text) && !textBox1.Text.Equals("请输入文件名称"))
            {
                queryBalckStr = textBox1.Text.Trim();
            }
            if (fmType == FileManageType.LocalFile)
            {
                BindDataToGrid(fmType, queryBalckStr, false);
            }
            else if (fmType == FileManageType.NetWorkFile)
            {
                // Network rows come from the controller rather than from BindDataToGrid. The list
                // is bound first and then replaced with page 1 by NetFileToPageBindGrid.
                List<Template> netTemplateList = MaterialsTemplateController.Manager.GetNetTemplateList();
                if (netTemplateList != null && netTemplateList.Count > 0)
                {
                    gridControlTemplateMain.DataSource = null;
                    gridControlTemplateMain.DataSource = netTemplateList;
                    NetFileToPageBindGrid(1);
                }
                else
                {
                    // With no network templates the grid is cleared and the progress bar hidden
                    // here, since no paging call follows.
                    gridControlTemplateMain.DataSource = null;
                    progressbar.Visible = false;
                }
            }
        }

        /// <summary>
        /// 网络文件特殊分页
        /// 
        /// <para>获取指定页面的数据，并绑定</para>
        /// </summary>
        /// <param name="currentPage"></param>
        private void NetFileToPageBindGrid(int currentPage)
        {
            try
            {
                // The page size is parsed from the combo text. A non-numeric value throws, and the
                // catch below logs it with the grid unchanged.
                int everyOne = Convert.ToInt32(cmbEveryOne.Text); //每页显示数量

                //网络文件 特殊分页
                List<Template> dtTemp = DataTableToPage(dtNetFileALL, everyOne, currentPage);
                // An empty page result leaves both the grid and the page-number box as they were.
                if (dtTemp != null && dtTemp.Count > 0)
                {
                    gridControlTemplateMain.DataSource = null;

                    //赋值，当前页码
                    txtPage_Now.Text = currentPage.ToString();

                    gridControlTemplateMain.DataSource = dtTemp;
                    // The scroll bar is turned on when the rows are taller than the grid area
                    // under the header. Example: 20 rows × 22 px = 440 > 400 − 24 = 376.
                    if (dtTemp.Count * gridViewTemplateMain.RowHeight > gridControlTemplateMain.Height - gridViewTemplateMain.ColumnPanelRowHeight)
                    {
                        GridviewVScrollBarVisible();
                    }
                }
            }
            catch (Exception ex)
            {
                string strException = ex.Message;
                LogHelper.WriteLog(String.Format("网络文件-获取当前页码的数据，并绑定 异常: ", strException), ex);
            }
        }

        /// <summary>
        /// 根据GridControl的宽度，自动设置各列的宽度
        /// <para>从最后一列往前设置，剩余的宽度留给名称列</para>
        /// </summary>
        private void GridViewAutoColumnWidth(FileManageType fmType)
        {
            // Only the two known modes are sized; any other value leaves the widths alone.
            if (fmType != FileManageType.LocalFile && fmType != FileManageType.NetWorkFile)
            {
                return;
            }

            int gridWidth = gridControlTemplateMain.Width;
            bool isWide;
            // The ranges share 1400, which counts as wide because it is tested first. Widths under
            // 800 or over 1750 return early and keep the current column widths.
            if (gridWidth >= 1400 && gridWidth <= 1750)
            {
                isWide = true;
            }
            else if (gridWidth >= 800 && gridWidth <= 1400)
            {
                isWide = false;
            }
            else
            {
                return;
            }

            //占用剩余宽度的列
            string fillFieldName = fmType == FileManageType.LocalFile ? "name" : "templatename";
            int usedWidth = 0;
            // Columns are walked last to first, adding up the fixed widths of visible columns to
            // the right of the fill column. The fill column then gets what is left. Example: at
            // width 1000 in local mode, with status, versionid and edit after "name", name gets
            // 1000 − (100 + 75 + 90) = 735.
            for (int i = gridViewTemplateMain.Columns.Count - 1; i >= 0; i--)
            {
                GridColumn column = gridViewTemplateMain.Columns[i];
                if (!column.Visible)
                {
                    continue;
                }

                string fieldName = column.FieldName.ToLower();
                if (fieldName == fillFieldName)
                {
                    column.Width = gridWidth - usedWidth;
                    // The running total is reset so columns left of the fill column do not reduce
                    // its width.
                    usedWidth = 0;
                    continue;
                }

                // A column with no fixed width (result 0) keeps its current width and does not add
                // to the total.
                int columnWidth = GetFixedColumnWidth(fmType, fieldName, isWide);
                if (columnWidth > 0)
                {
                    column.Width = columnWidth;
                    usedWidth += columnWidth;
                }
            }
        }

        /// <summary>
        /// 获取固定宽度列的宽度，不是固定宽度的列返回0
        /// </summary>
        private int GetFixedColumnWidth(FileManageType fmType, string fieldName, bool isWide)
        {
            // fieldName arrives already lower-cased from the caller, so the case labels must be
            // lower case. isWide picks the larger width where two are given.
            if (fmType == FileManageType.LocalFile)
            {
                switch (fieldName)
                {
                    case "templatename":
                    case "industryname":
                    case "professionalname":
                        return isWide ? 190 : 100;
                    case "introduction":
                        return isWide ? 200 : 150;
                    case "status":
                        return 100;
                    case "versionid":
                        return isWide ? 100 : 75;
                    case "edit":
                    case "editfileinfos":
                        return 90;
                }
            }
            else
            {
                switch (fieldName)
                {
                    case "remark":
                    case "auditopinion":
                        return isWide ? 190 : 150;
                    case "auditstate":
                        return isWide ? 190 : 100;
                    case "versionnumber":
                        return isWide ? 200 : 100;
                    case "industryname":
                    case "templatetype":
                        return 100;
                }
            }
            // Fields not listed for the mode return 0, meaning their width is not changed.
            return 0;
        }

        /// <summary>
        /// 查询功能
        /// </summary>
        private void btQuery_Click(object sender, EventArgs e)
        {
            // The handler is removed before the left-click check and added back on both paths, so
            // its subscription count is the same after every click.
            btQuery.Click -= btQuery_Click;
            if (!btClickIsLeft(e))
            {
                btQuery.Click += btQuery_Click;
                return;
            }
            btQuery.Click += btQuery_Click;

            BtQueryClickMessageShow(true);
        }

        /// <summary>
        /// 点击搜索按钮，执行的方法
        /// </summary>
        /// <param name="isShowMessage"></param>
        private void BtQueryClickMessageShow(bool isShowMessage)
        {
            // The same placeholder check as in FormToInit keeps the prompt text from being
            // searched.
            string queryBalckStr = string.Empty;
            if (!string.IsNullOrEmpty(textBox1.Text) && !textBox1.Text.Equals("请输入文件名称"))
            {
                queryBalckStr = textBox1.Text.Trim();
            }

            // The query uses the mode saved by the last file-type click, and the message flag is
            // passed through unchanged.
            BindDataToGrid(this.currentFileManageType, queryBalckStr, isShowMessage);
        }

        #region 分页查询
        //输入页码 只能输入数字
        private void txtPage_Now_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char code 8) are accepted. Setting Handled drops any
            // other key before it reaches the box.
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        //输入页码 鼠标离开
        private void txtPage_Now_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is reset to page 1. This handler only rewrites the text and does
                // not rebind the grid.
                if (string.IsNullOrEmpty(txtPage_Now.Text))
                {
                    txtPage_Now.Text = "1";
                    return;
                }
                int currentPage = Convert.ToInt32(txtPage_Now.Text);
                int allPages = Convert.ToInt32(txtPage_ALLPages.Text); //总页数
                // The typed page is clamped into the range 1 to the total page count. Text that
                // still fails to parse, such as pasted letters, throws and is logged.
                if (currentPage >= allPages)
                {
                    txtPage_Now.Text = allPages.ToString();
                }
                else if (currentPage <= 1)
                {
                    txtPage_Now.Text = "1";
                }
            }
            catch (Exception ex)
            {
                string strException = ex.Message;
                LogHelper.WriteLog(String.Format(" 异常: ", strException), ex);
            }
        }

        //设置每页显示多少条数据
        private void cmbEveryOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            int everyOne = Convert.ToInt32(cmbEveryOne.Text);
            if (dtALL != null && dtALL.Count > 0)
            {
                // The page count is rounded up. Example: 45 rows at 20 per page gives 45 % 20 = 5,
                // so 45 / 20 + 1 = 3 pages.
                int allPageNum = (dtALL.Count % everyOne == 0) ? (dtALL.Count / everyOne) : (dtALL.Count / everyOne + 1);
                txtPage_ALLPages.Text = allPageNum.ToString(); //数据总条数被分页数,=总页数
                txtPage_Now.Text = "1";    //页号，当前页

                // Changing the page size always returns to page 1, because the old page number may
                // no longer exist.
                ToPageBindGrid(1);
            }
            else
            {
                // With no rows, both boxes show 1 and no rebind is done.
                txtPage_ALLPages.Text = "1";
                txtPage_Now.Text = "1";
            }
        }

        /// <summary>
        /// 跳到上一页
        /// </summary>
        private void btPageUpper_Click(object sender, EventArgs e)
        {
            if (!btClickIsLeft(e))
            {
                return;
            }
            int currentPage = Convert.ToInt32(txtPage_Now.Text);  //当前页

            // Page 1 has no previous page, so the click is ignored there.
            if (!(currentPage < 2))
            {
                int upperPage = Convert.ToInt32(currentPage - 1);     //上一页 到的页码
                ToPageBindGrid(upperPage);
            }
        }

        /// <summary>
        /// 跳到首页
        /// </summary>
        private void btPageHome_Click(object sender, EventArgs e)
        {
            if (!btClickIsLeft(e))
            {
                return;
            }
            ToPageBindGrid(1);
        }

        /// <summary>
        /// 跳到下一页
        /// </summary>
        private void btPageDown_Click(object sender, EventArgs e)
        {
            if (!btClickIsLeft(e))
            {
                return;
            }
            int currentPage = Convert.ToInt32(txtPage_Now.Text);  //当前页

            int everyOne = Convert.ToInt32(cmbEveryOne.Text);     //每页几条数据
            // The page count is worked out again from dtALL and the current page size, in the same
            // way as the page-size handler, rather than read from the total-pages box.
            int allPageNum = (dtALL.Count % everyOne == 0) ? (dtALL.Count / everyOne) : (dtALL.Count / everyOne + 1); //总页数
            // The page only moves forward while the current page is below the last one.
            if (currentPage < allPageNum)
            {
                int downPage = Convert.ToInt32(currentPage + 1);     //下一页 到的页码
                ToPageBindGrid(downPage);
            }
        }

        /// <summary>
        /// 跳到末页
        /// </summary>
        private void btPageEnd_Click(object sender, EventArgs e)
        {
            if (!btClickIsLeft(e))
            {
                return;
            }
            int currentPage = Convert.ToInt32(txtPage_Now.Text);  //当前页

            int everyOne = Convert.ToInt32(cmbEveryOne.Text);     //每页几条数据
            int allPageNum = (dtALL.Count % everyOne == 0) ? (dtALL.Count / everyOne) : (dtALL.Count / everyOne + 1); //总页数
            // Nothing is rebound when the current page is already the last page.
            if (currentPage != allPageNum)
            {
                ToPageBindGrid(allPageNum);
            }
        }

        /// <summary>
        /// 跳到输入的页数
        /// </summary>
        private void btPageGO_Click(object sender, EventArgs e)
        {
            if (!btClickIsLeft(e))
            {
                return;
            }
            // An empty box counts as page 1, and the typed page is clamped into the range 1 to
            // the total page count before binding.
            if (string.IsNullOrEmpty(txtPage_Now.Text))
            {
                txtPage_Now.Text = "1";
            }
            int currentPage = Convert.ToInt32(txtPage_Now.Text);    //页号，当前页
            int allPages = Convert.ToInt32(txtPage_ALLPages.Text); //总页数
            if (currentPage > allPages)
            {
                currentPage = allPages;
            }
            if (currentPage < 1)
            {
                currentPage = 1;
            }
            // Unlike the mouse-leave handler, this binds the clamped page. The box text itself is
            // not updated here.
            ToPageBindGrid(currentPage);
        }
        #endregion
    }
}
