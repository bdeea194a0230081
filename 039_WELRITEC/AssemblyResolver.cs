using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// Finds the assemblies the template maker loads in the program's folders (declared by no part, written from
    /// Program's call): an assembly the runtime can't find is looked for as &lt;name&gt;.dll in each folder given to Init,
    /// in order; names given to the constructor are loaded only from there.
    /// </summary>
    public class AssemblyResolver
    {
        private readonly string[] _assemblyNames;
        private string[] _loadPaths = new string[0];

        public AssemblyResolver(string[] assemblyNames)
        {
            _assemblyNames = assemblyNames ?? new string[0];
        }

        public void Init(string[] loadPaths)
        {
            _loadPaths = loadPaths ?? new string[0];
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            if (_assemblyNames.Length > 0 && !_assemblyNames.Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                return null;
            }
            foreach (string path in _loadPaths)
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
