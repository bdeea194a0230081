/*
 * Owner-draws each tree node, painting in turn the row background, dotted connector lines, the
 * expand/collapse glyph, a check box, an icon, the text and a flag image. Each element is placed
 * from a running x position that starts at the node's indentation and grows by the width of every
 * element drawn before it. Colors, images, gradient settings and the width of the selection strip
 * come from the control's designer properties. Icons come from the ImageList when one is set,
 * otherwise from the image properties. Drawing registers a mouse-down handler that selects the
 * node under the pointer, and starting a label edit caps the edit box's character count through
 * Win32 messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
namespace Base.Controls.VCL
{
    /// <summary>
    /// 功能描述    ：扩展系统TreeView控件
    /// </summary>
    public class TreeViewEx : TreeView
    {       
        /// <summary>
        /// Only two properties get values here; the rest keep their type defaults (Color.Empty,
        /// null, false, LinearGradientMode.Horizontal). DrawMode is not changed, so OnDrawNode
        /// paints nodes only after DrawMode is set to an owner-draw value.
        /// </summary>
        public TreeViewEx()
        {
            // Caps label editing at 30 characters by default; OnBeforeLabelEdit applies it.
            this.TreeNodeMaxLength = 30;
            // With this default, a full-row selection paints only a 10-pixel strip at the left of
            // the row rather than the whole row.
            this.SelectedRowBackWidth = 10;
        }
        /// <summary>
        /// 节点的背景颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue("Transparent")]
        [Description("节点的背景颜色")]
        [Category("TreeViewEx")]
        public Color TreeNodeBackColor
        {
            // Used as the fill of unselected rows when the gradient is off. Left as Color.Empty,
            // its alpha is 0, so the fill paints nothing visible.
            get;
            set;
        }
        /// <summary>
        /// 节点选中后的背景颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue("Highlight")]
        [Description("节点选中后的背景颜色")]
        [Category("TreeViewEx")]
        public Color TreeNodeSelectedBackColor
        {
            get;
            set;
        }
        /// <summary>
        /// 节点选中后的字体颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue("HighlightText")]
        [Description("节点选中后的字体颜色")]
        [Category("TreeViewEx")]
        public Color TreeNodeSelectedForeColor
        {
            // Applies only to the text of the selected node; unselected text uses the control's
            // ForeColor, not the node's own ForeColor.
            get;
            set;
        }
        /// <summary>
        /// 节点图标
        /// </summary>
        [Browsable(true)]
        [Description("节点图标")]
        [Category("TreeViewEx")]
        public Image TreeNodeImage
        {
            // Drawn only when ImageList is null and the node is not selected.
            get;
            set;
        }
        /// <summary>
        /// 节点字符最大长度
        /// </summary>
        [Browsable(true)]
        [Description("节点字符最大长度")]
        [Category("TreeViewEx")]
        public int TreeNodeMaxLength
        {
            // A value of zero or less leaves the edit box at its own default limit. Text already
            // in a node is never shortened.
            get;
            set;
        }
        /// <summary>
        /// 节点选中后的图标
        /// </summary>
        [Browsable(true)]
        [Description("节点选中后的图标")]
        [Category("TreeViewEx")]
        public Image TreeNodeSelectedImage
        {
            // OnDrawNode overwrites this whenever it takes an icon from the ImageList, for
            // selected and unselected nodes alike. After a paint it holds the last icon drawn.
            get;
            set;
        }
        /// <summary>
        /// 节点未展开的图标
        /// </summary>
        [Browsable(true)]
        [Description("节点未展开的图标")]
        [Category("TreeViewEx")]
        public Image TreeNodeNotExpandImage
        {
            get;
            set;
        }
        /// <summary>
        /// 节点展开后的图标
        /// </summary>
        [Browsable(true)]
        [Description("节点展开后的图标")]
        [Category("TreeViewEx")]
        public Image TreeNodeExpandImage
        {
            get;
            set;
        }
        /// <summary>
        /// 节点标志图标
        /// </summary>
        [Browsable(true)]
        [Description("节点标志图标")]
        [Category("TreeViewEx")]
        public Image TreeNodeFlagImage
        {
            // Drawn only on the selected node, right-aligned in the row.
            get;
            set;
        }
        /// <summary>
        /// 是否需要渐变背景
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否需要渐变背景")]
        [Category("TreeViewEx")]
        public bool TreeNodeNeedBackColorGradient
        {
            // When true, unselected rows get no background fill at all, in both full-row and
            // text-only modes.
            get;
            set;
        }
        /// <summary>
        /// 背影渐变模式
        /// </summary>
        [Browsable(true)]
        [DefaultValue("Horizontal")]
        [Description("背影渐变模式")]
        [Category("TreeViewEx")]
        public LinearGradientMode TreeNodeLinearGradientMode
        {
            get;
            set;
        }
        /// <summary>
        /// 背景颜色1
        /// </summary>
        [Browsable(true)]
        [DefaultValue("White")]
        [Description("背景颜色1")]
        [Category("TreeViewEx")]
        public Color TreeNodeSelectedBackColorFirst
        {
            // Start color of the selection gradient.
            get;
            set;
        }
        /// <summary>
        /// 背景颜色2
        /// </summary>
        [Browsable(true)]
        [DefaultValue("White")]
        [Description("背景颜色2")]
        [Category("TreeViewEx")]
        public Color TreeNodeSelectedForeColorSecond
        {
            // Despite the name, this is the end color of the selection gradient, paired with
            // TreeNodeSelectedBackColorFirst.
            get;
            set;
        }
        /// <summary>
        /// 背景宽度
        /// </summary>
        [Browsable(true)]
        [DefaultValue("White")]
        [Description("背景宽度")]
        [Category("TreeViewEx")]
        public int SelectedRowBackWidth
        {
            // Read only in full-row mode: a positive value sets the width of the selection fill,
            // and zero or less fills the whole row.
            get;
            set;
        }
        /// <summary>
        /// 重绘结点
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            //结点偏移量
            int offset = 7;
            //循环嵌套级
            int level = e.Node.Level;
            //树形图的宽度
            int indent = this.Indent;
            //左右边距
            int leftRightGap = 3;          
            //左右边距
            int leftRightGap1 = 3;
            //创建结点时如果结点是在已存在的结点下，根结点没有变化
            if (this.Indent > 16)
            {
                // The glyph's x is e.Bounds.Left + offset + Level * Indent. For example, with
                // Indent 19 the offset is 7 + 3 = 10, so a level-2 node at Left 0 starts at 10 +
                // 38 = 48. With Indent 16 or less the offset stays 7.
                offset += this.Indent - 16;
            }
            //计算总偏移量
            int offsetAll = level * indent;
            //获得展开按钮Left坐标
            int left = e.Bounds.Left + offset + offsetAll;
            //获得Top坐标
            int top = e.Bounds.Top;
            //如果空白区域不绘制
            if (e.Bounds.IsEmpty)
                return;
            //绘制背景（平铺,无圆角）
            if (this.FullRowSelect)
            {
                // Full-row mode paints the background before anything else, so the glyph, icon and
                // text drawn afterwards land on top of it.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    if (!this.TreeNodeNeedBackColorGradient)
                    {
                        // The whole row is first reset to the control's BackColor, so the part
                        // right of a narrowed selection strip shows plain background.
                        e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Bounds);
                        Brush brush = new SolidBrush(TreeNodeSelectedBackColor);
                        // The strip is a copy of the row bounds. For example, with a row 200
                        // pixels wide and SelectedRowBackWidth 10, only the leftmost 10 pixels get
                        // TreeNodeSelectedBackColor.
                        Rectangle rectangle = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                        //决定被选选区的大小
                        if (this.SelectedRowBackWidth > 0)
                            rectangle.Width = this.SelectedRowBackWidth;
                        e.Graphics.FillRectangle(brush, rectangle);
                    }
                    else
                    {
                        // The gradient spans the full row bounds even when the fill is narrowed,
                        // so a narrow strip shows only the start of the gradient. The using block
                        // disposes this brush.
                        using (LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, TreeNodeSelectedBackColorFirst, TreeNodeSelectedForeColorSecond, TreeNodeLinearGradientMode))
                        {
                            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Bounds);
                            Rectangle rectangle = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                            //决定被选选区的大小
                            if (this.SelectedRowBackWidth > 0)
                                rectangle.Width = this.SelectedRowBackWidth;
                            // Same narrowing rule as the solid case: a positive
                            // SelectedRowBackWidth limits the gradient fill to that many pixels.
                            e.Graphics.FillRectangle(brush, rectangle);
                        }
                    }
                }
                else
                {
                    // Unselected rows get the solid TreeNodeBackColor only when the gradient is
                    // off; otherwise no fill is done.
                    if (!this.TreeNodeNeedBackColorGradient)
                    {
                        Brush brush = new SolidBrush(TreeNodeBackColor);
                        e.Graphics.FillRectangle(brush, e.Bounds);
                    }
                }
            }
            //绘制虚线          
            if (ShowLines)
            {             
                // The lines use the control's LineColor with a round-capped dotted pattern.
                Pen pen = new Pen(this.LineColor);
                pen.DashCap = DashCap.Round;
                //虚线样式
                pen.DashStyle = DashStyle.Dot;
                // Root nodes get no horizontal connector.
                if (e.Node.Level != 0)
                {
                    // A node with children starts its connector at the glyph's x. A leaf, which
                    // has no glyph, starts 8 pixels further right. Both run left to the parent's
                    // column at left - Indent + 4, at the row's vertical middle.
                    if (e.Node.Nodes.Count != 0)
                    {
                        e.Graphics.DrawLine(pen, left, top + e.Bounds.Height / 2, left - Indent + 4, top + e.Bounds.Height / 2);
                    }
                    else
                    {
                        e.Graphics.DrawLine(pen, left + 8, top + e.Bounds.Height / 2, left - Indent + 4, top + e.Bounds.Height / 2);

                    }
                }

                if (e.Node.Parent != null && e.Node.Level >= 0)
                {
                    // The vertical line sits in the parent's column. It runs from half a row above
                    // this node's top up to the parent's bottom edge, joining this node to the
                    // line above it.
                    e.Graphics.DrawLine(pen, left - Indent + 4, top - e.Bounds.Height / 2, left - Indent + 4, e.Node.Parent.Bounds.Bottom);
                }
            }
            //绘制控制键
            if (ShowPlusMinus)
            {
                // Only nodes with children get a glyph; childless nodes still move left forward by
                // the glyph width plus gap, so their icons and text line up with siblings that
                // have glyphs.
                if (e.Node.Nodes.Count != 0)
                {
                    if (e.Node.IsExpanded == true)
                    {
                        if (this.TreeNodeExpandImage != null)
                        {
                            // The custom image is drawn at its own size and centered vertically in
                            // the row.
                            Rectangle plusMinusRectangle1 = new Rectangle(left, top + (e.Bounds.Height - this.TreeNodeExpandImage.Height) / 2, this.TreeNodeExpandImage.Width, this.TreeNodeExpandImage.Height);
                            // The image area is cleared to BackColor first, so transparent pixels
                            // show plain background rather than the selection fill.
                            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), plusMinusRectangle1);
                            e.Graphics.DrawImage(this.TreeNodeExpandImage, plusMinusRectangle1);
                            // The next element starts after the image width plus a 3-pixel gap.
                            left = left + this.TreeNodeExpandImage.Width + leftRightGap;
                        }
                        else
                        {
                            // With no custom image, the themed "opened" glyph is drawn.
                            // VisualStyleRenderer needs visual styles to be enabled, otherwise its
                            // constructor throws.
                            VisualStyleElement plusMinusElement1 = VisualStyleElement.TreeView.Glyph.Opened;
                            VisualStyleRenderer plusMinusRenderer1 = new VisualStyleRenderer(plusMinusElement1);
                            int plusMinusWidth = 9;
                            int plusMinusHeight = 9;
                            // The themed glyph is drawn in a fixed 9x9 box centered vertically.
                            // For example, in a 20-pixel row its top is top + 5, because integer
                            // division gives (20 - 9) / 2 = 5.
                            Rectangle plusMinusRectangle = new Rectangle(left, top + (e.Bounds.Height - plusMinusHeight) / 2, plusMinusWidth, plusMinusHeight);
                            plusMinusRenderer1.DrawBackground(e.Graphics, plusMinusRectangle);
                            left = left + plusMinusWidth + leftRightGap;
                        }
                    }
                    else
                    {
                        if (this.TreeNodeNotExpandImage != null)
                        {
                            // Collapsed nodes mirror the expanded case, using
                            // TreeNodeNotExpandImage at its own size.
                            Rectangle plusMinusRectangle1 = new Rectangle(left, top + (e.Bounds.Height - this.TreeNodeNotExpandImage.Height) / 2, this.TreeNodeNotExpandImage.Width, this.TreeNodeNotExpandImage.Height);
                            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), plusMinusRectangle1);
                            e.Graphics.DrawImage(this.TreeNodeNotExpandImage, plusMinusRectangle1);
                            left = left + this.TreeNodeNotExpandImage.Width + leftRightGap;
                        }
                        else
                        {
                            // With no custom image, the themed "closed" glyph is drawn in the same
                            // 9x9 box.
                            VisualStyleElement plusMinusElement1 = VisualStyleElement.TreeView.Glyph.Closed;
                            VisualStyleRenderer plusMinusRenderer1 = new VisualStyleRenderer(plusMinusElement1);
                            int plusMinusWidth = 9;
                            int plusMinusHeight = 9;
                            Rectangle plusMinusRectangle = new Rectangle(left, top + (e.Bounds.Height - plusMinusHeight) / 2, plusMinusWidth, plusMinusHeight);
                            plusMinusRenderer1.DrawBackground(e.Graphics, plusMinusRectangle);
                            left = left + plusMinusWidth + leftRightGap;
                        }
                    }
                }
                else
                {
                    // Reserves the same 9 + 3 pixels a themed glyph would take.
                    int plusMinusWidth = 9;
                    left = left + plusMinusWidth + leftRightGap;
                }
            }
            //绘制复选框           
            if (CheckBoxes)
            {
                // The check box is drawn from the node's Checked state as a themed 13x13 box
                // centered vertically. Left moves forward by 13 with no gap, so the icon touches
                // it.
                if (e.Node.Checked == false)
                {
                    VisualStyleElement CheckBoxElement1 = VisualStyleElement.Button.CheckBox.UncheckedNormal; //选择复选框样式
                    VisualStyleRenderer CheckBoxRenderer1 = new VisualStyleRenderer(CheckBoxElement1);
                    int CheckBoxWidth = 13;
                    int CheckBoxHeight = 13;
                    Rectangle CheckBoxRectangle = new Rectangle(left, top + (e.Bounds.Height - CheckBoxHeight) / 2, CheckBoxWidth, CheckBoxHeight);
                    CheckBoxRenderer1.DrawBackground(e.Graphics, CheckBoxRectangle);
                    left += CheckBoxWidth;
                }
                else if (e.Node.Checked == true)
                {
                    // Same placement as the unchecked case; only the themed element differs.
                    VisualStyleElement CheckBoxElement1 = VisualStyleElement.Button.CheckBox.CheckedNormal; //选择复选框样式
                    VisualStyleRenderer CheckBoxRenderer1 = new VisualStyleRenderer(CheckBoxElement1);
                    int CheckBoxWidth = 13;
                    int CheckBoxHeight = 13;
                    Rectangle CheckBoxRectangle = new Rectangle(left,
                        top + (e.Bounds.Height - CheckBoxHeight) / 2, CheckBoxWidth, CheckBoxHeight);
                    CheckBoxRenderer1.DrawBackground(e.Graphics, CheckBoxRectangle);
                    left += CheckBoxWidth;
                }
            }
            //绘制结点图标
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // With an ImageList, the control-level SelectedImageIndex is used, not the node's
                // own index. A non-negative index wins over the key.
                if (this.ImageList != null)
                {
                    if (this.SelectedImageIndex >= 0)
                    {
                        // The upper-bound check keeps an out-of-range index from reaching the
                        // ImageList indexer; in that case no icon is drawn and left does not move.
                        if (this.SelectedImageIndex < this.ImageList.Images.Count)
                        {
                            Image image = this.ImageList.Images[this.SelectedImageIndex];
                            if (image != null)
                            {
                                this.TreeNodeSelectedImage = image;
                                Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeSelectedImage.Height) / 2,
                                                         this.TreeNodeSelectedImage.Width, this.TreeNodeSelectedImage.Height);
                                e.Graphics.DrawImage(this.TreeNodeSelectedImage, nodeImageRectangle);
                                left += this.TreeNodeSelectedImage.Width;
                            }
                        }
                    }
                    else if (this.SelectedImageKey != null)
                    {
                        // IndexOfKey returns -1 for an absent key, so a missing key draws no icon.
                        if (this.ImageList.Images.IndexOfKey(this.SelectedImageKey) >= 0)
                        {
                            Image image = this.ImageList.Images[this.SelectedImageKey];
                            if (image != null)
                            {
                                this.TreeNodeSelectedImage = image;
                                Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeSelectedImage.Height) / 2,
                                                         this.TreeNodeSelectedImage.Width, this.TreeNodeSelectedImage.Height);
                                e.Graphics.DrawImage(this.TreeNodeSelectedImage, nodeImageRectangle);
                                left += this.TreeNodeSelectedImage.Width;
                            }
                        }
                    }
                }
                else if (this.TreeNodeSelectedImage != null)
                {
                    // Without an ImageList, the icon comes from TreeNodeSelectedImage. Because no
                    // ImageList draw can run here, it holds whatever was assigned or last stored.
                    Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeSelectedImage.Height) / 2,
                                                         this.TreeNodeSelectedImage.Width, this.TreeNodeSelectedImage.Height);
                    e.Graphics.DrawImage(this.TreeNodeSelectedImage, nodeImageRectangle);
                    left += this.TreeNodeSelectedImage.Width;
                }
            }
            else
            {
                // Unselected nodes take the control-level ImageIndex or ImageKey, with the same
                // order and range checks as the selected case.
                if (this.ImageList != null)
                {
                    if (this.ImageIndex >= 0)
                    {
                        if (this.ImageIndex < this.ImageList.Images.Count)
                        {
                            Image image = this.ImageList.Images[this.ImageIndex];
                            if (image != null)
                            {
                                // The unselected icon is also stored in TreeNodeSelectedImage
                                // before drawing.
                                this.TreeNodeSelectedImage = image;
                                Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeSelectedImage.Height) / 2,
                                                         this.TreeNodeSelectedImage.Width, this.TreeNodeSelectedImage.Height);
                                e.Graphics.DrawImage(this.TreeNodeSelectedImage, nodeImageRectangle);
                                left += this.TreeNodeSelectedImage.Width;
                            }
                        }
                    }
                    else if (this.ImageKey != null)
                    {
                        if (this.ImageList.Images.IndexOfKey(this.ImageKey) >= 0)
                        {
                            Image image = this.ImageList.Images[this.ImageKey];
                            if (image != null)
                            {
                                this.TreeNodeSelectedImage = image;
                                Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeSelectedImage.Height) / 2,
                                                         this.TreeNodeSelectedImage.Width, this.TreeNodeSelectedImage.Height);
                                e.Graphics.DrawImage(this.TreeNodeSelectedImage, nodeImageRectangle);
                                left += this.TreeNodeSelectedImage.Width;
                            }
                        }
                    }
                }
                else if (this.TreeNodeImage != null)
                {
                    Rectangle nodeImageRectangle = new Rectangle(left,
                                                         top + (e.Bounds.Height - this.TreeNodeImage.Height) / 2,
                                                         this.TreeNodeImage.Width, this.TreeNodeImage.Height);
                    e.Graphics.DrawImage(this.TreeNodeImage, nodeImageRectangle);
                    left += this.TreeNodeImage.Width;
                }
            }     
            // Adds a 3-pixel gap between the icon (or whatever was drawn last) and the text.
            left += leftRightGap1;          
            //绘制结点背景（用于选中时不是平铺的情况）
            if (!this.FullRowSelect)
            {
                // Text-only mode fills from the text's start, leaving the glyph, check box and
                // icon on the control's own background.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    if (!this.TreeNodeNeedBackColorGradient)
                    {
                        // A node with no NodeFont is measured with the control's Font, matching
                        // the font used to draw its text later.
                        Font font = e.Node.NodeFont;
                        if (font == null) font = this.Font;
                        // The solid selection fill is exactly as wide as the measured text.
                        // MeasureString's float width is rounded by Convert.ToInt32.
                        Rectangle backRectangle = new Rectangle(left, top,
                                                                Convert.ToInt32(e.Graphics.MeasureString(e.Node.Text, font).Width),
                                                                e.Bounds.Height);
                        Brush brush = new SolidBrush(TreeNodeSelectedBackColor);
                        e.Graphics.FillRectangle(brush, backRectangle);

                    }
                    else
                    {
                        // The gradient selection fill runs from the text's start to the row's
                        // right edge, not just under the text.
                        Rectangle backRectangle = new Rectangle(left, top,
                                                      e.Bounds.Right - left,
                                                      e.Bounds.Height);
                        using (LinearGradientBrush brush = new LinearGradientBrush(backRectangle, TreeNodeSelectedBackColorFirst, TreeNodeSelectedForeColorSecond, TreeNodeLinearGradientMode))
                        {
                            e.Graphics.FillRectangle(brush, backRectangle);
                        }
                    }
                }
                else
                {
                    if (!this.TreeNodeNeedBackColorGradient)
                    {
                        // The unselected solid fill also runs to the row's right edge.
                        Rectangle backRectangle = new Rectangle(left, top,
                                                                e.Bounds.Right - left,
                                                                e.Bounds.Height);
                        Brush brush = new SolidBrush(TreeNodeBackColor);
                        e.Graphics.FillRectangle(brush, backRectangle);
                    }
                }
            }
            e.Node.Bounds.Offset(20, 0);

            #region MouseClick事件
            // Removing the handler before adding it keeps exactly one subscription, however many
            // nodes are painted. Removing a handler that is not subscribed does nothing.
            this.MouseDown -= this.SelectNodeOnMouseDown;
            this.MouseDown += this.SelectNodeOnMouseDown;
            #endregion


            //绘制结点
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // Selected text is drawn in TreeNodeSelectedForeColor, 1 pixel lower than
                // unselected text. It is centered with font.Height rather than the measured
                // height; only the rectangle's Left and Top are used.
                Font font = e.Node.NodeFont;
                if (font == null) font = this.Font;
                Rectangle textRectangle = new Rectangle(left,
                                             top + (e.Bounds.Height - font.Height) / 2,
                                             Convert.ToInt32(e.Graphics.MeasureString(e.Node.Text, font).Width),
                                             Convert.ToInt32(e.Graphics.MeasureString(e.Node.Text, font).Height));
                Brush textBrush = new SolidBrush(TreeNodeSelectedForeColor);
                e.Graphics.DrawString(e.Node.Text, font, textBrush, new PointF(textRectangle.Left, textRectangle.Top + 1));
            }
            else
            {
                // Unselected text uses the control's ForeColor and the same font fallback as the
                // selected branch.
                Font font = e.Node.NodeFont;
                if (font == null) font = this.Font;
                Rectangle textRectangle = new Rectangle(left, top + (e.Bounds.Height - font.Height) / 2, Convert.ToInt32(e.Graphics.MeasureString(e.Node.Text, font).Width), Convert.ToInt32(e.Graphics.MeasureString(e.Node.Text, font).Height));
                Brush textBrush = new SolidBrush(this.ForeColor);      
                e.Graphics.DrawString(e.Node.Text, font, textBrush, new PointF(textRectangle.Left, textRectangle.Top));
            }
            //绘制结点标志
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                if (this.TreeNodeFlagImage != null)
                {
                    // The flag sits 3 pixels in from the row's right edge and is centered
                    // vertically. Its position does not depend on left, so it can overlap long
                    // text.
                    Rectangle nodeFlagRectangle = new Rectangle(e.Bounds.Right - leftRightGap - this.TreeNodeFlagImage.Width,
                                                                            e.Bounds.Top + (e.Bounds.Height - this.TreeNodeFlagImage.Height) / 2,
                                                                            this.TreeNodeFlagImage.Width, this.TreeNodeFlagImage.Height);
                    e.Graphics.DrawImage(this.TreeNodeFlagImage, nodeFlagRectangle);
                } 
            }
        }
        /// <summary>
        /// 鼠标按下时选中所在节点
        /// </summary>
        private void SelectNodeOnMouseDown(object sender, MouseEventArgs mouseEA)
        {
            // GetNodeAt looks up the node under the pointer; a click where it finds no node
            // returns null and leaves the selection as it was.
            TreeNode node_e = this.GetNodeAt(mouseEA.X, mouseEA.Y);

            if (node_e != null)
            {
                this.SelectedNode = node_e;
            }
        }
        /// <summary>
        /// 在编辑节点之前发生
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            // Handlers of BeforeLabelEdit run first; the limit is then sent to the tree's edit box
            // whose handle TVM_GETEDITCONTROL returns.
            base.OnBeforeLabelEdit(e);
            int handle = SendMessage(this.Handle.ToInt32(), 4367, 0, 0);// 4367 表示 TVM_GETEDITCONTROL
            // A limit of zero or less sends nothing, so the edit box keeps its own default.
            if (this.TreeNodeMaxLength > 0)
            {        
               SendMessage(handle, 197, this.TreeNodeMaxLength, 0);// 197 表示 EM_LIMITTEXT
            }
        }
        /// <summary>
        /// Declares user32's SendMessage with int-sized parameters. Both calls pass window handles
        /// as int, and the first call's return value is used as the edit box's handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);
    }
}
