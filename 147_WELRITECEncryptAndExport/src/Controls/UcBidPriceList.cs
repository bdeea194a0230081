/*
 * Reads a list of bid price entries from an XML bid file and lays them out as a two-column grid of
 * bordered panels inside the scrolling panel1. The path given to the constructor is kept in _path.
 * load first deserializes the file into list through getBidPrice, then builds the controls from
 * list with createContorl. Each entry may add a bold header row, with the name and unit on the
 * left and a red value on the right, followed by one plain row per sub-item. Vertical positions
 * come from a shared row counter plus extra header offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.PriceModels;
using Comm.Library.XML;
using Comm.Controls.VCL;

namespace WELRITEC.EncryptAndExport.Controls
{
    public partial class UcBidPriceList : UserControl
    {

        /// <summary>
        /// Stays the empty string when the constructor receives null.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// Entries drawn by createContorl; it starts empty and is replaced only when getBidPrice
        /// deserializes successfully.
        /// </summary>
        List<BidPriceInfo> list = new List<BidPriceInfo>();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="path">投标文件绝对路径</param>
        public UcBidPriceList(string path = null)
        {
            InitializeComponent();
            if (path != null)
            {
                this._path = path;
            }
        }

        /// <summary>
        /// 从投标文件读取清单数据
        /// </summary>
        public void getBidPrice()
        {

            try
            {
                // The second argument is passed as "bidPriceList"; on any exception the assignment
                // is skipped, so list keeps its earlier contents.
                this.list = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(this._path, "bidPriceList");
            }
            catch (Exception ex)
            {
                // The error is shown to the user rather than rethrown, so load still goes on into
                // createContorl with whatever list already held.
                System.Windows.Forms.MessageBox.Show("错误" + ex.Message);
            }
        }

        /// <summary>
        /// 根据清单记录创建对应的UI控件
        /// </summary>
        public void createContorl()
        {
            // Count of sub-item rows laid out so far across all entries; rows and headers are
            // placed at multiples of 39 pixels of it, so 40-pixel rows overlap their neighbours by
            // one pixel and share a border line.
            int x = 0;
            // Extra height taken by headers placed after an earlier header or after rows.
            int top = 0;
            // Lets a header at the very start take no extra height, while any later header, or one
            // that follows rows, shifts everything below it down.
            bool headerShown = false;
            // Rows of all entries share panel1, and each header after the first adds about one
            // row of height.
            int rows = this.list.Sum(i => i.PriceItems.Count) + Math.Max(0, this.list.Count(i => i.PriceItem != null && !string.IsNullOrEmpty(i.PriceItem.Name)) - 1);

            // Entries are laid out in list order; controls are only appended to panel1 and never
            // cleared, so calling this again stacks a second copy at the same positions.
            foreach (var item in this.list)//清单
            {
                // Entries without a PriceItem, or whose PriceItem has an empty name, get no header
                // and add no height; their sub-items follow straight after the previous rows.
                if (item.PriceItem != null)//表头
                {
                    if (!string.IsNullOrEmpty(item.PriceItem.Name))
                    {
                        PanelEx panelEx = new PanelEx();
                        if (headerShown || x > 0)
                        {
                            // Example: after three rows x is 3, so top becomes 43 and this header
                            // sits at 2 + 117 + 43 = 162, one pixel above the last row's bottom
                            // edge (45 + 2*39 + 40 = 163); its rows then start at 205, overlapping
                            // the 45-pixel header by two pixels.
                            top += 43;
                        }
                        headerShown = true;
                        panelEx.Size = new Size(340, 45);
                        panelEx.BackColor = Color.White;
                        panelEx.Location = new Point(1, 2 + x * 39 + top);
                        panelEx.BorderRenderStyle.LineColor = Color.FromArgb(211, 211, 211);
                        panelEx.BorderRenderStyle.LineWidth = 1f;
                        panelEx.Padding = new Padding(5);
                        Label label = new Label();
                        label.AutoSize = false;
                        label.Size = new Size(333, 32);
                        label.BackColor = Color.White;
                        label.Location = new Point(1, 1);
                        label.Dock = DockStyle.Fill;
                        label.Font = new Font("Microsoft YaHei", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
                        label.TextAlign = ContentAlignment.MiddleCenter;
                        label.Text = item.PriceItem.Name;
                        if (!string.IsNullOrEmpty(item.PriceItem.Unit))
                        {
                            // Name and unit are joined with full-width parentheses; for example,
                            // name A and unit B give "A（B）".
                            label.Text = item.PriceItem.Name + "（" + item.PriceItem.Unit + "）";
                        }
                        panelEx.Controls.Add(label);
                        panel1.Controls.Add(panelEx);
                        PanelEx panelEx2 = new PanelEx();
                        // With 4 or more rows in all, counting each extra header as a row, the
                        // content outgrows panel1's 200-pixel height (45 + 3*39 + 40 = 202), so the
                        // value column is 17 pixels narrower to leave room for the vertical scroll
                        // bar. Otherwise 340 + 469 = 809 fills the 810-pixel panel.
                        if (!(rows < 4))
                        {
                            panelEx2.Size = new Size(452, 45);
                        }
                        else
                        {
                            panelEx2.Size = new Size(469, 45);
                        }
                        panelEx2.BackColor = Color.White;
                        panelEx2.Location = new Point(340, 2 + x * 39 + top);
                        panelEx2.BorderRenderStyle.LineColor = Color.FromArgb(211, 211, 211);
                        panelEx2.BorderRenderStyle.LineWidth = 1f;
                        panelEx2.Padding = new Padding(5);
                        Label label2 = new Label();
                        label2.AutoEllipsis = true;
                        label2.AutoSize = false;
                        label2.Size = new Size(445, 32);
                        label2.BackColor = Color.White;
                        label2.Location = new Point(1, 1);
                        label2.ForeColor = Color.Red;
                        label2.Dock = DockStyle.Fill;
                        label2.Font = new Font("Microsoft YaHei", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
                        label2.TextAlign = ContentAlignment.MiddleLeft;
                        // A non-blank ContentValue wins over Value; all line breaks, tabs and
                        // spaces are stripped before display, not just trimmed at the ends.
                        if (!string.IsNullOrEmpty(item.PriceItem.ContentValue.ToString().Trim()))
                        {
                            string str = item.PriceItem.ContentValue.ToString().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                            // Splits at the first '大' only (count 2), so "A大B大C" shows A on the
                            // first line and "大B大C" on the second, with the separator put back at
                            // the start of the second line.
                            if (str.IndexOf("大") != -1)
                            {
                                string[] value = str.Split(new char[] { '大' }, 2);
                                label2.Text = value[0].Trim() + Environment.NewLine + "大" + value[1].Trim();
                                panelEx2.Controls.Add(label2);
                                panel1.Controls.Add(panelEx2);
                            }
                            else
                            {
                                label2.Text = str;
                                panelEx2.Controls.Add(label2);
                                panel1.Controls.Add(panelEx2);
                            }
                        }
                        else
                        {

                            // Fallback when ContentValue is blank; Value is shown even if it is
                            // empty, so the right-hand panel is still added.
                            string value = item.PriceItem.Value.ToString().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                            label2.Text = value;
                            panelEx2.Controls.Add(label2);
                            panel1.Controls.Add(panelEx2);
                        }
                    }
                }
                // Each sub-item adds a 340-pixel name cell and a value cell starting at x 340,
                // placed 45 pixels lower than a header would be at the same x and top.
                foreach (var priceItem in item.PriceItems)
                {
                    PanelEx panelEx3 = new PanelEx();
                    panelEx3.Size = new Size(340, 40);
                    panelEx3.BackColor = Color.White;
                    panelEx3.Location = new Point(1, 45 + x * 39 + top);
                    panelEx3.BorderRenderStyle.LineColor = Color.FromArgb(211, 211, 211);
                    panelEx3.BorderRenderStyle.LineWidth = 1f;
                    Label label3 = new Label();
                    label3.AutoEllipsis = true;
                    label3.AutoSize = false;
                    label3.Size = new Size(333, 38);
                    label3.BackColor = Color.White;
                    label3.Location = new Point(1, 1);
                    label3.Text = priceItem.Name.ToString().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                    label3.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                    label3.TextAlign = ContentAlignment.MiddleCenter;
                    panelEx3.Controls.Add(label3);
                    panel1.Controls.Add(panelEx3);

                    PanelEx panelEx4 = new PanelEx();
                    // Uses the same rows threshold as the header value cell, so the whole right
                    // column narrows together when a scroll bar is expected.
                    if (!(rows < 4))
                    {
                        panelEx4.Size = new Size(452, 40);
                    }
                    else
                    {
                        panelEx4.Size = new Size(469, 40);
                    }
                    panelEx4.BackColor = Color.White;
                    panelEx4.Location = new Point(340, 45 + x * 39 + top);
                    panelEx4.BorderRenderStyle.LineColor = Color.FromArgb(211, 211, 211);
                    panelEx4.BorderRenderStyle.LineWidth = 1f;
                    Label label4 = new Label();
                    label4.AutoEllipsis = true;
                    label4.AutoSize = false;
                    label4.Size = new Size(445, 38);
                    label4.BackColor = Color.White;
                    label4.Location = new Point(1, 1);
                    label4.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                    label4.TextAlign = ContentAlignment.MiddleLeft;
                    panelEx4.Controls.Add(label4);
                    panel1.Controls.Add(panelEx4);

                    // Same precedence as the header value: non-blank ContentValue, otherwise
                    // Value, both with all whitespace removed; unlike the header, no split at '大'
                    // is made.
                    if (!string.IsNullOrEmpty(priceItem.ContentValue.ToString().Trim()))
                    {
                        label4.Text = priceItem.ContentValue.ToString().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                    }
                    else
                    {
                        label4.Text = priceItem.Value.ToString().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                    }
                    // Advanced only per sub-item, so headers never move x; their height is carried
                    // by top instead.
                    x++;
                }
            }
        }

        public void load()
        {
            // Must run before createContorl, which lays out only what list holds; if reading
            // fails, the previous list is drawn again.
            getBidPrice();
            createContorl();
        }
    }
}
