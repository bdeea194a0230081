/*
 * Reads and removes custom document properties of compound (OLE) files through the DSOFile COM
 * library. Each method opens the file with a new OleDocumentPropertiesClass, walks its
 * CustomProperties collection and closes the document again. The reads open the file read-only.
 * The removal opens it for writing and saves only when the document reports changes. An empty or
 * missing path gives an empty dictionary, null or false instead of opening anything.
 */
using System;
using System.Collections.Generic;
using DSOFile;
using System.IO;

namespace Solvolor.Controls.OfficeCustomProperty
{
    /// <summary>
    /// Office2003文件帮助类
    /// </summary>
    internal partial class Office2003Helper : ICustomProperty
    {
        #region ICustomProperty 成员
        public Dictionary<string,string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string,string> customProperties = new Dictionary<string,string>();

            // A missing file yields an empty dictionary, not null.
            if (string.IsNullOrEmpty(fileFullPath)||!File.Exists(fileFullPath)) return customProperties;

            OleDocumentPropertiesClass document = new OleDocumentPropertiesClass();
            bool readOnly=true;
            // Opened read-only, so reading properties cannot write to the file.
            document.Open(fileFullPath,readOnly,dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);

            foreach (CustomProperty cp in document.CustomProperties)
            {
                // Properties of an unknown type are skipped, so their values are never converted
                // to strings.
                if(cp.Type==dsoFilePropertyType.dsoPropTypeUnknown)
                {
                    continue;
                }
                if (cp.Name != null)
                {
                    // Add throws on a duplicate name. Every value is stored as its ToString text,
                    // whatever its property type.
                    customProperties.Add(cp.Name, cp.Value.ToString());
                }
            }

            // Closing with false discards any changes, which matches the read-only open.
            document.Close(false);

            return customProperties;

        }

        public string GetCustomProperty(string fileFullPath, object propertyName)
        {
            string propertyValue = string.Empty;

            // Unlike GetCustomProperties, a missing file gives null here, while a file that lacks
            // the property gives an empty string.
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return null;

            OleDocumentPropertiesClass document = new OleDocumentPropertiesClass();
            bool readOnly = true;
            document.Open(fileFullPath,readOnly , dsoFileOpenOptions.dsoOptionUseMBCStringsForNewSets);

            foreach (CustomProperty cp in document.CustomProperties)
            {
                if (cp.Type == dsoFilePropertyType.dsoPropTypeUnknown)
                {
                    continue;
                }
                // propertyName is an object, so this is string.Equals(object). It matches only a
                // string with the same characters, compared case-sensitively, and the first match
                // wins.
                if (cp.Name.Equals(propertyName))
                {
                    propertyValue = cp.Value.ToString();
                    break;
                }
            }

            document.Close(false);

            return propertyValue;
        }

        public bool RemoveCustomProperty(string fileFullPath, string propertyName)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;


            OleDocumentPropertiesClass document = new OleDocumentPropertiesClass();
            bool readOnly = false;
            document.Open(fileFullPath, readOnly, (dsoFileOpenOptions)8);

            // The count before removal is kept so that success can be confirmed later by a drop of
            // exactly one.
            int count = document.CustomProperties.Count;
            int nowCount = count;
            // Only the first property with the name is removed; the loop breaks right after
            // Remove, so the changed collection is not indexed further.
            for (int i = 0; i < count; i++)
            {
                CustomProperty item = document.CustomProperties[i];
                if (item.Name != null && item.Name.Equals(propertyName))
                {
                    item.Remove();
                    nowCount = document.CustomProperties.Count;
                    break;
                }
            }


            try
            {
                // If nothing matched, nowCount stays equal to count and the check fails.
                if (nowCount == count - 1)
                {
                    // Saves only if the library reports unsaved changes and the file is not
                    // read-only; ret becomes true even when no save happens.
                    if (document.IsDirty&&!document.IsReadOnly)
                    {
                        document.Save();
                    }
                    ret = true;
                }
            }
            catch (Exception)
            {
                ret = false;
            }

            // Reached both after success and after a caught save failure, because the try covers
            // only the check and the save.
            document.Close(true);

            return ret;
        }
        #endregion
    }
}
