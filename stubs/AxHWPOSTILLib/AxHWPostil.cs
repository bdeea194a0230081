// Stand-in for the ActiveX wrapper AxHWPOSTILLib.AxHWPostil of the HWPostil seal control (a COM
// control that can't be had here; under Mono an AxHost can't create its window). A plain control
// with the members PDF.Garvadex (099) and PDF.NorvaNex.BRIDAVAN (299) call: it opens no document
// (LoadFile 0), Login finds no USB key (-200), so no seal is placed and NotifyAfterAction is never
// raised. PDF.Evtalin is the control here that shows a PDF's pages.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxHWPOSTILLib
{
    public delegate void _DHWPostilEvents_NotifyAfterActionEventHandler(object sender, _DHWPostilEvents_NotifyAfterActionEvent e);

    public class _DHWPostilEvents_NotifyAfterActionEvent
    {
        public int lActionType;
        public int lType;
        public string strName;
        public string strValue;
    }

    public class AxHWPostil : UserControl, ISupportInitialize
    {
        public event _DHWPostilEvents_NotifyAfterActionEventHandler NotifyAfterAction;

        public void BeginInit() { }
        public void EndInit() { }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public int ShowView { get; set; }
        public int ShowScrollBarButton { get; set; }
        public int ShowToolBar { get; set; }
        public int ShowDefMenu { get; set; }
        public int CurrAction { get; set; }
        public int CurrPage { get; set; }
        public int PageCount { get { return 0; } }
        public string PathName { get { return ""; } }

        public string WaterMarkTextOrPath { get; set; }
        public int WaterMarkAngle { get; set; }
        public int WaterMarkPosX { get; set; }
        public int WaterMarkPosY { get; set; }
        public short WaterMarkAlpha { get; set; }
        public short WaterMarkMode { get; set; }
        public int WaterMarkTextColor { get; set; }

        public int LoadFile(string fileName) { return 0; }
        public int IsOpened() { return 0; }
        public int IsOpening() { return 0; }
        public int IsSaved() { return 1; }
        public void SetSaved(short saved) { }
        public int SaveTo(string fileName, string fileType, int flag) { return 0; }
        public int CloseDoc(int closeType) { return 1; }
        /// <summary>No USB key here: every log-in fails with -200 (no key).</summary>
        public int Login(string userName, int userType, int flag, string password, string reserved) { return -200; }
        public int AddQifengSeal(int type, string pos, string reserved, string sealPath) { return 0; }
        public int GetNoteNum(int noteType) { return 0; }
        public void HideMenuItem(int item) { }
        public int SetValue(string name, string value) { return 0; }
    }
}
