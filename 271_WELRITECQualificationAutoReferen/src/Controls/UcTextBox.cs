using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.QualificationAutoReference.Model;

namespace WELRITEC.QualificationAutoReference.Controls
{
    /// <summary>
    /// 录入一个文字条件
    /// </summary>
    public class UcTextBox : UserControl
    {
        public TextBox txt;
        private Label btnOk;
        private EventHandler eventHandler;

        public UcTextBox(EventHandler eventHandler)
        {
            this.eventHandler = eventHandler;
            txt = new TextBox { Dock = DockStyle.Left, Width = 110 };
            btnOk = UcControlStyle.CreateOkLabel();
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(btnOk);
            Controls.Add(txt);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Size = new Size(152, 25);
        }

        /// <summary>
        /// 把录入的文字写入 Tag 的条件，再通知
        /// </summary>
        public void btnOk_Click(object sender, EventArgs e)
        {
            Condition condition = Tag as Condition;
            if (condition != null)
            {
                condition.Value = txt.Text;
                condition.DisplayText = txt.Text;
            }
            eventHandler?.Invoke(this, e);
        }
    }

    /// <summary>
    /// 数值区间（如合同金额 100-500万）
    /// </summary>
    public class UcTextInterval : UserControl
    {
        public TextBox txtStart;
        public TextBox txtEnd;
        public string start = "";
        public string end = "";
        private Label btnOk;
        private EventHandler eventHandler;

        public UcTextInterval(EventHandler eventHandler)
        {
            this.eventHandler = eventHandler;
            txtStart = new TextBox { Dock = DockStyle.Left, Width = 60 };
            txtEnd = new TextBox { Dock = DockStyle.Left, Width = 60 };
            Label labTo = new Label { Dock = DockStyle.Left, Width = 16, Text = "-", TextAlign = ContentAlignment.MiddleCenter };
            btnOk = UcControlStyle.CreateOkLabel();
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(btnOk);
            Controls.Add(txtEnd);
            Controls.Add(labTo);
            Controls.Add(txtStart);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Size = new Size(180, 25);
        }

        /// <summary>
        /// 条件值为"起-止"，LinqHelper 按 '-' 拆成 &gt;起 与 &lt;止
        /// </summary>
        public void btnOk_Click(object sender, EventArgs e)
        {
            start = txtStart.Text.Trim();
            end = txtEnd.Text.Trim();
            Condition condition = Tag as Condition;
            if (condition != null)
            {
                condition.Value = start + "-" + end;
            }
            eventHandler?.Invoke(this, e);
        }
    }

    /// <summary>
    /// 日期区间
    /// </summary>
    public class UcDateTimeInterval : UserControl
    {
        public DateTimePicker dateTimeStart;
        public DateTimePicker dateTimeEnd;
        public string start = "";
        public string end = "";
        private Label btnOk;
        private EventHandler eventHandler;

        public UcDateTimeInterval(EventHandler eventHandler)
        {
            this.eventHandler = eventHandler;
            dateTimeStart = new DateTimePicker { Dock = DockStyle.Left, Width = 110, Format = DateTimePickerFormat.Short };
            dateTimeEnd = new DateTimePicker { Dock = DockStyle.Left, Width = 110, Format = DateTimePickerFormat.Short };
            Label labTo = new Label { Dock = DockStyle.Left, Width = 16, Text = "-", TextAlign = ContentAlignment.MiddleCenter };
            btnOk = UcControlStyle.CreateOkLabel();
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(btnOk);
            Controls.Add(dateTimeEnd);
            Controls.Add(labTo);
            Controls.Add(dateTimeStart);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Size = new Size(280, 25);
        }

        /// <summary>
        /// 条件值为"起-止"（yyyy/MM/dd，不含 '-'，SetControl 按 '-' 拆开再读回）
        /// </summary>
        public void btnOk_Click(object sender, EventArgs e)
        {
            start = dateTimeStart.Value.ToString("yyyy/MM/dd");
            end = dateTimeEnd.Value.ToString("yyyy/MM/dd");
            Condition condition = Tag as Condition;
            if (condition != null)
            {
                condition.Value = start + "-" + end;
            }
            eventHandler?.Invoke(this, e);
        }
    }

    internal static class UcControlStyle
    {
        /// <summary>
        /// "确认"按钮，与 UcNumber 的 btnOk 相同
        /// </summary>
        public static Label CreateOkLabel()
        {
            return new Label
            {
                BackColor = Color.FromArgb(54, 121, 255),
                Cursor = Cursors.Hand,
                Dock = DockStyle.Left,
                ForeColor = Color.White,
                Size = new Size(41, 25),
                Text = "确认",
                TextAlign = ContentAlignment.MiddleCenter
            };
        }
    }
}
