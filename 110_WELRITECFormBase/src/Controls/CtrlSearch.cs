using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls
{
    /// <summary>
    /// 搜索框：输入关键字后按回车或点“搜索”，把关键字交给 SearchSomeThing
    /// </summary>
    public class CtrlSearch : UserControl
    {
        /// <summary>
        /// 要搜索的关键字（已去掉首尾空白）
        /// </summary>
        public event Action<string> SearchSomeThing;

        private readonly TextBox tbxKeyWords = new TextBox { BorderStyle = BorderStyle.None, Location = new Point(6, 6) };
        private readonly Label lblSearch = new Label { Text = "搜索", TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, Dock = DockStyle.Right, Width = 56 };

        public CtrlSearch()
        {
            Controls.Add(tbxKeyWords);
            Controls.Add(lblSearch);
            lblSearch.Click += (sender, e) => Search();
            tbxKeyWords.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Search();
                }
            };
        }

        /// <summary>
        /// 设置输入框宽度和当前关键字
        /// </summary>
        public void Init(int textWidth, string keyWords)
        {
            tbxKeyWords.Width = textWidth;
            tbxKeyWords.Text = keyWords ?? "";
        }

        private void Search()
        {
            SearchSomeThing?.Invoke(tbxKeyWords.Text.Trim());
        }
    }
}
