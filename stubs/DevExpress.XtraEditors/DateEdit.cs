// Stand-in for DevExpress.XtraEditors' DateEdit and its RepositoryItemDateEdit (the control suite can't be had):
// a text box that holds a date shown in DisplayFormat, with a drop-down calendar (and time, when VistaEditTime is
// set) whose buttons take their texts from Localizer.Active. Only the members 019 and 191 use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }

    public class RepositoryItemTimeEdit : ISupportInitialize
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return _buttons; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The settings of a date editor. A change of the display format shows the value again.
    /// </summary>
    public class RepositoryItemDateEdit : ISupportInitialize
    {
        private readonly FormatInfo _displayFormat = new FormatInfo();
        private readonly FormatInfo _editFormat = new FormatInfo();
        private readonly MaskProperties _mask = new MaskProperties();
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly AppearanceObject _appearanceDisabled = new AppearanceObject();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private readonly RepositoryItemTimeEdit _vistaTimeProperties = new RepositoryItemTimeEdit();
        private TextEditStyles _textEditStyle;

        internal event EventHandler Changed;

        public RepositoryItemDateEdit()
        {
            _displayFormat.Changed += (s, e) => OnChanged();
        }

        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public FormatInfo EditFormat { get { return _editFormat; } }
        public MaskProperties Mask { get { return _mask; } }

        public string EditMask
        {
            get { return _mask.EditMask; }
            set { _mask.EditMask = value ?? ""; }
        }

        public AppearanceObject Appearance { get { return _appearance; } }
        public AppearanceObject AppearanceDisabled { get { return _appearanceDisabled; } }
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles ButtonsStyle { get; set; }
        public EditorButtonCollection Buttons { get { return _buttons; } }

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                OnChanged();
            }
        }

        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return _vistaTimeProperties; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A date editor. EditValue is the date (null when empty); Text is the date in DisplayFormat (the culture's short
    /// date when none is set), or empty. Text set from code or typed (TextEditStyle Standard, taken when the box is
    /// left) is read in DisplayFormat, EditFormat or the edit mask, else as the culture reads dates; a text that is no
    /// date leaves the editor empty. A click (or F4 / Alt+Down) opens the calendar.
    /// </summary>
    public class DateEdit : TextBox
    {
        private readonly RepositoryItemDateEdit _properties = new RepositoryItemDateEdit();
        private DateTime? _value;
        private bool _showing;

        public DateEdit()
        {
            _properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemDateEdit Properties { get { return _properties; } }

        public object EditValue
        {
            get { return _value; }
            set
            {
                if (value is DateTime)
                    SetValue((DateTime)value);
                else
                    Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The date; DateTime.MinValue when the editor is empty.
        /// </summary>
        public DateTime DateTime
        {
            get { return _value ?? DateTime.MinValue; }
            set { SetValue(value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (_showing)
                {
                    base.Text = value;
                    return;
                }
                _value = Parse(value);
                ShowValue();
            }
        }

        private void SetValue(DateTime value)
        {
            _value = value;
            ShowValue();
        }

        private string Format
        {
            get
            {
                string format = _properties.DisplayFormat.FormatString;
                return string.IsNullOrEmpty(format) ? "d" : format;
            }
        }

        private void ShowValue()
        {
            _showing = true;
            try
            {
                base.Text = _value.HasValue ? _value.Value.ToString(Format, CultureInfo.CurrentCulture) : "";
            }
            finally
            {
                _showing = false;
            }
        }

        private DateTime? Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            text = text.Trim();
            DateTime date;
            foreach (string format in new[] { _properties.DisplayFormat.FormatString, _properties.EditFormat.FormatString, _properties.EditMask })
            {
                if (!string.IsNullOrEmpty(format)
                    && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                    return date;
            }
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        private void ApplyProperties()
        {
            ReadOnly = _properties.TextEditStyle != TextEditStyles.Standard;
            BackColor = _properties.Appearance.Options.UseBackColor ? _properties.Appearance.BackColor : SystemColors.Window;
            if (_properties.Appearance.Options.UseForeColor)
                ForeColor = _properties.Appearance.ForeColor;
            if (_properties.Appearance.Options.UseFont && _properties.Appearance.Font != null)
                Font = _properties.Appearance.Font;
            BorderStyle = _properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            ShowValue();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!ReadOnly)
                Text = base.Text;
            base.OnLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Enabled && ReadOnly)
                ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the calendar under the box (a small window that closes when it loses the focus): the day (and time, when VistaEditTime is set) is chosen and taken with
        /// OK; Today takes now, Clear empties the editor, Cancel keeps the value.
        /// </summary>
        public void ShowPopup()
        {
            bool withTime = _properties.VistaEditTime == DefaultBoolean.True;
            var calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(2, 2), Font = Font };
            if (!calendar.SingleMonthSize.IsEmpty)
                calendar.Size = calendar.SingleMonthSize;
            var time = new DateTimePicker
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "HH:mm:ss",
                ShowUpDown = true,
                Visible = withTime,
                Width = 90
            };
            DateTime start = _value ?? DateTime.Now;
            calendar.SetDate(start.Date);
            time.Value = start;

            var panel = new Panel { BackColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Dock = DockStyle.Fill };
            panel.Controls.Add(calendar);
            int y = calendar.Bottom + 4;
            time.Location = new Point(4, y);
            panel.Controls.Add(time);
            if (withTime)
                y = time.Bottom + 4;

            var popup = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Text = ""
            };
            Button today = AddButton(panel, StringId.DateEditToday, 2, y);
            Button clear = AddButton(panel, StringId.DateEditClear, today.Right + 2, y);
            Button ok = AddButton(panel, StringId.OK, clear.Right + 2, y);
            Button cancel = AddButton(panel, StringId.Cancel, ok.Right + 2, y);
            today.Click += (s, e) => { SetValue(withTime ? DateTime.Now : DateTime.Today); popup.Close(); };
            clear.Click += (s, e) => { _value = null; ShowValue(); popup.Close(); };
            ok.Click += (s, e) =>
            {
                DateTime day = calendar.SelectionStart.Date;
                SetValue(withTime ? day + time.Value.TimeOfDay : day);
                popup.Close();
            };
            cancel.Click += (s, e) => popup.Close();
            panel.Size = new Size(Math.Max(calendar.Right, cancel.Right) + 2, cancel.Bottom + 2);

            popup.Size = panel.Size;
            popup.Controls.Add(panel);
            popup.Location = PointToScreen(new Point(0, Height));
            popup.Deactivate += (s, e) => popup.Close();
            popup.FormClosed += (s, e) => popup.Dispose();
            popup.Show(FindForm());
        }

        private static Button AddButton(Panel panel, StringId id, int x, int y)
        {
            var button = new Button { Text = Localizer.Active.GetLocalizedString(id), Size = new Size(56, 24), Location = new Point(x, y) };
            panel.Controls.Add(button);
            return button;
        }
    }
}
