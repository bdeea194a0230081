// Stand-in for the grid library (DevAge.Windows.Forms): the text box and combo box that the grid's
// editors show over a cell, and the RTF value of rich text cells. Written from the callers.
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevAge.ComponentModel.Validator;

[assembly: InternalsVisibleTo("SourceGrid")]

namespace DevAge.Windows.Forms
{
    /// <summary>
    /// 带校验器的文本框：Value 是按校验器转换后的值
    /// </summary>
    public class DevAgeTextBox : TextBox
    {
        internal ValidatorTypeConverter Validator { get; set; }

        /// <summary>
        /// 文本转换后的值；文本不能转换时返回 null
        /// </summary>
        public object Value
        {
            get
            {
                if (Validator == null)
                    return Text;
                try
                {
                    return Validator.ObjectToValue(Text);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set { Text = Validator == null ? Convert.ToString(value) : Validator.ValueToString(value); }
        }

        /// <summary>
        /// 让一个按键经过 KeyPress 事件（表格用开始编辑的那个键时调用）
        /// </summary>
        internal void RaiseKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }
    }

    /// <summary>
    /// 带校验器的下拉框：列表来自校验器的 StandardValues
    /// </summary>
    public class DevAgeComboBox : ComboBox
    {
        private ValidatorTypeConverter mValidator;
        private bool mLoading;

        internal ValidatorTypeConverter Validator
        {
            get { return mValidator; }
            set
            {
                mValidator = value;
                mLoading = true;
                try
                {
                    Items.Clear();
                    if (value == null)
                        return;
                    if (value.StandardValues != null)
                    {
                        foreach (object item in value.StandardValues)
                            Items.Add(item);
                    }
                    DropDownStyle = value.StandardValuesExclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                }
                finally
                {
                    mLoading = false;
                }
            }
        }

        /// <summary>
        /// 选中的项，或按校验器转换后的文本
        /// </summary>
        public object Value
        {
            get
            {
                if (SelectedIndex >= 0)
                    return SelectedItem;
                if (mValidator == null)
                    return Text;
                return mValidator.ObjectToValue(Text);
            }
            set
            {
                mLoading = true;
                try
                {
                    int index = value == null ? -1 : Items.IndexOf(value);
                    if (index >= 0 || DropDownStyle == ComboBoxStyle.DropDownList)
                        SelectedIndex = index;
                    else
                        Text = mValidator == null ? Convert.ToString(value) : mValidator.ValueToString(value);
                }
                finally
                {
                    mLoading = false;
                }
            }
        }

        /// <summary>
        /// 只有用户选择时才引发（编辑开始时放入单元格的值不引发）
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (!mLoading)
                base.OnSelectedValueChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!mLoading)
                base.OnSelectedIndexChanged(e);
        }
    }

    /// <summary>
    /// RTF 格式的文本值
    /// </summary>
    public class RichText
    {
        public RichText(string rtf)
        {
            Rtf = rtf;
        }

        internal string Rtf { get; private set; }

        /// <summary>
        /// 去掉格式后的纯文本
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Rtf))
                return string.Empty;
            using (var box = new RichTextBox())
            {
                box.Rtf = Rtf;
                return box.Text;
            }
        }
    }
}
