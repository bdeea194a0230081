using System;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;

namespace CA.Interface
{
    public class CommFunctions
    {
        /// <summary>
        /// Returns the CA library folder, always ending in a separator, e.g. "D:\app\CA\".
        /// </summary>
        public static string GetCALibPath()
        {
            string caPath = "";

            //先获取应用程序存在的路径(最后没有/)
            string appStartPath = Application.StartupPath;

            //netCore情况下调用吧utils后面的删除掉
            // Cuts the path at the first "utils" so tools in a utils subfolder resolve the same
            // base folder; index 0 is ignored.
            int index = appStartPath.IndexOf("utils");
            if (index > 0)
            {
                appStartPath = appStartPath.Substring(0, index);
            }

            //appStartPath为CA类库函数的安装目录
            // An already trimmed path ending in CA or CALibs is used as is instead of nesting
            // another CA folder.
            if (appStartPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CA") || appStartPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CALibs"))
            {
                caPath = appStartPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
            else
            {
                caPath = Path.Combine(appStartPath, "CA") + Path.DirectorySeparatorChar;
                //读取是否指定CA路径配置文件
                // The settings file is read from the real startup path, not the trimmed one.
                string configPath = Path.Combine(Application.StartupPath, "CASetting.xml");
                if (File.Exists(configPath))
                {
                    //读取CA路径配置文件
                    CASetting setting = XmlSerializerHelper.DeserializerFromFile<CASetting>(configPath);
                    if (setting != null)
                    {
                        // Only "01" rebases on the untrimmed startup path; other values keep the
                        // default above. The folder-name checks are case-sensitive.
                        // With "01", the untrimmed startup path is used, so the "utils" trimming is
                        // undone.
                        if (!string.IsNullOrEmpty(setting.ReferencePathType) && setting.ReferencePathType.Equals("01"))
                        {
                            if (Application.StartupPath.EndsWith("CA") || Application.StartupPath.EndsWith("CALibs"))
                            {
                                caPath = Application.StartupPath + Path.DirectorySeparatorChar;
                            }
                            else
                            {
                                caPath = Path.Combine(Application.StartupPath, "CA") + Path.DirectorySeparatorChar;
                            }
                        }
                    }
                    else
                    {
                        // A config file that exists but deserializes to null is an error, not a
                        // silent fallback to the default path.
                        throw new Exception("未读取到CA目录配置项");
                    }
                }
            }

            return caPath;
        }
    }
}
