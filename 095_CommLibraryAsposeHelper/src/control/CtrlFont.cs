/*
 * A WinForms control that edits one TextFont through a font-name list, a size list, a bold toggle
 * and a colour picker. The constructor fills both lists. Set UFont first, then call InitData.
 * InitData pushes the font's values into the controls and fills defaults for empty fields. After
 * that, each control's event handler writes the user's choice straight back into the same
 * TextFont, so the caller reads the result from UFont. The font names and defaults depend on
 * whether the current thread culture is zh-CN.
 */
using Comm.Library.AsposeHelper.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.AsposeHelper.Model;
using System.Threading;
using System.Drawing.Text;

namespace Comm.Library.AsposeHelper.control
{
    /// <summary>
    /// 主要用于修改单元格样式字体
    /// </summary>
    public partial class CtrlFont : UserControl
    {
        /// <summary>
        /// InitData reads this TextFont and every handler writes to it. Assigning UFont swaps the
        /// object they all work on.
        /// </summary>
        private TextFont ufont = new TextFont();
        /// <summary>
        /// 文本字体
        /// </summary>
        public TextFont UFont
        {
            get { return ufont; }
            set { ufont = value; }
        }

        /// <summary>
        /// 是否显示系统字体转换为ItextPDF字体
        /// </summary>
        public bool IsShowitextFont { private get; set; }

        /// <summary>
        /// The size entries are the strings that InitData later selects by value. The font-name
        /// entries come from the thread culture, so they match the defaults that InitData picks.
        /// </summary>
        public CtrlFont()
        {
            InitializeComponent();
            var fonts = GetFontSize();
            foreach (var item in fonts)
            {
                this.cmbFontSize1.Items.Add(item);
            }
            cmbFontStyle1.Items.AddRange(GetFontBySystem().ToArray());
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <returns></returns>
        List<string> GetFontFamily()
        {
            // Returns the names of installed font families and drops any empty name.
            InstalledFontCollection MyFont = new InstalledFontCollection();
            var fonts = MyFont.Families;
            return fonts.Where(t => !String.IsNullOrEmpty(t.Name)).Select(t => t.Name).ToList();
        }

        /// <summary>
        /// 获取字体大小
        /// </summary>
        /// <returns></returns>
        List<string> GetFontSize()
        {
            // The loop steps from 5 to 72 by 0.5, giving 135 entries. 0.5 is exact in binary, so
            // the steps do not drift. ToString uses the current culture and drops a zero fraction,
            // which gives entries like "5", "5.5" and "10".
            var list = new List<string>();
            for (float i = 5f; i <= 72f; i += 0.5f)
            {
                list.Add(i.ToString());
            }
            return list;
        }

        private void CtrlFont_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the chosen colour as "R,G,B" with no spaces. For example, pure red becomes
        /// "255,0,0", the form that InitData splits on commas.
        /// </summary>
        private void labFontColor_Click(object sender, EventArgs e)
        {
            ColorDialog c = new ColorDialog();
            if (c.ShowDialog() == DialogResult.OK)
            {
                var color1 = c.Color;
                this.labFontColor2.BackColor = color1;
                ufont.ForeColor = this.labFontColor2.BackColor.R.ToString() + "," + this.labFontColor2.BackColor.G.ToString() + "," + this.labFontColor2.BackColor.B.ToString();
            }
        }

        /// <summary>
        /// Toggles between "00" and "01". Any value other than "00", null included, is switched to
        /// "00" with a white background.
        /// </summary>
        private void labBlod_Click(object sender, EventArgs e)
        {
            if (ufont.IsBold == "00")
            {
                labBlod.BackColor = Color.FromArgb(194, 213, 242);
                ufont.IsBold = "01";
            }
            else
            {
                labBlod.BackColor = Color.White;
                ufont.IsBold = "00";
            }
        }

        /// <summary>
        /// fontCode is optional. When it is empty, the existing FontCode is kept.
        /// </summary>
        public void InitData(string fontCode = "")
        {
            if (ufont != null)
            {
                //赋值字体
                if (IsChineseSystem())
                {
                    if (String.IsNullOrEmpty(ufont.FontName))
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which overwrites
                        // FontName. The next line runs afterwards and stores the same name the handler would.
                        this.cmbFontStyle1.SelectedItem = "宋体";
                        ufont.FontName = IsShowitextFont ? "SimSun" : "宋体";
                    }
                    else
                    {
                        // With IsShowitextFont, the stored name is a PDF font name. "SimSun" is
                        // shown as 宋体 and any other name as 微软雅黑, the reverse of
                        // cmbFontStyle1_SelectedIndexChanged.
                        this.cmbFontStyle1.SelectedItem = IsShowitextFont ? (ufont.FontName.Equals("SimSun") ? "宋体" : "微软雅黑") : ufont.FontName;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(ufont.FontName))
                    {
                        // On non-Chinese cultures the default is Times New Roman, which
                        // GetFontBySystem also lists.
                        this.cmbFontStyle1.SelectedItem = "Times New Roman";
                        ufont.FontName = "Times New Roman";
                    }
                    else
                    {
                        this.cmbFontStyle1.SelectedItem = IsShowitextFont ? (ufont.FontName.Equals("SimSun") ? "宋体" : "微软雅黑") : ufont.FontName;
                    }

                }
                //赋值大小
                if (String.IsNullOrEmpty(ufont.FontSize))
                {
                    // "10" matches an entry from GetFontSize exactly. Selecting it also fires the
                    // size handler, which stores the same text.
                    this.cmbFontSize1.SelectedItem = "10";
                    ufont.FontSize = "10";
                }
                else
                {
                    this.cmbFontSize1.SelectedItem = ufont.FontSize;
                }
                // An empty bold flag becomes "00" and the label's colour is left alone. Otherwise
                // the label is highlighted only for a value other than "00".
                if (String.IsNullOrEmpty(ufont.IsBold))
                {
                    ufont.IsBold = "00";
                }
                else
                {
                    this.labBlod.BackColor = ufont.IsBold == "00" ? Color.Transparent : Color.FromArgb(194, 213, 242);
                }
                if (!String.IsNullOrEmpty(ufont.ForeColor))
                {
                    // Expects at least three comma-separated parts. A part that fails to parse
                    // becomes 0, so "255,x,0" gives (255, 0, 0).
                    string[] strarr = ufont.ForeColor.Split(',');
                    int i, j, k;
                    int.TryParse(strarr[0], out i);
                    int.TryParse(strarr[1], out j);
                    int.TryParse(strarr[2], out k);
                    this.labFontColor2.BackColor = Color.FromArgb(i, j, k);
                }
                else
                {
                    this.labFontColor2.BackColor = Color.FromArgb(51, 51, 51);
                    // The default contains spaces. The default style of int.TryParse accepts
                    // leading white space, so reading it back in InitData still gives 51, 51, 51.
                    ufont.ForeColor = "51, 51, 51";
                }

                if (!String.IsNullOrEmpty(fontCode))
                {
                    ufont.FontCode = fontCode;
                }
            }
        }

        private void cmbFontStyle1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With IsShowitextFont, the displayed 宋体 is stored as "SimSun" and any other entry as
            // "Microsoft YaHei". Without it, the displayed name is stored as is.
            ufont.FontName = IsShowitextFont ? (cmbFontStyle1.Text.Equals("宋体") ? "SimSun" : "Microsoft YaHei") : cmbFontStyle1.Text;

        }

        private void cmbFontSize1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected text unchanged, for example "10.5".
            this.ufont.FontSize = cmbFontSize1.Text;
        }

        public List<string> GetFontBySystem()
        {
            List<string> fontList = new List<string>();
            // Compares the whole culture name without regard to case. Only zh-CN gets the Chinese
            // names; zh-TW and every other culture get Arial and Times New Roman.
            string lang = Thread.CurrentThread.CurrentCulture.Name;
            if (lang.ToLower() == "zh-cn")
            {
                fontList.Add("宋体");
                fontList.Add("微软雅黑");
                return fontList;
            }
            else
            {
                fontList.Add("Arial");
                fontList.Add("Times New Roman");
                return fontList;
            }

        }
        /// <summary>
        /// 根据系统判断
        /// </summary>
        /// <returns></returns>
        public bool IsChineseSystem()
        {
            // Uses the same test as GetFontBySystem, so InitData's default name is always one of
            // the listed entries.
            string lang = Thread.CurrentThread.CurrentCulture.Name;
            return lang.ToLower() == "zh-cn";
        }
    }
}
