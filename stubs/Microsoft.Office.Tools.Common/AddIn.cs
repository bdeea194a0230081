// Stand-in for the Office add-in runtime's Word side (Microsoft.Office.Tools.Word) and its start attribute
// (Microsoft.VisualStudio.Tools.Applications.Runtime): there is no Office host to load an add-in. The factory
// hands out the one ribbon factory; the attribute only marks the add-in's start class, as the host reads it.
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() { return _ribbonFactory; }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int number) { Number = number; }

        public int Number { get; private set; }
    }
}
