/*
 * A labelled form field that shows one of four editors (a TextBox, a drop-down list, a date picker
 * or a certificate selector), chosen by CtrlInputType, and returns what was entered as one string
 * through InputInfo. The two configuration constructors read a field description (required flag,
 * line count, label, items, length limit, value type, editor kind) and apply it in that order,
 * with the editor kind last. On Load, ResetControlPosition places the visible editor after the
 * label and sizes the control. It makes the TextBox taller for multi-line fields and shows a
 * length counter for free-text types. In the TextBox, KeyDown flags Ctrl+V, and KeyPress then
 * tests the text that the keystroke or paste would produce against a pattern chosen by
 * InputKeyBordType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidStructModel.ViewHelperModel;

namespace WELRITEC.BidLibrary.View.controls
{
    public partial class Ctrl_FormInput : UserControl
    {
        /// <summary>
        /// Backs IsMustFill; it starts true, which matches the red star that InitializeComponent
        /// leaves visible.
        /// </summary>
        private bool isMustFill = true;
        /// <summary>
        /// 是否必填项
        /// </summary>
        [Description("是否必填项"), Category("窗体数据"), DefaultValue(true)]
        public bool IsMustFill
        {
            get { return isMustFill; }
            // The setter only toggles the red "*" label and stores the flag; this class does not
            // itself block an empty value.
            set
            {
                lbl_MustFill.Visible = value;
                isMustFill = value;
            }
        }

        /// <summary>
        /// 文本描述项名称
        /// </summary>
        [Description("文本描述项名称"), Category("窗体数据"), DefaultValue("")]
        public string DescName
        {
            // The label is the only storage for this text. Because the label auto-sizes and
            // ResetControlPosition uses its width, set this before the control loads.
            get { return lbl_Desc.Text; }
            set { lbl_Desc.Text = value; }
        }

        /// <summary>
        /// 输入数据类型
        /// </summary>
        [Description("输入数据类型"), Category("窗体数据"), DefaultValue(CommonHelper.KeyBordType.None)]
        public CommonHelper.KeyBordType InputKeyBordType { get; set; }

        /// <summary>
        /// 输入框宽度
        /// </summary>
        [Description("输入框宽度"), Category("窗体数据"), DefaultValue(240)]
        public int InputTextBoxWidth
        {
            // Reports the width of whichever editor inputType selects, so the result changes if
            // CtrlInputType is changed afterwards.
            get
            {
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        return cmb_CertificateSelect.Width;
                    case CommonHelper.InputType.Combo:
                        return cmb_SelectedInfo.Width;
                    case CommonHelper.InputType.DateTime:
                    case CommonHelper.InputType.Year:
                        return dtp_Datetime.Width;
                    case CommonHelper.InputType.TextBox:
                    default:
                        return txb_InputText.Width;
                }
            }
            // Resizes only the editor for the current inputType, so set CtrlInputType first;
            // otherwise the width goes to the editor of the previous type. For the certificate
            // selector the value goes to CertificateSelectWidth rather than to Width.
            set
            {
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        cmb_CertificateSelect.CertificateSelectWidth = value;
                        break;
                    case CommonHelper.InputType.Combo:
                        cmb_SelectedInfo.Width = value;
                        break;
                    case CommonHelper.InputType.DateTime:
                    case CommonHelper.InputType.Year:
                        dtp_Datetime.Width = value;
                        break;
                    case CommonHelper.InputType.TextBox:
                    default:
                        txb_InputText.Width = value;
                        break;
                }
            }
        }

        /// <summary>
        /// 文本输入长度限制
        /// </summary>
        [Description("文本输入长度限制"), Category("窗体数据"), DefaultValue(999)]
        public int MaxLength
        {
            // Proxies the TextBox's own MaxLength, which limits typed characters; the Number key
            // filter also builds its pattern from this value.
            get { return txb_InputText.MaxLength; }
            set
            {
                // The counter is reset to "0/N" whatever the current text is; for example,
                // MaxLength 150 gives "0/150". The next TextChanged rewrites it with the real
                // length.
                txb_InputText.MaxLength = value;
                lbl_MaxLength.Text = "0/" + value;
            }
        }

        /// <summary>
        /// Backs MaxLineNum; it starts at 0, which ResetControlPosition treats as one line.
        /// </summary>
        private int maxLineNum;
        /// <summary>
        /// 文本输入最大行数
        /// </summary>
        [Description("文本输入最大行数"), Category("窗体数据"), DefaultValue(1)]
        public int MaxLineNum
        {
            get { return maxLineNum; }
            set
            {
                // Clearing the flag lets ResetControlPosition run its layout again, since
                // otherwise it lays out only once.
                isResetControl = false;
                maxLineNum = value;
                // Before the window handle exists, only the value is stored; the Load handler then
                // performs the first layout.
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
            // Enables or disables only the TextBox; the combo, date and certificate editors are
            // not affected.
            get { return txb_InputText.Enabled; }
            set { txb_InputText.Enabled = value; }
        }

        /// <summary>
        /// Selects the active editor; the width, location, value and layout code in this class all
        /// dispatch on it.
        /// </summary>
        private CommonHelper.InputType inputType;
        /// <summary>
        /// 控件输入类型
        /// </summary>
        [Description("控件输入类型"), Category("窗体数据")]
        public CommonHelper.InputType CtrlInputType
        {
            get { return inputType; }
            set
            {
                // Exactly one of the four editors becomes visible. Positions and sizes are not
                // recomputed here; ResetControlPosition does that.
                inputType = value;
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        cmb_CertificateSelect.Visible = true;
                        cmb_SelectedInfo.Visible = false;
                        dtp_Datetime.Visible = false;
                        txb_InputText.Visible = false;
                        break;
                    case CommonHelper.InputType.Combo:
                        cmb_SelectedInfo.Visible = true;
                        dtp_Datetime.Visible = false;
                        txb_InputText.Visible = false;
                        cmb_CertificateSelect.Visible = false;
                        break;
                    case CommonHelper.InputType.DateTime:
                    case CommonHelper.InputType.Year:
                        cmb_SelectedInfo.Visible = false;
                        dtp_Datetime.Visible = true;
                        txb_InputText.Visible = false;
                        cmb_CertificateSelect.Visible = false;
                        break;
                    case CommonHelper.InputType.TextBox:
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
        /// 输入控件位置
        /// </summary>
        public Point InputControlLocation
        {
            // Read-only location of the active editor, reflecting any shift made by
            // ResetControlPosition.
            get
            {
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        return cmb_CertificateSelect.Location;
                    case CommonHelper.InputType.Combo:
                        return cmb_SelectedInfo.Location;
                    case CommonHelper.InputType.DateTime:
                    case CommonHelper.InputType.Year:
                        return dtp_Datetime.Location;
                    case CommonHelper.InputType.TextBox:
                    default:
                        return txb_InputText.Location;
                }
            }
        }

        /// <summary>
        /// 输入控件文本
        /// </summary>
        public string InputInfo
        {
            get
            {
                // The combo returns its displayed text. The date picker is formatted with year,
                // month and day markers for DateTime, or as a four-digit year for Year.
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        return cmb_CertificateSelect.SelectedItem;
                    case CommonHelper.InputType.Combo:
                        return cmb_SelectedInfo.Text;
                    case CommonHelper.InputType.DateTime:
                        return dtp_Datetime.Value.ToString("yyyy年MM月dd日");
                    case CommonHelper.InputType.Year:
                        return dtp_Datetime.Value.ToString("yyyy");
                    case CommonHelper.InputType.TextBox:
                        // For key types that IsHasMinus accepts, a lone "-" left while typing is
                        // read as "0". For example, DecimalWithMinus with text "-" returns "0",
                        // while "-3" is returned as it is.
                        if (CommonHelper.IsHasMinus(InputKeyBordType))
                        {
                            if (!string.IsNullOrEmpty(txb_InputText.Text) && txb_InputText.Text.Equals("-"))
                            {
                                return "0";
                            }
                            else
                            {
                                return txb_InputText.Text;
                            }
                        }
                        else
                        {
                            return txb_InputText.Text;
                        }
                    default:
                        return txb_InputText.Text;
                }
            }
            set
            {
                // Only the certificate, TextBox and combo kinds are written; for DateTime and Year
                // the value is ignored, so use SetTimeValue instead.
                switch (inputType)
                {
                    case CommonHelper.InputType.CertificateSelect:
                        cmb_CertificateSelect.SelectedItem = value;
                        break;
                    case CommonHelper.InputType.TextBox:
                        txb_InputText.Text = value;
                        break;
                    case CommonHelper.InputType.Combo:
                        // A linear search compares each item's ToString with value and selects the
                        // first equal item; a value with no match leaves the current selection
                        // unchanged.
                        for (int i = 0; i < cmb_SelectedInfo.Items.Count; i++)
                        {
                            if (cmb_SelectedInfo.Items[i].ToString().Equals(value))
                            {
                                cmb_SelectedInfo.SelectedItem = cmb_SelectedInfo.Items[i];
                                break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 控件事件
        /// </summary>
        public EventHandler textChanged;
        /// <summary>
        /// 下拉菜单选择事件
        /// </summary>
        public EventHandler selectedIndexChanged;

        /// <summary>
        /// 窗体模板名称
        /// </summary>
        public String ModelName { get; set; }

        /// <summary>
        /// 计算控件
        /// </summary>
        public Calculate Calc { get; set; }

        /// <summary>
        /// 证书等级查询事件委托
        /// </summary>
        /// <param name="certifiCateGradeList"></param>
        public delegate void LoadCertifiCateGrade(List<CertificateGrade> certifiCateGradeList);
        /// <summary>
        /// 证书等级查询事件
        /// </summary>
        public event LoadCertifiCateGrade LoadCertifiCateGradeEvent;

        /// <summary>
        /// Set once ResetControlPosition has laid the control out; MaxLineNum clears it so that the
        /// next call recomputes the layout.
        /// </summary>
        private bool isResetControl;
        /// <summary>
        /// 文本输入值
        /// </summary>
        public EventHandler textChangedSetValue;

        /// <summary>
        /// Certificate categories filled by the caller and handed to the certificate selector by
        /// SetCertificateCates.
        /// </summary>
        public List<CertificateCategory> certificateCategories = new List<CertificateCategory>();
        /// <summary>
        /// Set by KeyDown for Ctrl+V, so that the KeyPress that follows for the same keystroke
        /// checks the clipboard text instead of a typed character.
        /// </summary>
        private bool isPaste;

        public Ctrl_FormInput()
        {
            InitializeComponent();
            // Hides the combo, date and certificate editors, all of which InitializeComponent
            // leaves visible.
            CtrlInputType = CommonHelper.InputType.TextBox;
        }

        /// <summary>
        /// 根据配置信息构建输入框
        /// </summary>
        /// <param name="control"></param>
        public Ctrl_FormInput(FrmControl control)
        {
            InitializeComponent();

            this.IsMustFill = control.IsCheckEmptyOrNull;
            int maxLength;
            // A missing or non-numeric line count is skipped. A numeric one also caps the
            // auto-sized label at 62 pixels wide with unlimited height, so a long label wraps onto
            // several lines instead of pushing the editor to the right.
            if (!string.IsNullOrEmpty(control.MaxLineNum) && int.TryParse(control.MaxLineNum, out maxLength))
            {
                // The handle does not exist yet, so this only stores the count until Load runs the
                // layout.
                this.MaxLineNum = maxLength;
                lbl_Desc.MaximumSize = new Size(62, 0);
            }
            this.DescName = control.LabText;
            if (control.Itemlist != null)
            {
                // Items are appended and the first one is selected.
                SetComboBoxItems(control.Itemlist);
            }
            if (!string.IsNullOrEmpty(control.TxtMaxLength))
            {
                // int.Parse throws FormatException when the text is not an integer, unlike the
                // TryParse used for the line count.
                this.MaxLength = int.Parse(control.TxtMaxLength);
            }
            if (!string.IsNullOrEmpty(control.InputType))
            {
                // An unrecognised type name leaves InputKeyBordType at its previous value.
                SetKeyBordType(control.InputType);
            }
            // Any other ControlType string leaves inputType at its default value and all four
            // editors as visible as InitializeComponent left them.
            switch (control.ControlType)
            {
                case "Text":
                    this.CtrlInputType = CommonHelper.InputType.TextBox;
                    break;
                case "DateCtrl":
                    this.CtrlInputType = CommonHelper.InputType.DateTime;
                    break;
                case "DateYearCtrl":
                    this.CtrlInputType = CommonHelper.InputType.Year;
                    break;
                case "ComboBox":
                    this.CtrlInputType = CommonHelper.InputType.Combo;
                    break;
                case "CertificateSelect":
                    this.CtrlInputType = CommonHelper.InputType.CertificateSelect;
                    break;
            }
        }

        public Ctrl_FormInput(LinQManage.Models.TConfigEditForm editForm)
        {
            InitializeComponent();

            // Reading .Value on the nullable flag throws InvalidOperationException when the record
            // holds no value.
            this.IsMustFill = editForm.IsCheckEmptyOrNull.Value;
            this.DescName = editForm.LabText;
            if (BidLibraryConsts.ConfigCmbItems != null && BidLibraryConsts.ConfigCmbItems.Count > 0)
            {
                // Picks the cached combo items whose ControlID equals this field's ID. FindAll
                // returns an empty list when nothing matches, and SetComboBoxItems then adds
                // nothing.
                List<LinQManage.Models.TConfigCmbItems> items = BidLibraryConsts.ConfigCmbItems.FindAll(c => c.ControlID.Equals(editForm.ID));
                if (items != null)
                {
                    SetComboBoxItems(items);
                }
            }
            // A null MaxLength compares as false, so the default limit is kept.
            if (editForm.MaxLength > 0)
            {
                this.MaxLength = editForm.MaxLength.Value;
            }
            if (!string.IsNullOrEmpty(editForm.ValueDataType))
            {
                SetKeyBordType(editForm.ValueDataType);
            }
            // Matches four ControlType strings; any other string leaves the editor kind unset, as
            // in the other constructor.
            switch (editForm.ControlType)
            {
                case "Text":
                    this.CtrlInputType = CommonHelper.InputType.TextBox;
                    break;
                case "DateCtrl":
                    this.CtrlInputType = CommonHelper.InputType.DateTime;
                    break;
                case "ComboBox":
                    this.CtrlInputType = CommonHelper.InputType.Combo;
                    break;
                case "CertificateSelect":
                    this.CtrlInputType = CommonHelper.InputType.CertificateSelect;
                    break;
            }
        }

        /// <summary>
        /// 自动调整控件位置
        /// </summary>
        public void ResetControlPosition()
        {
            // Lays out once per request; later calls return at once until MaxLineNum clears
            // isResetControl.
            if (isResetControl) return;
            // isResetControl is always false at this point, so this sets it to true.
            isResetControl = !isResetControl;
            // The counter is hidden first and shown again only for TextBox fields of type None or
            // TextBoxCont.
            lbl_MaxLength.Visible = false;
            switch (inputType)
            {
                case CommonHelper.InputType.CertificateSelect:
                    // Each editor starts 3 pixels after the label's right edge, and the control
                    // ends 2 pixels after the editor. For example, a label at X 6 that is 56 wide
                    // puts the editor at 65, and a 240-wide editor gives a control width of 307.
                    cmb_CertificateSelect.Location = new Point(lbl_Desc.Width + lbl_Desc.Location.X + 3, cmb_CertificateSelect.Location.Y);
                    this.Width = cmb_CertificateSelect.Width + cmb_CertificateSelect.Location.X + 2;
                    break;
                case CommonHelper.InputType.Combo:
                    cmb_SelectedInfo.Location = new Point(lbl_Desc.Width + lbl_Desc.Location.X + 3, cmb_SelectedInfo.Location.Y);
                    this.Width = cmb_SelectedInfo.Width + cmb_SelectedInfo.Location.X + 2;
                    break;
                case CommonHelper.InputType.DateTime:
                    dtp_Datetime.Location = new Point(lbl_Desc.Width + lbl_Desc.Location.X + 3, dtp_Datetime.Location.Y);
                    this.Width = dtp_Datetime.Width + dtp_Datetime.Location.X + 2;
                    break;
                case CommonHelper.InputType.Year:
                    dtp_Datetime.Location = new Point(lbl_Desc.Width + lbl_Desc.Location.X + 3, dtp_Datetime.Location.Y);
                    // Year fields show only the year, with spin buttons instead of a calendar
                    // drop-down.
                    dtp_Datetime.Format = DateTimePickerFormat.Custom;
                    dtp_Datetime.CustomFormat = "yyyy";
                    dtp_Datetime.ShowUpDown = true;
                    this.Width = dtp_Datetime.Width + dtp_Datetime.Location.X + 2;
                    break;
                case CommonHelper.InputType.TextBox:
                default:
                    txb_InputText.Location = new Point(lbl_Desc.Width + lbl_Desc.Location.X + 3, txb_InputText.Location.Y);
                    this.Width = txb_InputText.Width + txb_InputText.Location.X + 2;
                    // Only free-text fields get the character counter, and the control is widened
                    // to hold it.
                    if (InputKeyBordType.Equals(CommonHelper.KeyBordType.None) || InputKeyBordType.Equals(CommonHelper.KeyBordType.TextBoxCont))
                    {
                        lbl_MaxLength.Location = new Point(txb_InputText.Width + txb_InputText.Location.X + 1, lbl_MaxLength.Location.Y);
                        lbl_MaxLength.Visible = true;
                        // Width is measured for the widest possible counter text plus 3 pixels;
                        // for example, MaxLength 150 measures "150/150". This way the control does
                        // not resize while the user types.
                        string maxLenStr = MaxLength + "/" + MaxLength;
                        int lenWith;
                        using (Graphics gMax = this.CreateGraphics())
                        {
                            lenWith = (int)gMax.MeasureString(maxLenStr, lbl_MaxLength.Font).Width + 3;
                        }
                        this.Width = lenWith + lbl_MaxLength.Location.X + 2;
                    }
                    // The multi-line height comes from measuring N lines of the text "1" in the
                    // TextBox font.
                    string lblStr = "1" + Environment.NewLine;
                    var lblAllStr = string.Empty;
                    // Zero or negative counts are treated as one line, and that value is written
                    // back to the field.
                    maxLineNum = maxLineNum < 1 ? 1 : maxLineNum;
                    switch (maxLineNum)
                    {
                        case 1:
                            txb_InputText.Multiline = false;
                            // A single-line TextBox keeps its own height, and the control is made
                            // 6 pixels taller than it.
                            this.Height = txb_InputText.Height + 6;
                            break;
                        default:
                            txb_InputText.Multiline = true;
                            for (int i = 0; i < maxLineNum; i++)
                            {
                                lblAllStr += lblStr;
                            }
                            SizeF textLabelSizeF;
                            using (Graphics gText = this.CreateGraphics())
                            {
                                textLabelSizeF = gText.MeasureString(lblAllStr, txb_InputText.Font);
                            }

                            // Adds 1.8 pixels per line to the measured height. For example, three
                            // lines measuring 60 pixels give (int)(60 + 5.4) = 65, and the control
                            // becomes 73 pixels high.
                            txb_InputText.Height = (int)(textLabelSizeF.Height + maxLineNum * 1.8);
                            this.Height = txb_InputText.Height + 8;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置输入框文本
        /// </summary>
        /// <param name="dateTimeStr"></param>
        public void SetTimeValue(string dateTimeStr)
        {
            // Only DateTime and Year fields are changed; other kinds ignore the call.
            switch (inputType)
            {
                case CommonHelper.InputType.DateTime:
                    DateTime dateTime;
                    // Text that does not parse leaves the picker's value as it was.
                    if (DateTime.TryParse(dateTimeStr, out dateTime))
                    {
                        dtp_Datetime.Value = dateTime;
                    }
                    break;
                case CommonHelper.InputType.Year:
                    // A longer string is cut to its first four characters, and "年" is appended
                    // before parsing. A failed parse leaves the picker unchanged, and a null
                    // string is never cut.
                    if (dateTimeStr != null && dateTimeStr.Length > 4)
                    {
                        dateTimeStr = dateTimeStr.Substring(0, 4);
                    }
                    DateTime dateTimeYear;
                    if (DateTime.TryParse(dateTimeStr + "年", out dateTimeYear))
                    {
                        dtp_Datetime.Value = dateTimeYear;
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置下拉框状态
        /// </summary>
        /// <param name="ststusShow"></param>
        public void SetComBoxAndSelectItem(string ststusShow)
        {
            // Selects the given item and then disables the drop-down so the user cannot change it.
            cmb_SelectedInfo.SelectedItem = ststusShow;
            cmb_SelectedInfo.Enabled = false;
        }

        /// <summary>
        /// 下拉框设置值
        /// </summary>
        /// <param name="comboBoxItems"></param>
        private void SetComboBoxItems(List<ComboBoxItem> comboBoxItems)
        {
            // Appends to any existing items. The first item is selected when the list is not
            // empty, which raises SelectedIndexChanged and, if it is assigned, the
            // selectedIndexChanged relay.
            foreach (ComboBoxItem comboBoxItem in comboBoxItems)
            {
                cmb_SelectedInfo.Items.Add(comboBoxItem.ItemText);
            }
            if (comboBoxItems.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 下拉框设置值
        /// </summary>
        /// <param name="comboBoxItems"></param>
        private void SetComboBoxItems(List<LinQManage.Models.TConfigCmbItems> comboBoxItems)
        {
            // Same as the ComboBoxItem overload, but for configuration-table items.
            foreach (LinQManage.Models.TConfigCmbItems comboBoxItem in comboBoxItems)
            {
                cmb_SelectedInfo.Items.Add(comboBoxItem.ItemText);
            }
            if (comboBoxItems.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置下拉框选中值
        /// </summary>
        /// <param name="itemValue"></param>
        public void SetComboBoxSelectedItem(string itemValue)
        {
            // A null or empty value leaves the selection unchanged.
            if (!string.IsNullOrEmpty(itemValue))
            {
                cmb_SelectedInfo.SelectedItem = itemValue;
            }
        }

        /// <summary>
        /// 设置证书类别
        /// </summary>
        public void SetCertificateCates()
        {
            // Call this after certificateCategories has been filled, since the selector gets its
            // categories only through this assignment.
            cmb_CertificateSelect.certificateCategories = certificateCategories;
        }

        /// <summary>
        /// 设置证书等级
        /// </summary>
        public void SetCertificateGradeList(List<CertificateGrade> certifiCateGradeList)
        {
            // Replaces the drop-down's items with grade names instead of appending them, then
            // selects the first. An empty list leaves the drop-down empty with nothing selected.
            cmb_SelectedInfo.Items.Clear();
            foreach (CertificateGrade certificateGrade in certifiCateGradeList)
            {
                cmb_SelectedInfo.Items.Add(certificateGrade.certificateGradeName);
            }
            if (cmb_SelectedInfo.Items.Count > 0)
            {
                cmb_SelectedInfo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置下拉框选中值
        /// </summary>
        /// <param name="itemValue"></param>
        public void SetCertificateSelectedItem(string itemValue)
        {
            // Null or empty values are skipped.
            if (!string.IsNullOrEmpty(itemValue))
            {
                cmb_CertificateSelect.SelectedItem = itemValue;
            }
        }

        /// <summary>
        /// 根据字段类型设置键盘事件
        /// </summary>
        /// <param name="inputType"></param>
        private void SetKeyBordType(string inputType)
        {
            // The mapping ignores case, so "Decimal" and "DECIMAL" both give Decimal, and
            // "percent" maps to Piece. A null string would throw from ToLower; both callers check
            // IsNullOrEmpty first.
            switch (inputType.ToLower())
            {
                case "number":
                    InputKeyBordType = CommonHelper.KeyBordType.Number;
                    break;
                case "annual":
                    InputKeyBordType = CommonHelper.KeyBordType.Annual;
                    break;
                case "specialdecimal":
                    InputKeyBordType = CommonHelper.KeyBordType.SpecialDecimal;
                    break;
                case "decimal":
                    InputKeyBordType = CommonHelper.KeyBordType.Decimal;
                    break;
                case "decimalwithminus":
                    InputKeyBordType = CommonHelper.KeyBordType.DecimalWithMinus;
                    break;
                case "percent"://百分比
                    InputKeyBordType = CommonHelper.KeyBordType.Piece;
                    break;
                case "percentwithminus":
                    InputKeyBordType = CommonHelper.KeyBordType.PieceWithMinus;
                    break;
                case "decimalspecialwithminus":
                    InputKeyBordType = CommonHelper.KeyBordType.DecimalSpecialWithMinus;
                    break;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The extra style bit is OR'd into the parameters used when the window handle is
                // created, and all the base styles are kept.
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x20000;     // 控件的 CreateParams 覆盖属性
                return cp;
            }
        }

        private void txb_InputText_MouseDown(object sender, MouseEventArgs e)
        {
            // Assigning an empty ContextMenu on a right-button press replaces the TextBox's
            // built-in edit menu, so pasting goes through the Ctrl+V check in KeyPress.
            if (e.Button == MouseButtons.Right)
            {
                txb_InputText.ContextMenu = new ContextMenu();
            }
        }

        private void txb_InputText_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before KeyPress for the same keystroke, so KeyPress can tell the Ctrl+V
            // character from a typed one.
            isPaste = e.Control && (e.KeyCode == Keys.V);
        }

        private void txb_InputText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The clipboard is read on every key press, but only the paste branch uses it.
            string textContent = Clipboard.GetText();

            if (isPaste)
            {
                string RegexStr = string.Empty;
                int currIndex = txb_InputText.SelectionStart;
                string txtValue = txb_InputText.SelectedText;
                int selLen = txb_InputText.SelectionLength;
                // The clipboard text is inserted at the caret in the current text. The whole result
                // must then match the pattern for the current keyboard type.
                var text = txb_InputText.Text;
                // Types not listed here, such as None, TextBoxCont and Annual, keep an empty
                // pattern, which matches any text, so their pastes are allowed.
                switch (InputKeyBordType)
                {
                    
                    case CommonHelper.KeyBordType.Decimal:
                        // The integer part is one digit, or 1 to 12 digits without a leading zero,
                        // with up to two decimals. The WithMinus forms also allow a leading "-"
                        // and an empty number, so "" and "-" match. SpecialDecimal allows 8
                        // integer digits and 6 decimals; Piece allows 12 and 4.
                        RegexStr = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                        break;
                    case CommonHelper.KeyBordType.DecimalWithMinus:
                        RegexStr = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,2})?)?$";
                        break;
                    case CommonHelper.KeyBordType.SpecialDecimal:
                        RegexStr = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                        break;
                    case CommonHelper.KeyBordType.DecimalSpecialWithMinus:
                        RegexStr = @"^(-?)(([1-9]\d{0,7}|\d)(\.\d{1,6})?)?$";
                        break;
                    case CommonHelper.KeyBordType.Piece:
                        RegexStr = @"^([1-9]\d{0,11}|\d)(\.\d{1,4})?$";
                        break;
                    case CommonHelper.KeyBordType.PieceWithMinus:
                        RegexStr = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,4})?)?$";
                        break;
                    case CommonHelper.KeyBordType.Number:
                        // Empty, or digits only; for example, MaxLength 5 gives
                        // "^([0-9]\d{0,5})?$".
                        RegexStr = "^([0-9]\\d{0,"+ txb_InputText.MaxLength +"})?$";
                        break;
                }
                // The selection is removed first, so a paste replaces the selected text. For
                // example, with Decimal text "12.5", the caret at the end and clipboard "3", the
                // result is "12.53" and the paste is allowed. Clipboard "34" gives "12.534", and
                // the Ctrl+V keystroke is suppressed.
                if (!string.IsNullOrEmpty(txtValue))
                {
                    text = text.Remove(currIndex, selLen);
                }
                text = text.Insert(currIndex, textContent);
                e.Handled = !Regex.IsMatch(text, RegexStr);            
            }
            else
            {
                string textValue = txb_InputText.Text.Trim();
                // Backspace is never filtered, so deleting is always allowed.
                if (e.KeyChar != (char)Keys.Back)
                {
                    int currIndex = txb_InputText.SelectionStart;
                    string txtValue = txb_InputText.SelectedText;
                    int selLen = txb_InputText.SelectionLength;
                    switch (InputKeyBordType)
                    {
                        case CommonHelper.KeyBordType.TextBoxCont:
                            Regex r1 = new Regex(@"^[一-龥a-zA-Z0-9]+$");
                            // Only the typed character is checked: CJK characters from 一 to 龥,
                            // ASCII letters and digits pass, while spaces and punctuation are
                            // dropped.
                            e.Handled = !r1.IsMatch(e.KeyChar.ToString());
                            break;
                        case CommonHelper.KeyBordType.Decimal:
                        case CommonHelper.KeyBordType.PieceWithMinus:
                        case CommonHelper.KeyBordType.SpecialDecimal:
                        case CommonHelper.KeyBordType.DecimalSpecialWithMinus:
                        case CommonHelper.KeyBordType.Piece:
                        case CommonHelper.KeyBordType.DecimalWithMinus:
                            // Anything other than a digit, Enter, '.' or '-' is rejected outright.
                            // Enter and '-' then go through the pattern check, like a digit.
                            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Enter && e.KeyChar != '.' && e.KeyChar != '-')
                            {
                                e.Handled = true;
                            }
                            else if (e.KeyChar == '.')
                            {
                                // A second '.' is rejected, and so is a '.' at the start. On an
                                // empty field the text becomes "0." instead.
                                if (textValue.Contains("."))
                                {
                                    e.Handled = true;
                                }
                                if (currIndex == 0)
                                {
                                    e.Handled = true;
                                    if (textValue.Length == 0)
                                    {
                                        txb_InputText.Text = "0.";
                                        // Puts the caret after "0." so that the next digits become
                                        // decimals.
                                        txb_InputText.Select(2, 0);
                                    }
                                }
                            }
                            else
                            {
                                // Uses the same patterns as the paste branch; a '.' typed
                                // elsewhere does not reach this check.
                                string RegexStr = string.Empty;
                                switch (InputKeyBordType)
                                {
                                    case CommonHelper.KeyBordType.Decimal:
                                        RegexStr = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                                        break;
                                    case CommonHelper.KeyBordType.DecimalWithMinus:
                                        RegexStr = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,2})?)?$";
                                        break;
                                    case CommonHelper.KeyBordType.SpecialDecimal:
                                        RegexStr = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                                        break;
                                    case CommonHelper.KeyBordType.DecimalSpecialWithMinus:
                                        RegexStr = @"^(-?)(([1-9]\d{0,7}|\d)(\.\d{1,6})?)?$";
                                        break;
                                    case CommonHelper.KeyBordType.Piece:
                                        RegexStr = @"^([1-9]\d{0,11}|\d)(\.\d{1,4})?$";
                                        break;
                                    case CommonHelper.KeyBordType.PieceWithMinus:
                                        RegexStr = @"^(-?)(([1-9]\d{0,11}|\d)(\.\d{1,4})?)?$";
                                        break;
                                }
                                if (!string.IsNullOrEmpty(txtValue))
                                {
                                    textValue = textValue.Remove(currIndex, selLen);
                                }
                                // Builds the text as it would be after the key: the selection is
                                // removed and the character is inserted at the caret. For example,
                                // Decimal "0" plus "5" gives "05", which fails because a
                                // multi-digit integer cannot start with 0. DecimalWithMinus ""
                                // plus "-" gives "-", which passes.
                                textValue = textValue.Insert(currIndex, e.KeyChar.ToString());
                                e.Handled = !Regex.IsMatch(textValue, RegexStr);
                            }
                            break;
                        case CommonHelper.KeyBordType.Number:
                            // Uses the same digits-only pattern as for pastes, built from the
                            // current MaxLength.
                            string numberRegexStr = "^([0-9]\\d{0," + txb_InputText.MaxLength + "})?$";
                            if (!string.IsNullOrEmpty(txtValue))
                            {
                                textValue = textValue.Remove(currIndex, selLen);
                            }
                            textValue = textValue.Insert(currIndex, e.KeyChar.ToString());
                            e.Handled = !Regex.IsMatch(textValue, numberRegexStr);
                            break;
                        case CommonHelper.KeyBordType.Annual:
                            if (!string.IsNullOrEmpty(txtValue))
                            {
                                textValue = textValue.Remove(currIndex, selLen);
                            }
                            textValue = textValue.Insert(currIndex, e.KeyChar.ToString());
                            // Allows empty text, or up to four characters where the first comes
                            // from the class [1,2] and the rest are digits. For example, "3" is
                            // rejected, and so is a fifth character.
                            e.Handled = !Regex.IsMatch(textValue, @"^([1,2]\d{0,3})?$");
                            break;
                        default:
                            break;
                    }
                }
            }
            // Raises this UserControl's own KeyPress event with the same arguments, so outside
            // handlers see e.Handled as it was set above.
            base.OnKeyPress(e);
        }


        private void txb_InputText_TextChanged(object sender, EventArgs e)
        {
            // The counter shows the current length against the limit and turns red when the limit
            // is reached, for example at 150/150. It is only visible where ResetControlPosition
            // showed it.
            lbl_MaxLength.Text = txb_InputText.TextLength + "/" + MaxLength;
            lbl_MaxLength.ForeColor = txb_InputText.TextLength.Equals(MaxLength) ? Color.Red : Color.LightGray;
            if (textChanged != null)
            {
                // The textChanged relay receives the TextBox as sender, whereas
                // textChangedSetValue receives this control.
                this.textChanged(sender, e);
            }
            textChangedSetValue?.Invoke(this, e);
        }

        private void Ctrl_FormInput_Load(object sender, EventArgs e)
        {
            // Does the first layout once the handle exists and the label has its final size.
            ResetControlPosition();
        }

        private void cmb_CertificateSelect_LoadCertifiCateGradeEvent(List<CertificateGrade> certifiCateGradeList)
        {
            // Passes the certificate selector's grade list outward unchanged; nothing happens when
            // no handler is attached.
            if (LoadCertifiCateGradeEvent != null)
            {
                LoadCertifiCateGradeEvent(certifiCateGradeList);
            }
        }

        private void cmb_SelectedInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the event with the inner ComboBox as sender. It also fires for the
            // first-item selection made by SetComboBoxItems and SetCertificateGradeList.
            if (selectedIndexChanged != null)
            {
                selectedIndexChanged(sender, e);
            }
        }

    }
}
