using System;
using System.IO;
using System.Reflection;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 在启动目录及其子目录（DevExpress、CA、office）中查找运行时找不到的程序集
    /// </summary>
    public class AssemblyResolver
    {
        private string[] _probingPaths = new string[0];

        public void Init(string[] probingPaths)
        {
            _probingPaths = probingPaths ?? new string[0];
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            foreach (string path in _probingPaths)
            {
                string file = Path.Combine(path.Replace('\\', Path.DirectorySeparatorChar), name + ".dll");
                if (File.Exists(file))
                {
                    return Assembly.LoadFrom(file);
                }
            }
            return null;
        }
    }
}
