/*
 * A labelled WinForms form field that holds four alternative inputs (a textbox, a drop-down list,
 * a date picker and a certificate selector) and shows only the one chosen by CtrlInputType. The
 * constructors build the field from a FrmControl or TConfigEditForm definition. They fill in the
 * label, the required marker, the length limit, the keyboard type and the combo items, and set the
 * input type last. On Load, ResetControlPosition places the visible input beside the label and
 * sizes the whole control once; setting MaxLineNum can make that pass run again. KeyDown and
 * KeyPress together check typed and pasted text against a pattern for each keyboard type, and
 * InputInfo reads the value back in a form that depends on the input type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELRITEC.BidLibrary.Model;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel.ViewHelperModel;
using LinQManage.Models;
using InputType = WELRITEC.QualificationModels.BidFileModel.CommonHelper.InputType;
using KeyBordType = WELRITEC.QualificationModels.BidFileModel.CommonHelper.KeyBordType;

namespace WELRITEC.BidLibrary.View.controls
{
    public partial class Ctrl_FormInput : UserControl
    {
        /// <summary>
        /// 是否是必填项
        /// </summary>
        private bool isMustFill = true;
        [Description("是否必填项"), Category("窗体数据"), DefaultValue(true)]
        public bool IsMustFill
        {
            get { return isMustFill; }
            // The red asterisk label is shown or hidden together with the flag, so the marker
            // always matches the stored value.
            set{lbl_MustFill.Visible = value;isMustFill = value; }
        }
        /// <summary>
        /// 描述名称
        /// </summary>
        [Description("文本描述项名称"), Category("窗体数据"), DefaultValue("")]
        public string DescName
        {
            get { return lbl_Desc.Text; }
            // The label text is read and written directly. ResetControlPosition uses this label's
            // width to place the input, so a change made after Load does not move the input unless
            // the layout pass is run again.
            set {lbl_Desc.Text = value; }
        }
        /// <summary>
        /// 键盘输入类型
        /// </summary>
        [Description("输入数据类型"), Category("窗体数据"), DefaultValue(KeyBordType.All)]
        public KeyBordType InputKeyBordType { get; set; }

        /// <summary>
        /// 文本输入框宽度
        /// </summary>
        [Description("输入框宽度"), Category("窗体数据"), DefaultValue(240)]
        public int InputTextBoxWidth
        {
            get
            {
                // The width belongs to whichever input the current inputType selects, so set
                // CtrlInputType before this property. DateTime and Year share the one date picker.
                switch (this.inputType)
                {
                    case InputType.CertificateSelect:
                        return cmb_CertificateSelect.Width;
                    case InputType.ComboBox:
                        return cmb_SelectedInfo.Width;
                    case InputType.DateTime:
                    case InputType.Year:
                        return dtp_Datetime.Width;
                    default:
                        return txb_InputText.Width;
                }
            }
            set
            {
                switch (this.inputType)
                {
                    case InputType.CertificateSelect:
                        // The certificate selector gets its width through its own
                        // CertificateSelectWidth property, while the getter above reads its Width.
                        cmb_CertificateSelect.CertificateSelectWidth = value;
                        break;
                    case InputType.ComboBox:
                        cmb_SelectedInfo.Width = value;
                        break;
                    case InputType.DateTime:
                    case InputType.Year:
                        dtp_Datetime.Width = value;
                        break;
                    default:
                        txb_InputText.Width = value;
                        break;
                }
            }
        }
        /// <summary>
        /// 文本最大输入长度
        /// </summary>
        [Description("文本输入长度限制"), Category("窗体数据"), DefaultValue(999)]
        public int MaxLength
        {
            get { return txb_InputText.MaxLength; }
            set
            {
                // Setting a limit also resets the counter label to zero over the new limit, e.g.
                // 150 gives "0/150", whatever text the box already holds. TextChanged rewrites the
                // counter on the next edit.
                txb_InputText.MaxLength = value;
                lbl_MaxLength.Text = "0/" + value;
            }
        }
        /// <summary>
        /// 文本最大输入行数
        /// </summary>
        [Description("文本输入最大行数"), Category("窗体数据"), DefaultValue(1)]
        public int MaxLineNum
        {
            get { return maxLineNum; }
            set 
            { 
                // This clears the one-shot layout guard so the new line count takes effect
                // immediately, or on Load while the control is not yet created.
                isResetControl = false;
                maxLineNum = value;
                // Created is false while the constructors run, so there the layout is left to
                // Ctrl_FormInput_Load. After the control is created, the new line count is applied
                // at once.
                if (Created)
                {
                    ResetControlPosition();
                }
            }
        }
        /// <summary>
        /// 是否允许输入
        /// </summary>
        [Description("是否允许输入"), Category("窗体数据"), DefaultValue(true)]
        public bool IsAllowInput
        {
            get {return txb_InputText.Enabled; }
            // Only the textbox is enabled or disabled; the combo, the picker and the certificate
            // selector are not affected.
            set { txb_InputText.Enabled = value; }
        }
        /// <summary>
        /// 控件输入类型
        /// </summary>
        private InputType inputType;
        [Description("控件输入类型"), Category("窗体数据")]
        public InputType CtrlInputType
        {
            get { return inputType; }
            set 
            {
                inputType = value;
                // Every branch makes exactly one of the four inputs visible. Any type other than
                // the named cases, including Text, falls to the textbox.
                switch (inputType)
                {
                    case InputType.CertificateSelect:
                        cmb_CertificateSelect.Visible = true;
                        cmb_SelectedInfo.Visible = false;
                        dtp_Datetime.Visible = false;
                        txb_InputText.Visible = false;
                        break;
                    case InputType.ComboBox:
                        cmb_SelectedInfo.Visible = true;
                        dtp_Datetime.Visible = false;
                        txb_InputText.Visible = false;
                        cmb_CertificateSelect.Visible = false;
                        break;
                    case InputType.DateTime:
                    // Year shares the date picker with DateTime; its year-only format is applied
                    // later, in ResetControlPosition.
                    case InputType.Year:
                        cmb_SelectedInfo.Visible = false;
                        dtp_Datetime.Visible = true;
                        txb_InputText.Visible = false;
                        cmb_CertificateSelect.Visible = false;
                        break;
                    default:
                        cmb_SelectedInfo.Visible = false;
                        dtp_Datetime.Visible = false;
                        txb_InputText.Visible = true;
                        cmb_CertificateSelect.Visible = false;
                        break;
                }
            }
        }
        /// <summary>
        /// 文本框控件位置
        /// </summary>
        public Point InputControlLocation{
            get 
            {
                // Returns the location of the input for the current type. Before Load this is the
                // designer position; after ResetControlPosition it is the position next to the
                // label.
                switch (inputType)
                {
                    case InputType.CertificateSelect:
                        return cmb_CertificateSelect.Location;
                    case InputType.ComboBox:
                        return cmb_SelectedInfo.Location;
                    case InputType.DateTime:
                    case InputType.Year:
                        return dtp_Datetime.Location;
                    default:
                        return txb_InputText.Location;
                }
            }
        }
        /// <summary>
        /// 文本框值
        /// </summary>
        public string InputInfo
        {
            get 
            {
                switch (inputType)
                {
                    case InputType.CertificateSelect:
                        return cmb_CertificateSelect.SelectedItem;
                    case InputType.ComboBox:
                        return cmb_SelectedInfo.Text;
                    case InputType.DateTime:
                        // Dates are formatted with Chinese year, month and day markers, and Year
                        // returns only the four-digit year.
                        return dtp_Datetime.Value.ToString("yyyy年MM月dd日");
                    case InputType.Year:
                        return dtp_Datetime.Value.ToString("yyyy");
                    case InputType.Text:
                        // For keyboard types that CommonHelper.IsHasMinus accepts, a box holding
                        // only a lone minus sign, which the minus patterns allow while typing, is
                        // read as "0". Any other text is returned unchanged.
                        if (CommonHelper.IsHasMinus(InputKeyBordType))
		                {
                            return !string.IsNullOrEmpty(txb_InputText.Text)
                            && txb_InputText.Text.Equals("-") ? "0" : txb_InputText.Text;
                        }
                        return txb_InputText.Text;
                    default:
                        return txb_InputText.Text;
                }
            }
            set 
            {
                // Only Text, ComboBox and CertificateSelect take a value here. Date and year
                // inputs are set through SetTimeValue, and other types ignore the assignment.
                switch (inputType)
                {
                    case InputType.Text:
                        txb_InputText.Text = value;
                        break;
                    case InputType.ComboBox:
                        // Items are matched by their ToString text and the first equal item is
                        // selected; if none matches, the loop selects nothing.
                        for (int i = 0;  i < cmb_SelectedInfo.Items.Count; i++)
                        {
                            if (cmb_SelectedInfo.Items[i].ToString().Equals(value))
                            {
                                cmb_SelectedInfo.SelectedItem = cmb_SelectedInfo.Items[i];
                                break;
                            }
                        }
                        break;
                    case InputType.CertificateSelect:
                        cmb_CertificateSelect.SelectedItem = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 最大行数
        /// </summary>
        private int maxLineNum;
        /// <summary>
        /// SetCertificateCates hands this list to the certificate selector; filling the list alone
        /// does not reach the child.
        /// </summary>
        public List<CertificateCategory> certificateCategories = new List<CertificateCategory>();
        #region 公开属性
        public string ModelName{get;set;}
        public Calculate Calc { get; set; }
        #endregion 公开属性

        public Ctrl_FormInput()
        {
            InitializeComponent();
            // The parameterless form defaults to a plain text field, so the textbox is the visible
            // input.
            CtrlInputType = InputType.Text;
        }
        /// <summary>
        /// 构造函数 根据不同数据类型 自动初始化对应的控件
        /// </summary>
        /// <param name="control"></param>
        public Ctrl_FormInput(FrmControl control)
        {
            InitializeComponent();
            IsMustFill = control.IsCheckEmptyOrNull;
            int maxLine;
            // MaxLineNum arrives as a string. An empty or non-integer value keeps the default of
            // zero, which ResetControlPosition treats as one line.
            if (!string.IsNullOrEmpty(control.MaxLineNum) &&
                int.TryParse(control.MaxLineNum, out maxLine))
            {
                MaxLineNum = maxLine;
                // For fields with a line count, the description label is capped at 62 pixels wide.
                // Because the label is AutoSize and the maximum height is zero, it wraps onto more
                // lines instead of pushing the input further right.
                lbl_Desc.MaximumSize = new Size(62, 0);
            }
            DescName = control.LabText;
            if (control.Itemlist != null)
            {
                // Combo items are appended and the first one is selected. The selectedIndexChanged
                // field is still null at this point, so no listener hears that selection.
                SetComboBoxItems( control.Itemlist);
            }
            #region 控件属性
            if (!string.IsNullOrEmpty(control.TxtMaxLength))
            {
                // The value must be an integer string for int.Parse.
                MaxLength = int.Parse(control.TxtMaxLength);
            }
            if (!string.IsNullOrEmpty(control.InputType))
            {
                // A keyboard type name that SetKeyBordType does not recognize leaves
                // InputKeyBordType at its default.
                SetKeyBordType(control.InputType);
            }
            #endregion 控件属性
            // The input type is set after the label, items and limits. A ControlType not listed
            // here leaves inputType at its enum default, and the inputs keep the visibility they
            // were created with.
            switch (control.ControlType)
            {
                case "Text":
                    CtrlInputType = InputType.Text;
                    break;
                case "DateCtrl":
                    CtrlInputType = InputType.DateTime;
                    break;
                case "DateYearCtrl":
                    CtrlInputType = InputType.Year;
                    break;
                case "ComboBox":
                    CtrlInputType = InputType.ComboBox;
                    break;
                case "CertificateSelect":
                    CtrlInputType = InputType.CertificateSelect;
                    break;
            }
        }

        /// <summary>
        /// 构造函数 根据不同数据类型 自动初始化对应的控件
        /// </summary>
        /// <param name="editForm"></param>
        public Ctrl_FormInput(TConfigEditForm editForm)
        {
            InitializeComponent();
            // IsCheckEmptyOrNull is nullable, and .Value throws InvalidOperationException when it
            // has no value, so the definition must carry it.
            IsMustFill = editForm.IsCheckEmptyOrNull.Value;
            DescName = editForm.LabText;
            if (BidLibraryConsts.ConfigCmbItems != null&&BidLibraryConsts.ConfigCmbItems.Count>0)
            {
                // Combo items come from the shared configuration list, matched by ControlID
                // against this entry's ID. FindAll returns an empty list rather than null when
                // nothing matches, which leaves the combo empty.
                var comboItems = BidLibraryConsts.ConfigCmbItems.FindAll(c=>c.ControlID.Equals(editForm.ID));
                if (comboItems!=null)
                {
                    SetComboBoxItems(comboItems);
                }
            }

            // A missing, zero or negative limit keeps the designer's 999.
            if (editForm.MaxLength.HasValue&&editForm.MaxLength.Value>0)
            {
                MaxLength = editForm.MaxLength.Value;
            }
            
            #region 控件属性
            if (!string.IsNullOrEmpty(editForm.ValueDataType))
            {
                SetKeyBordType(editForm.ValueDataType);
            }
            #endregion 控件属性
            switch (editForm.ControlType)
            {
                case "Text":
                    CtrlInputType = InputType.Text;
                    break;
                case "DateCtrl":
                    CtrlInputType = InputType.DateTime;
                    break;
                case "ComboBox":
                    CtrlInputType = InputType.ComboBox;
                    break;
                case "CertificateSelect":
                    CtrlInputType = InputType.CertificateSelect;
                    break;
            }
        }
        /// <summary>
        /// 是否进行多行重绘
        /// </summary>
        private bool isResetControl = false;
        /// <summary>
        /// Relays the certificate selector's grade list to the host; it fires only when the child
        /// raises its own LoadCertifiCateGradeEvent.
        /// </summary>
        public event LoadCertifiCateGrade LoadCertifiCateGradeEvent;
        public delegate void LoadCertifiCateGrade(List<CertificateGrade> certifiCateGradeList);
        /// <summary>
        /// 根据不同数据输入类型 重绘文本控件 必填项 文本描述项   文本输入框  最大行数
        /// </summary>
        public void ResetControlPosition()
        {
            // The pass runs once. Load triggers it, and only the MaxLineNum setter clears the
            // flag, so later label or width changes need that setter before they are laid out
            // again.
            if (isResetControl)
            {
                return;
            }
            isResetControl = true;
            // The counter is hidden first and is shown again only for a text field whose keyboard
            // type is All or Character.
            lbl_MaxLength.Visible = false;
            switch (inputType)
            {
                case InputType.CertificateSelect:
                    // Each input is placed three pixels right of the label's right edge, and the
                    // control ends two pixels past the input. With the designer label at X 6 and
                    // width 56, the input moves to X 65, and a 240-wide box makes the control 307
                    // wide.
                    cmb_CertificateSelect.Location = new System.Drawing.Point(
                        lbl_Desc.Width + lbl_Desc.Location.X + 3, cmb_CertificateSelect.Location.Y);
                    this.Width = cmb_CertificateSelect.Width + cmb_CertificateSelect.Location.X + 2;
                    break;
                case InputType.ComboBox:
                    cmb_SelectedInfo.Location = new System.Drawing.Point(
                        lbl_Desc.Width + lbl_Desc.Location.X + 3, cmb_SelectedInfo.Location.Y);
                    this.Width = cmb_SelectedInfo.Width + cmb_SelectedInfo.Location.X + 2;
                    break;
                case InputType.DateTime:
                    dtp_Datetime.Location = new System.Drawing.Point(
                        lbl_Desc.Width + lbl_Desc.Location.X + 3, dtp_Datetime.Location.Y);
                    this.Width = dtp_Datetime.Width + dtp_Datetime.Location.X + 2;
                    break;
                case InputType.Year:
                    dtp_Datetime.Location = new System.Drawing.Point(
                        lbl_Desc.Width + lbl_Desc.Location.X + 3, dtp_Datetime.Location.Y);
                    // Year switches the shared picker to a custom year-only format with up-down
                    // arrows instead of a calendar drop-down.
                    dtp_Datetime.Format = DateTimePickerFormat.Custom;
                    dtp_Datetime.CustomFormat = "yyyy";
                    dtp_Datetime.ShowUpDown = true;
                    this.Width = dtp_Datetime.Width + dtp_Datetime.Location.X + 2;
                    break;
                default:
                    txb_InputText.Location = new System.Drawing.Point(
                        lbl_Desc.Width + lbl_Desc.Location.X + 3, txb_InputText.Location.Y);
                    this.Width = txb_InputText.Width + txb_InputText.Location.X + 2;

                    // Only free-text keyboard types get the length counter; numeric types show
                    // none.
                    if (InputKeyBordType.Equals(KeyBordType.All)
                    || InputKeyBordType.Equals(KeyBordType.Character))
                    {
                        lbl_MaxLength.Location = new System.Drawing.Point(
                            txb_InputText.Width + txb_InputText.Location.X + 1,
                            lbl_MaxLength.Location.Y);
                        lbl_MaxLength.Visible = true;

                        // The counter width is measured for the widest text it can show, the limit
                        // over itself (e.g. "999/999"), so the counter never needs more room while
                        // the user types.
                        string maxLengthStr = this.MaxLength.ToString() + "/" + this.MaxLength.ToString();
                        int maxLengthlblWidth;
                        using (Graphics g = this.CreateGraphics())
                        {
                            maxLengthlblWidth = (int)(g.MeasureString(maxLengthStr, this.lbl_MaxLength.Font).Width) + 3;
                        }
                        // The control width is recomputed to end two pixels after the measured
                        // counter, replacing the width set just above.
                        this.Width = maxLengthlblWidth + lbl_MaxLength.Location.X + 2;
                    }


                    #region 输入框高度重置
                    string MOnelineStr = "1" + System.Environment.NewLine;
                    string MAnylineStr = string.Empty;
                    // Zero or negative counts, including the unset default, are treated as one
                    // line.
                    maxLineNum = maxLineNum < 1 ? 1 : maxLineNum;
                    switch (maxLineNum)
                    {
                        case 1:
                            txb_InputText.Multiline = false;
                            // A single-line box keeps its natural height, and the control is six
                            // pixels taller than the box.
                            this.Height = txb_InputText.Height + 6;
                            break;
                        default:
                            txb_InputText.Multiline = true;
                            // The height is measured from sample text holding one "1" and a
                            // newline per line. For three lines the box becomes the measured
                            // height plus 5.4 pixels, truncated, and the control is eight pixels
                            // taller than the box.
                            for (int i = 0; i < maxLineNum; i++)
                            {
                                MAnylineStr += MOnelineStr;
                            }
                            SizeF area;
                            using (Graphics g = this.CreateGraphics())
                            {
                                area = g.MeasureString(MAnylineStr, this.txb_InputText.Font);
                            }
                            txb_InputText.Height = (int)(area.Height + maxLineNum * 1.8);
                            this.Height = txb_InputText.Height + 8;
                            break;
                    }
                    #endregion 输入框高度重置
                    break;
            }
        }
        /// <summary>
        /// 初始化显示时间控件的值
        /// </summary>
        /// <param name="dateTimeStr"></param>
        public void SetTimeValue(string dateTimeStr)
        {
            switch (inputType)
            {
                case InputType.DateTime:
                    DateTime time;
                    // A string that DateTime.TryParse rejects, including null, leaves the picker's
                    // current value.
                    if (DateTime.TryParse(dateTimeStr, out time))
                    {
                        dtp_Datetime.Value = time;
                    }
                    break;
                case InputType.Year:
                    // Longer strings are cut to their first four characters, and the year
                    // character is appended before parsing. Whether that parses depends on
                    // DateTime.TryParse under the current culture; a failure leaves the picker
                    // unchanged.
                    if (dateTimeStr != null && dateTimeStr.Length>4)
                    {
                        dateTimeStr = dateTimeStr.Substring(0,4);
                    }
                    DateTime yearTime;
                    if (DateTime.TryParse(dateTimeStr + "年", out yearTime))
                    {
                        dtp_Datetime.Value = yearTime;
                    }
                    break;
                default:
                    break;
            }
        }
        public void SetComBoxAndSelectItem(string ststusShow)
        {
            // Selects the given item by equality and then disables the combo, so the user cannot
            // change the shown status.
            cmb_SelectedInfo.SelectedItem = ststusShow;
            cmb_SelectedInfo.Enabled = false;
        }
        /// <summary>
        /// 初始化控件选项
        /// </summary>
        private void SetComboBoxItems(List<ComboBoxItem> comboBoxItems)
        {
            // Items are appended after any already present. When the list is not empty, the first
            // item becomes selected, which raises SelectedIndexChanged.
            foreach (ComboBoxItem item in comboBoxItems)
            {
                this.cmb_SelectedInfo.Items.Add(item.ItemText);
            }
            if (comboBoxItems.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 初始化控件选项
        /// </summary>
        private void SetComboBoxItems(List<TConfigCmbItems> comboBoxItems)
        {
            // Works like the ComboBoxItem overload but takes configuration items; an empty list
            // adds nothing and leaves the selection alone.
            foreach (TConfigCmbItems item in comboBoxItems)
            {
                this.cmb_SelectedInfo.Items.Add(item.ItemText);
            }
            if (comboBoxItems.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 设置选项默认值
        /// </summary>
        /// <param name="itemValue"></param>
        public void SetComboBoxSelectedItem(string itemValue)
        {
            // A null or empty value is ignored, so the first item chosen by SetComboBoxItems stays
            // selected.
            if (!string.IsNullOrEmpty(itemValue))
            {
                cmb_SelectedInfo.SelectedItem = itemValue;
            }
        }
        /// <summary>
        /// 加载管理人员证书
        /// </summary>
        public void SetCertificateCates()
        {
            // Hands this control's list to the certificate selector, so call it after
            // certificateCategories is filled.
            this.cmb_CertificateSelect.certificateCategories = this.certificateCategories;
        }
        /// <summary>
        /// 管理人员证书等级绑定
        /// </summary>
        /// <param name="certifiCateGradeList"></param>
        public void SetCertificateGradeList(List<CertificateGrade> certifiCateGradeList)
        {
            // Unlike SetComboBoxItems, the grade list replaces all existing items, and the first
            // grade is then selected when there is one.
            cmb_SelectedInfo.Items.Clear();
            foreach (CertificateGrade item in certifiCateGradeList)
            {
                this.cmb_SelectedInfo.Items.Add(item.certificateGradeName);
            }
            if (cmb_SelectedInfo.Items.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 设置选项默认值
        /// </summary>
        /// <param name="itemValue"></param>
        public void SetCertificateSelectedItem(string itemValue)
        {
            if (!string.IsNullOrEmpty(itemValue))
            {
                this.cmb_CertificateSelect.SelectedItem= itemValue;
            }
        }
        /// <summary>
        /// 输入类型 配置转换  整型、 金额、 利润、 利润特殊情况、金额特殊情况、利润率、利润率特殊情况
        /// </summary>
        /// <param name="inputType"></param>
        private void SetKeyBordType(string inputType)
        {
            // Names are compared in lower case, so "Decimal" and "DECIMAL" both map to Decimal. A
            // null string would throw on ToLower; the constructors check for empty strings before
            // calling this.
            switch (inputType.ToLower())
            {
                case "number":
                    InputKeyBordType = KeyBordType.Number;
                    break;
                case "annual":
                    InputKeyBordType = KeyBordType.Year;
                    break;
                case "specialdecimal":
                    InputKeyBordType = KeyBordType.DecimalSpecial;
                    break;
                case "decimal":
                    InputKeyBordType = KeyBordType.Decimal;
                    break;
                case "decimalwithminus":
                    InputKeyBordType = KeyBordType.DecimalWithMinus;
                    break;
                case "percent":
                    InputKeyBordType = KeyBordType.Percent;
                    break;
                case "percentwithminus":
                    InputKeyBordType = KeyBordType.PercentWithMinus;
                    break;
                case "decimalspecialwithminus":
                    InputKeyBordType = KeyBordType.DecimalSpecialWithMinus;
                    break;
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds one extra window style bit to the base creation parameters each time the
                // window handle is created.
                CreateParams params2 = base.CreateParams;
                params2.Style |= 0x20000;
                return params2;
            }
        }
        /// <summary>
        /// 是否粘贴操作
        /// </summary>
        private bool isPaste;
        private void txb_InputText_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click replaces the textbox's built-in menu with an empty ContextMenu, so no
            // paste item is offered and pasting goes only through Ctrl+V, which KeyPress checks.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.txb_InputText.ContextMenu = new ContextMenu();
            }
        }
        /// <summary>
        /// 检验粘贴操作
        /// </summary>
        private void txb_InputText_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown comes before KeyPress for the same keystroke, so this flag tells the next
            // KeyPress whether it belongs to Ctrl+V; any other key clears it.
            isPaste = e.Control && e.KeyCode == System.Windows.Forms.Keys.V;
        }
        private void txb_InputText_KeyPress(object sender, KeyPressEventArgs e)
        {
            string pasteText = Clipboard.GetText();
            if (isPaste)
            {
                // Types that get no pattern here, such as All, Character and Year, keep the empty
                // pattern, which matches any text, so their pastes are never rejected.
                string pattern = string.Empty;
                int currentStartIndex = txb_InputText.SelectionStart;
                string selectedText = txb_InputText.SelectedText;
                int selectLength = txb_InputText.SelectionLength;
                string text = txb_InputText.Text;
                switch (this.InputKeyBordType)
                {
                    case KeyBordType.Decimal:
                        pattern = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                        break;
                    case KeyBordType.DecimalWithMinus:
                        pattern = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,2})?)?$";
                        break;
                    case KeyBordType.DecimalSpecial:
                        pattern = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                        break;
                    case KeyBordType.DecimalSpecialWithMinus:
                        pattern = @"^(-?)(([1-9]\d{0,7}|\d)(\.\d{1,6})?)?$";
                        break;
                    case KeyBordType.Percent:
                        pattern = @"^([1-9]\d{0,11}|\d)(\.\d{1,4})?$";
                        break;
                    case KeyBordType.PercentWithMinus:
                        pattern = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,4})?)?$";
                        break;
                    case KeyBordType.Number:
                        pattern = @"^([0-9]\d{0," + this.txb_InputText.MaxLength.ToString() + @"})?$";
                        break;
                }
                // The candidate is the text the box would hold after the paste: the selection is
                // removed and the clipboard text is inserted at the caret. With "12.5" and the "5"
                // selected, pasting "75" tests "12.75", which Decimal accepts.
                if (!string.IsNullOrEmpty(selectedText))
                {
                    text = text.Remove(currentStartIndex, selectLength);
                }
                text = text.Insert(currentStartIndex, pasteText);
                // Marking the Ctrl+V keystroke as handled rejects the whole paste when the result
                // does not match.
                e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(text, pattern);
            }
            else
            {
                string curText = this.txb_InputText.Text.Trim();
                // Backspace is always let through, so the user can delete characters even when the
                // remaining text would not match a pattern.
                if (e.KeyChar == (char)8)
                {
                    //退格键 无敌
                }
                else
                {
                    int currentStartIndex = txb_InputText.SelectionStart;
                    string selectedText = txb_InputText.SelectedText;
                    int selectLength = txb_InputText.SelectionLength;
                    Regex r;
                    string pattern;
                    switch (this.InputKeyBordType)
                    {
                        case KeyBordType.Character:
                            // Each typed character is tested on its own. It must be an ideograph
                            // within the class's range or an ASCII letter or digit, so punctuation
                            // and spaces are rejected.
                            r = new Regex("^[一-龥a-zA-Z0-9]+$"); //定义一个Regex对象实例
                            e.Handled = !r.IsMatch(e.KeyChar.ToString());
                            break;
                        case KeyBordType.Decimal:
                        case KeyBordType.DecimalWithMinus:
                        case KeyBordType.DecimalSpecial:
                        case KeyBordType.DecimalSpecialWithMinus:
                        case KeyBordType.Percent:
                        case KeyBordType.PercentWithMinus:
                            // Only digits, Enter, the dot and the minus sign get past this first
                            // filter for the six decimal and percent types.
                            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.'&&e.KeyChar !='-')//非数字 回车 .
                            {
                                e.Handled = true;
                            }
                            else if (e.KeyChar == '.')
                            {
                                // A second dot is rejected, and so is a dot at the very start; in
                                // an empty box the dot is replaced by "0." with the caret after
                                // it, so typing "." and then "5" gives "0.5". A dot anywhere else
                                // is accepted without the pattern, because a trailing dot such as
                                // "12." would fail it before its decimals are typed.
                                if (curText.Contains('.'))
                                {
                                    e.Handled = true;
                                }
                                if (currentStartIndex == 0)
                                {
                                    e.Handled = true;
                                    if (curText.Length == 0)
                                    {
                                        txb_InputText.Text = "0.";
                                        txb_InputText.Select(2, 0);
                                    }
                                }
                            }
                            else
                            {
                                // The patterns allow up to twelve integer digits with no leading
                                // zero (eight for the special types). They allow up to two
                                // decimals for Decimal, six for DecimalSpecial and four for
                                // Percent. The WithMinus forms add an optional leading minus and
                                // also accept a lone "-" or empty text.
                                pattern = string.Empty;
                                switch (this.InputKeyBordType)
                                {
                                    case KeyBordType.Decimal:
                                        pattern = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                                        break;
                                    case KeyBordType.DecimalWithMinus:
                                        pattern = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,2})?)?$";
                                        break;
                                    case KeyBordType.DecimalSpecial:
                                        pattern = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                                        break;
                                    case KeyBordType.DecimalSpecialWithMinus:
                                        pattern = @"^(-?)(([1-9]\d{0,7}|\d)(\.\d{1,6})?)?$";
                                        break;
                                    case KeyBordType.Percent:
                                        pattern = @"^([1-9]\d{0,11}|\d)(\.\d{1,4})?$";
                                        break;
                                    case KeyBordType.PercentWithMinus:
                                        pattern = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,4})?)?$";
                                        break;
                                }
                                if (!string.IsNullOrEmpty(selectedText))
                                {
                                    curText = curText.Remove(currentStartIndex, selectLength);
                                }
                                // The key is tested as if it were already inserted at the caret.
                                // With Decimal and "12.34", typing "5" at the end gives "12.345",
                                // which has three decimals and is rejected.
                                curText = curText.Insert(currentStartIndex, e.KeyChar.ToString());
                                e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(curText, pattern);
                            }
                            break;
                        case KeyBordType.Number:

                            // Number accepts empty text or digits only, with a length bound built
                            // from the textbox MaxLength. "12a" fails, while "0123" passes because
                            // leading zeros are allowed here.
                            pattern = @"^([0-9]\d{0," + this.txb_InputText.MaxLength.ToString() + @"})?$";
                            if (!string.IsNullOrEmpty(selectedText))
                            {
                                curText = curText.Remove(currentStartIndex, selectLength);
                            }
                            curText = curText.Insert(currentStartIndex, e.KeyChar.ToString());
                            e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(curText, pattern);
                            break;
                        case KeyBordType.Year:
                            if (!string.IsNullOrEmpty(selectedText))
                            {
                                curText = curText.Remove(currentStartIndex, selectLength);
                            }
                            curText = curText.Insert(currentStartIndex, e.KeyChar.ToString());
                            // Year accepts empty text, or up to four characters whose first
                            // matches [1,2] and whose rest are digits. So "2345" passes, while "3"
                            // or a fifth digit is rejected.
                            e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(curText, @"^([1,2]\d{0,3})?$");
                            break;
                    }
                }
            }
            // After filtering, the control's own KeyPress event is raised with the same arguments,
            // so its subscribers see Handled already decided.
            base.OnKeyPress(e);
        }

        private void txb_InputText_TextChanged(object sender, EventArgs e)
        {
            // The counter shows the current length over the limit, e.g. "12/150", and turns red
            // once the length equals the limit.
            this.lbl_MaxLength.Text = this.txb_InputText.TextLength.ToString() + "/" + this.MaxLength.ToString();
            this.lbl_MaxLength.ForeColor = this.txb_InputText.TextLength.Equals(this.MaxLength) ? Color.Red : Color.LightGray;
            // textChanged receives the inner textbox as sender, while textChangedSetValue receives
            // this control, so a handler there can read InputInfo or ModelName from it.
            if (this.textChanged != null)
            {
                this.textChanged(sender, e);
            }
            if (this.textChangedSetValue!=null)
            {
                this.textChangedSetValue(this,e);
            }
        }

        /// <summary>
        /// These are public delegate fields rather than events. Hosts assign or combine handlers
        /// directly, and each is invoked only when it is not null.
        /// </summary>
        public EventHandler textChanged;
        public EventHandler selectedIndexChanged;
        public EventHandler textChangedSetValue;
        private void Ctrl_FormInput_Load(object sender, EventArgs e)
        {
            // Layout waits for Load so that the label text and settings from the constructor are
            // in place, and the guard in ResetControlPosition keeps it from running twice.
            ResetControlPosition();
        }

        private void cmb_CertificateSelect_LoadCertifiCateGradeEvent(List<CertificateGrade> certifiCateGradeList)
        {
            // Forwards the child's grade list unchanged; nothing happens when no host has
            // subscribed.
            if (this.LoadCertifiCateGradeEvent != null)
            {
                this.LoadCertifiCateGradeEvent(certifiCateGradeList);
            }
        }

        private void cmb_SelectedInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the combo's change with the combo as sender, whether it holds configured
            // items or certificate grades.
            if (this.selectedIndexChanged != null)
            {
                this.selectedIndexChanged(sender, e);
            }
        }


    }
}
