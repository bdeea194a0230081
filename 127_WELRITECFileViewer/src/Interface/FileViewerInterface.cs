/*
 * Contract for a viewer: Init prepares it, and LoadFile shows a file in the control that
 * MainControl returns.
 */
using System.Windows.Forms;
using System.Drawing;
namespace WELRITEC.FileViewer.Interface
{
    public delegate void SizeChangeHandle(Size size);
    internal interface IFileViewerInterface
    {
        Control MainControl
        {
            get;
        }
        bool Init();
        bool LoadFile(string filePath,ref string info);
    }
}
