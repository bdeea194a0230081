/*
 * Declares three ways to open the options: all pages, a single page chosen by name, or all pages
 * in a window.
 */
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.AppFrame;
using WELRITEC.ZBGJMain.Controls;
using Comm.Controls;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary.WELRITECEventArgs;

namespace WELRITEC.ZBGJMain
{
    internal interface IOptionUI
    {
        void OpenAllOption();
        void OpenSingleOption(string name);
        void OpenAllOptionWindow();
    }
}
