using System;
using Comm.Library.XML;
using System.Windows.Forms;
using System.IO;

namespace CA.Interface
{
    public class CommFunctions
    {
        /// <summary>
        /// Returns the CA library folder, always ending in a directory separator.
        /// </summary>
        public static string GetCALibPath()
        {
            string strCALibPath = "";

            string strStartApplPath = Application.StartupPath;

            // Cuts the path at the first "utils" so tools in a utils subfolder resolve the same
            // base folder; index 0 is ignored.
            int idxUtilsInPath = strStartApplPath.IndexOf("utils");

            if (idxUtilsInPath > 0)
            {
                strStartApplPath = strStartApplPath.Substring(0, idxUtilsInPath);
            }

            // An already trimmed path ending in CA or CALibs is used as is instead of nesting
            // another CA folder.
            if (strStartApplPath.EndsWith("CA") || strStartApplPath.EndsWith("CALibs"))
            {
                strCALibPath = strStartApplPath + Path.DirectorySeparatorChar;
            }
            else
            {
                strCALibPath = Path.Combine(strStartApplPath, @"CA\");

                // The settings file is read from the real startup path, not the trimmed one.
                string strCAConfigXMLPath = Path.Combine(Application.StartupPath, "CASetting.xml");

                if (File.Exists(strCAConfigXMLPath))
                {
                    CASetting _caSetting = XmlSerializerHelper.DeserializerFromFile<CASetting>(strCAConfigXMLPath);

                    if (_caSetting != null)
                    {
                        if (!string.IsNullOrEmpty(_caSetting.ReferencePathType) && _caSetting.ReferencePathType.Equals("01"))
                        {
                            // With "01", the untrimmed startup path is used, so the "utils"
                            // trimming is undone.
                            if (Application.StartupPath.EndsWith("CA") || Application.StartupPath.EndsWith("CALibs"))
                            {
                                strCALibPath = Application.StartupPath + Path.DirectorySeparatorChar;
                            }
                            else
                            {
                                strCALibPath = Path.Combine(Application.StartupPath, @"CA\");
                            }
                        }
                    }
                    else
                    {
                        // A present but unreadable settings file is an error rather than a silent
                        // fallback to the default path.
                        throw new Exception("未读取到CA目录配置项");
                    }
                }
            }

            return strCALibPath;
        }
    }
}
