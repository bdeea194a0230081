// Stand-in for the ActiveX wrapper AxMAKESEALV6Lib.AxMakeSealV6 that reads seals from a USB key
// (a COM control that can't be had here). A plain control with the members PDF.Garvadex (099)
// calls: there is no USB key, so it has no serial number and no seal.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMAKESEALV6Lib
{
    public class AxMakeSealV6 : UserControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public string GetSerialNumberEx(int keyIndex) { return ""; }
        public void ResetContent() { }
        public int LoadSeal(int source, string path, int flag) { return 0; }
        public int GetNextSeal(int seal) { return 0; }
    }
}
