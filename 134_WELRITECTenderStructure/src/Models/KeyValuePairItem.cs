/*
 * Holds a string key with a string value and clones by memberwise copy, which gives an independent
 * pair because both members are immutable strings.
 */
using System;

namespace WELRITEC.TenderStructure.Models
{

    /// <summary>
    /// 实现键值对对象
    /// </summary>
    public class KeyValuePairItem : ICloneable
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get;
            set;
        }

        #region ICloneable 成员

        public object Clone()
        {
            KeyValuePairItem newKeyValue = (KeyValuePairItem)this.MemberwiseClone();
            return newKeyValue;
        }

        #endregion
    }

}
