using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Word = Microsoft.Office.Interop.Word;

namespace BookMarkManager
{
    /// <summary>
    /// 插件：Word 的插件运行时创建它，交给它 Word 应用程序；它的任务窗格与功能区（RBBookmark）
    /// </summary>
    [StartupObject(0)]
    public sealed partial class ThisAddIn
    {
        internal Word.Application Application;

        internal CustomTaskPaneCollection CustomTaskPanes = new CustomTaskPaneCollection();

        public ThisAddIn(ApplicationFactory factory, Word.Application application)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Application = application;
        }

        /// <summary>
        /// 插件的功能区，由运行时加载（Load）
        /// </summary>
        public RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new RBBookmark() };
        }
    }

    /// <summary>
    /// 插件与功能区取用的全局对象
    /// </summary>
    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn;

        internal static ApplicationFactory Factory;
    }
}
