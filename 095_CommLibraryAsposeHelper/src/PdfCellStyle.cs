/*
 * Extends UCellStyle with height, font size and bold; the defaults are height 30, width 4, size
 * 12, not bold.
 */
namespace Comm.Library.AsposeHelper
{
    public class PdfCellStyle : UCellStyle
    {
        public double CellHeight { get; set; }

        public float FontSize { get; set; }

        public bool isBold { get; set; }

        public PdfCellStyle()
        {
            CellHeight = 30;
            CellWidth = 4;
            FontSize = 12;
            isBold = false;
        }
    }
}
