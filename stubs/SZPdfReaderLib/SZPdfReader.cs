// Stand-in for the interop library SZPdfReaderLib of the SZPdfReader ActiveX control (a COM type
// library that can't be had here): the control's dispatch interface and its event interface, with
// the members that AxSZPdfReaderLib.AxSZPdfReader (007) calls. No COM class implements them here,
// so the wrapper never gets a control object (see README).
namespace SZPdfReaderLib
{
    /// <summary>
    /// SZPdfReader控件接口
    /// </summary>
    public interface _DSZPdfReader
    {
        bool ShowToolBar { get; set; }
        bool ShowBookMark { get; set; }
        void AboutBox();
        int LoadFile(string strFilePath);
        int LoadFileStream(string strFileStream);
        int QuietlySign(int nPage, int nX, int nY);
        int FindText(string strText, bool bMatchCase);
        void SetEventResult(int nResult);
        bool get_ShowToolBarButton(int nID);
        void set_ShowToolBarButton(int nID, bool param0);
        int GetPageCount();
        int GetCurPageNo();
        int GoToPage(int nPageNo, int nX, int nY);
        int GetSealCount();
        void SetSealImageFile(string strFilePath);
        void SetSealImageStream(string strImageStream);
        void TriggerSign(int nFlag);
        int SaveFile(string strFilePath);
        void UnloadFile();
        bool IsFileModified();
    }

    /// <summary>
    /// SZPdfReader控件事件接口
    /// </summary>
    public interface _DSZPdfReaderEvents
    {
        void PrepareSign(string strCert, ref int nResult);
        void BeforeSign(int nPage, int nX, int nY, ref int nResult);
        void AfterSign(string strFileStream);
        void WhenTextFound(int nPage, int nLeft, int nTop, int nRight, int nBottom);
        void AfterDeleteSeal(string strFileStream);
    }
}
