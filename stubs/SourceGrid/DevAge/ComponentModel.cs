// Stand-in for the grid library (DevAge.ComponentModel): the value validator that turns edited
// text into a typed value and back, and the date converter the bill editors give their date
// editors. Written from the callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace DevAge.ComponentModel.Validator
{
    /// <summary>
    /// 用 TypeConverter 做转换的校验器
    /// </summary>
    public class ValidatorTypeConverter
    {
        private Type mValueType;
        private TypeConverter mTypeConverter;

        public ValidatorTypeConverter(Type type)
        {
            ValueType = type;
        }

        /// <summary>
        /// 值的类型；设置时换成该类型的默认 TypeConverter
        /// </summary>
        public Type ValueType
        {
            get { return mValueType; }
            set
            {
                mValueType = value;
                mTypeConverter = value == null ? null : TypeDescriptor.GetConverter(value);
            }
        }

        public TypeConverter TypeConverter
        {
            get { return mTypeConverter; }
            set { mTypeConverter = value; }
        }

        /// <summary>
        /// 允许空值（空文本转换为 null）
        /// </summary>
        internal bool AllowNull { get; set; } = true;

        /// <summary>
        /// 可选的值
        /// </summary>
        public ICollection StandardValues { get; set; }

        /// <summary>
        /// 为 true 时只接受 StandardValues 中的值
        /// </summary>
        public bool StandardValuesExclusive { get; set; }

        /// <summary>
        /// 为 false 时不把输入的文本转换为值，只接受 StandardValues 中的对象
        /// </summary>
        public bool AllowStringConversion { get; set; } = true;

        private CultureInfo CultureInfo { get { return CultureInfo.CurrentCulture; } }

        internal object ObjectToValue(object obj)
        {
            if (obj == null || obj == DBNull.Value || (obj is string && ((string)obj).Length == 0 && mValueType != typeof(string)))
            {
                if (AllowNull)
                    return null;
                throw new FormatException("Value cannot be empty");
            }
            if (mValueType == null || mValueType.IsInstanceOfType(obj))
            {
                CheckStandardValue(obj);
                return obj;
            }
            if (obj is string && !AllowStringConversion)
                throw new FormatException("Text is not accepted: " + obj);
            if (mTypeConverter == null || !mTypeConverter.CanConvertFrom(obj.GetType()))
                throw new FormatException("Cannot convert " + obj.GetType().Name + " to " + mValueType.Name);
            object value = mTypeConverter.ConvertFrom(null, CultureInfo, obj);
            CheckStandardValue(value);
            return value;
        }

        internal string ValueToString(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            try
            {
                if (mTypeConverter != null && mTypeConverter.CanConvertTo(typeof(string)))
                    return (string)mTypeConverter.ConvertTo(null, CultureInfo, value, typeof(string));
            }
            catch (Exception)
            {
            }
            return value.ToString();
        }

        internal string ValueToDisplayString(object value)
        {
            return ValueToString(value);
        }

        private void CheckStandardValue(object value)
        {
            if (!StandardValuesExclusive || StandardValues == null || value == null)
                return;
            foreach (object item in StandardValues)
            {
                if (Equals(item, value))
                    return;
            }
            throw new FormatException("Value is not one of the standard values: " + value);
        }
    }
}

namespace DevAge.ComponentModel.Converter
{
    /// <summary>
    /// 按固定格式转换 DateTime 和文本
    /// </summary>
    public class DateTimeTypeConverter : DateTimeConverter
    {
        private readonly string mFormat;

        public DateTimeTypeConverter(string format)
        {
            mFormat = format;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DateTime)
                return ((DateTime)value).ToString(mFormat, culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                DateTime result;
                if (DateTime.TryParseExact(text.Trim(), mFormat, culture, DateTimeStyles.None, out result))
                    return result;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
