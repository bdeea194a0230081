// Stand-in for the interop library WelviLio of the PDF signature ActiveX control (a COM type library that
// can't be had here): the control's interface with the methods AxWelviLio.AxBELVOVIAPdfSignCtrl (006)
// forwards to, as the wrapper calls them, and its event interface (the part handles no event of the
// control through it). No COM class implements them here, so the wrapper never gets a control object.
namespace WelviLio
{
    /// <summary>
    /// PDF签章控件接口
    /// </summary>
    public interface _DSZCAPdfSignCtrl
    {
        short AddComment(short nPageIndex, short nXPos, short nYPos, string strContent, string strAuthor);
        int AddGenerateCode(string numStr, int nPageIndex, float left, float bottom, float picHeight, float picWidth, short alpha, short rotate);
        bool AddWaterMark(short page, string strText, float left, float bottom, short fontsize, uint fontcolor, short textmode, short alpha, short rotate);
        bool VerifySignatureState(short nSignatureIndex);
        void AddLicense(string strCode);
        void AboutBox();
        int AddQRCodeEx(string numStr, string search_string, float picWidth, float picHeight);
        bool AddSignatureFromMouseType(short nPageStart, short nPageEnd, short nSignatureIndex, float dbXAxisCoordinate, float dbYAxisCoordinate, string strUsbkeyPassword);
        bool AddSignatureFromNormalType(short nPageIndex, float dbXAxisCoordinate, float dbYAxisCoordinate, float nSignatureIndex, string strUsbkeyPassword);
        bool AddSignatureFromSearchType(string strFindText, short nSignatureIndex, string strUsbkeyPassword);
        void EnalbeSplitPrintFile(int nPages);
        void EnableDeleteSign(bool bEnable);
        bool FileExists(string file_path);
        short GetCurrentSignatureCount();
        string GetCurrentSign2_MergeData();
        string GetSDKVersion();
        string GetFilePath();
        int GetPageCounts();
        float GetPageHeight(short nPageIndex);
        float GetPageWidth(short nPageIndex);
        string GetRealSignature(string strParam);
        bool USBKeyReady();
        int GetCurPageNo();
        int GetCurSealX();
        int GetCurSealY();
        short GotoBookMarkByBookMarkName(string strBookMarkName);
        void InitAuthorName(string csAuthor);
        void InitTimeStampParameter(string strUrl, string strUserName, string strPassword);
        void BELVOVIA_InitTimeStampParameter(bool bAddTsa, string bstrTsaUrl, string bstrTsaUser, string bstrPassword);
        bool InitPrint(bool bEnablePrint);
        bool OpenFileAndHideAllText(string file_path, string password, string searchstring, bool bMatchCase, bool bMatchWholeWord);
        bool OpenFileAndHighlightAllText(string file_path, string password, string searchstring, bool bMatchCase, bool bMatchWholeWord);
        void GoToPage(int page_index);
        void ZoomLevel(string strZoomLevel);
        void GoToFirstPage();
        void GoToLastPage();
        void GoToNextPage();
        void GoToPrevPage();
        void PrintFile();
        void SetDelParam(int nDelParam);
        void ShowBookmark(bool bShow);
        short ShowFullScreen(short nMode);
        void ShowSignatureSeal(bool bShowSignatureSeal);
        int ShowSealDlgEX(int mode);
        bool OpenFile(string filePath, string password);
        void CloseFile();
        short SaveAs(string strFileName);
        void SetShowAllToolButtom(int lIsShowAll);
        int SetEnptySignatureHWEx(double dHeight, double dWidth);
        int BELVOVIA_SetLoadingDispModel(int lDispModel);
        int BELVOVIA_GetLastErrCode();
        string BELVOVIA_GetErrMsg(int lErrCode);
        string GetAllSealLoc();
        int BELVOVIA_SetSignType(int lType, string bstrPfx, string bstrPass);
        int BELVOVIA_SetSeal(string bstrSealData);
        int BELVOVIA_IfAddPagingSeal(int lAddFlag);
        int BELVOVIA_DoMakeSealByData(string bstrSealData);
        int BELVOVIA_DoPagingSealByData(string bstrSealData);
        int BELVOVIA_AddAnnotation();
        string BELVOVIA_GetSealDataFromKeyEx(int lType);
        int BELVOVIA_GetSealCountFromKeyEx();
        string BELVOVIA_GetSealDataFromKey();
        void BELVOVIA_SetAddTimeFlag(int bAddTimeFlag);
        int BELVOVIA_GetHandWritePic(string strSavePicPath);
        void BELVOVIA_DoAddPagingSeal();
        int BELVOVIA_SetFingerPrint(string strSavePicPath);
        string BELVOVIA_GetHashForUrlFile(string bstrUrl);
        string BELVOVIA_GetNewSealDataFromOld(string bstrHash, string bstrOldData);
        int CreateEnptySignatureFieldEx(string bstrPdfFile, int nPageNo, double dX, double dY);
        int GetEnptySignatureCountEx(string bstrPdfFile);
        int BELVOVIA_CombineSeal(string bstrSealData);
        string ReadSealInfoBase64();
        int BELVOVIA_GetSealCountEx();
        int BELVOVIA_CombineAllSeal(string bstrAllSealData);
        void SetUIEX(int value);
        void ShowToolBarButton(short nIndex, bool bShow);
        bool BELVOVIA_GoToCatelogPos(string bstrTitle);
        int BELVOVIA_GoToPage(int lPageNo, int lX, int lY);
        bool BELVOVIA_IsDocLoaded();
        int BELVOVIA_IfCurDocModified();
        int BELVOVIA_LoadFromString(string bstrPdf);
        string BELVOVIA_GetCurPdfString();
        int BELVOVIA_MakeSealBySearchText(string strCustomName, string strSignVal);
        int BELVOVIA_DoSealByPage(string bstrCustomVal);
        int BELVOVIA_getSealFileNo(string filedNoStr);
        int BELVOVIA_getSealInfo(int gnFieldNo, int inNum, string outSealInfo);
        int BELVOVIA_MakeAllPageByCoordinate(string strCustomName, int page_x, int page_y);
        int BELVOVIA_MakeBatchByPage(string strCustomName, int pageStart, int pageEnd, int page_x, int page_y);
        void BELVOVIA_SetRightMenuButton(int buttonType, int inNum);
        void BELVOVIA_ShowOrHideToolbar(int lShowOrHide);
        int BELVOVIA_GetToolbarState();
        void BELVOVIA_CancelMakeSeal();
        string BELVOVIA_getSealInfoEx(int lIndex, int lType);
        int BELVOVIA_SetHWMenu(int lShow);
        int BELVOVIA_GetIDInfo(double dX, double dY);
        int BELVOVIA_GetVDInfo(double dX, double dY);
        int BELVOVIA_GetHandleSignInfo(double dX, double dY);
        string BELVOVIA_GetCurrCertInfo(int lType);
        string BELVOVIA_GetCurrCertExt(string bstrOid);
        int BELVOVIA_GetLastLocation(int lType);
        string BELVOVIA_GetCurrSealInfo(int lType);
        string BELVOVIA_GetSealInfoForUser(int lType);
        int BELVOVIA_LoadFromURL(string bstrUrl);
        void BELVOVIA_SetCertFilterStrForPdfSign(string bstrFilter);
        int BELVOVIA_SignPdf(int lPageNo, int lX, int lY);
        int BELVOVIA_DeletePdfSign();
        void BELVOVIA_ShowRightCommonMenu(int bShow);
        void BELVOVIA_SetAddSignFlag(int lFlag);
        void BELVOVIA_DoAddSeal();
        int BELVOVIA_MakeSealByDefault();
        int BELVOVIA_CancelSeal();
        int BELVOVIA_LoadDoc(string bstrFilePath);
        int BELVOVIA_SaveDoc(string bstrSavePath);
        int BELVOVIA_DocSaveAs(string bstrSaveAsPath);
        int BELVOVIA_CloseDoc();
        void BELVOVIA_SetSealPrintable(int bPrintable);
        int BELVOVIA_SetSealPicDataB64(string bstrSealPicDataB64);
        int BELVOVIA_MakeSeal();
        int BELVOVIA_SetPagingSealRange(int lStartPageNo, int lEndPageNo);
        int BELVOVIA_MakePagingSeal();
        void BELVOVIA_DoPubSeal();
        void BELVOVIA_DoPrivSeal();
        void BELVOVIA_DoPagingSeal();
        int BELVOVIA_GetUnSaveSealsCount();
        bool BELVOVIA_IsHasBookMark();
        bool BELVOVIA_IsBookMarkVisable();
        void BELVOVIA_SetBookMarkVisable(int lVisable);
        uint BELVOVIA_GetPageCount();
        uint BELVOVIA_GetCurPageNo();
        int BELVOVIA_PrintDoc(string bstrPrinterName, int blShowDlg, int lFromPage, int lToPage, int blOriSize, int lCopies, int blCollate, int blDulpex);
        int BELVOVIA_PrintDocOFShowDlg();
        void BELVOVIA_SetPrintShowType(bool bPrintShowType);
        void BELVOVIA_SetDeleteAble(int bDeleteAble);
        int BELVOVIA_SaveDocAndClose(string bstrSavePath);
        void BELVOVIA_ShowRightMenu(int bShow);
        string GetLocInfoByText(string bstrText);
        int BELVOVIA_SearchText(string bstrText, int lMatchCase, int lFindNext);
        int BELVOVIA_GetSealCount();
        void BELVOVIA_SetToolButtomShowHide(int lToolButtomId, int blShowHide);
        void BELVOVIA_ShowAllToolButtom();
        string Ep_GetSignatureData();
        short Ep_AppendSignData(string strSignatureData);
        string Ep_GetFileHashOnServer(string filePath);
        string Ep_GetHashSignatureData(string hashData);
        short TZSetSignMode(short isPwSignMode);
        string Ep_GetPreSignatureData();
        int BELVOVIA_SetSignSubFilter(int lType);
    }

    /// <summary>
    /// PDF签章控件事件接口
    /// </summary>
    public interface _DSZCAPdfSignCtrlEvents
    {
    }
}
