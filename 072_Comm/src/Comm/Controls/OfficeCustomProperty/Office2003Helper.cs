/*
 * Reads and changes custom document properties of binary Office files through DSOFile's
 * OleDocumentProperties. Every method opens the file on its own call and closes it before
 * returning, so no state carries over between calls. The getters open it read-only. The change
 * methods open it writable, find a property by exact name in CustomProperties and save only when
 * something changed. An empty path or a missing file gives an empty dictionary, null or false
 * without touching DSOFile.
 */
using System;
using System.Collections.Generic;
using DSOFile;

namespace Comm.Controls.OfficeCustomProperty
{
    /// <summary>
    /// 2003自定义属性辅助帮助类
    /// </summary>
    /// <remarks>
    /// 创建时间:2012.10.08
    /// 修改时间:2012.10.08
    /// 修改时间:2013.06.03 （新增设置自定义属性值方法）
    /// </remarks>
    internal partial class Office2003Helper : ICustomProperty
    {

        public Dictionary<string, string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string, string> dictionaryProperties = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(fileFullPath) || !System.IO.File.Exists(fileFullPath))
                return dictionaryProperties;

            OleDocumentProperties doc = new OleDocumentPropertiesClass();

            // The second argument, true, opens the file read-only, so nothing here can be saved.
            doc.Open(fileFullPath, true, dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);

            foreach (CustomProperty pro in doc.CustomProperties)
            {
                // Properties of unknown type and unnamed properties are skipped. A name that
                // appears twice makes Dictionary.Add throw.
                if (pro.Type != dsoFilePropertyType.dsoPropertyTypeUnknown && pro.Name!=null)
                {
                    dictionaryProperties.Add(pro.Name, pro.Value.ToString());
                }
            }
            // Closes without saving.
            doc.Close(false);

            return dictionaryProperties;

        }

        public string GetCustomProperty(string fileFullPath, object propertyName)
        {
            string propertyValue =string.Empty;
            if (string.IsNullOrEmpty(fileFullPath) || !System.IO.File.Exists(fileFullPath))
                return null;
            OleDocumentProperties doc = new OleDocumentPropertiesClass();

            doc.Open(fileFullPath, true, dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);

            foreach (CustomProperty pro in doc.CustomProperties)
            {
                // Equals with an object argument needs an exact, case-sensitive string match, and
                // a propertyName that is not a string never matches.
                if (pro.Type != dsoFilePropertyType.dsoPropertyTypeUnknown && pro.Name != null && pro.Name.Equals(propertyName))
                {
                   propertyValue = pro.Value.ToString();
                    break;
                }
            }
            doc.Close(false);

            return propertyValue;

        }

        /// <summary>
        /// 添加自定义属性：已有同名属性时改写其值，与 Office2007Helper 相同。出错时为 false。
        /// </summary>
        public bool AddCustomProperty(string fileFullPath, string propertyName, string proertyValue)
        {
            if (string.IsNullOrEmpty(fileFullPath) || !System.IO.File.Exists(fileFullPath))
                return false;

            OleDocumentProperties doc = new OleDocumentPropertiesClass();
            try
            {
                // false opens the file writable so that Save can persist the change.
                doc.Open(fileFullPath, false, dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);
                // The value is boxed because DSOFile takes it by ref.
                object value = proertyValue;
                doc.CustomProperties.Add(propertyName, ref value);
                doc.Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The finally block closes the document even after a failed Open or Add, and it
                // runs after the return value is already fixed.
                doc.Close(false);
            }
        }

        /// <summary>
        /// 设置自定义属性：只改写已有属性的值，没有该属性时为 false，与 Office2007Helper 相同。
        /// </summary>
        public bool SetCustomProperty(string fileFullPath, string propertyName, string propertyValue)
        {
            bool result = false;
            if (string.IsNullOrEmpty(fileFullPath) || !System.IO.File.Exists(fileFullPath))
                return result;

            OleDocumentProperties doc = new OleDocumentPropertiesClass();
            try
            {
                doc.Open(fileFullPath, false, dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);
                foreach (CustomProperty pro in doc.CustomProperties)
                {
                    // Only the first match is changed and saved. An absent name leaves the file
                    // untouched and returns false.
                    if (pro.Name != null && pro.Name.Equals(propertyName))
                    {
                        pro.Value = propertyValue;
                        doc.Save();
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                doc.Close(false);
            }
            return result;
        }

        public bool RemoveCustomProperty(string fileFullPath, string propertyName)
        {
            bool result = false;

            if (string.IsNullOrEmpty(fileFullPath) || !System.IO.File.Exists(fileFullPath))
                return result;

            OleDocumentProperties doc = new OleDocumentPropertiesClass();

            doc.Open(fileFullPath, false, (dsoFileOpenOptions)8);

            try
            {
            // The count is taken once before the loop. The loop breaks right after a removal, so
            // the shortened collection is never indexed again.
            int count = doc.CustomProperties.Count;

            int countAfterRemove = count;

            for (int i = 0; i < count; i++)
            {
                CustomProperty pro = doc.CustomProperties[i];

                if (pro.Name != null && pro.Name.Equals(propertyName))
                {
                   pro.Remove();
                    countAfterRemove = doc.CustomProperties.Count;
                    break;
                }
            }

                // Success means the count dropped by exactly one. For example, 5 properties
                // becoming 4 gives true, while no match leaves countAfterRemove at 5 and gives
                // false.
                if (countAfterRemove == (count - 1) )
                {
                    // Saves only when changes are pending and the file is writable, but result
                    // becomes true whether or not Save ran.
                    if (doc.IsDirty && !doc.IsReadOnly)
                    {
                        doc.Save();
                    }
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }


            // Closes with true, unlike the other methods here, which pass false.
            doc.Close(true);
            return result;





        }







    }
}
