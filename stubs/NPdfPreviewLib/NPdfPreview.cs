// Stand-in for the interop library NPdfPreviewLib of the NPdfPreview ActiveX control (a COM type
// library that can't be had here): the control's dispatch interface and its event interface, with
// the members that AxNPdfPreviewLib.AxNPdfPreview (005) calls. No COM class implements them here,
// so the wrapper never gets a control object (see README).
namespace NPdfPreviewLib
{
    /// <summary>
    /// NPdfPreview控件接口
    /// </summary>
    public interface _DNPdfPreview
    {
        uint Infosec_RegisterMultiSign(string bstrPdfUrl, string bstrSessionID, uint ulIsUkey, string bstrIDNum, string bstrSignCoordinate, string bstrKeyword, uint ulTimeout, string bstrPdfHash, string bstrCallback);
        uint Infosec_SetMultiSign(string bstrSessionID, string bstrIDNum, string bstrKeyword);
        uint Infosec_ShowToolbarButton(uint ulIndex, bool bShowHide);
        string Infosec_GetSealInfos(uint ulSealType);
        string Infosec_GetMergeData();
        string Infosec_GetSignInfos();
        string Infosec_GetErrInfo(uint ulErrCode);
        uint Infosec_GetMergedPdf(string bstrSessionID);
        string Infosec_ReadMergedPdfData(string bstrSessionID);
        void Infosec_SetTimeStampUrl(string bstrTimeStampUrl);
        uint Infosec_SaveEnvelopeToPdf(string bstrEnvelopePath, string bstrPdfPath);
        uint Infosec_SavePdfToEnvelope(string bstrPdfPath, string bstrEnvelopePath);
        string Infosec_GetCertInfos();
        uint Infosec_SelectCert(string bstrCertSn);
        void Infosec_FreeDevInfo();
        string Infosec_ReadSignCert();
        string Infosec_ReadEncCert();
        string Infosec_AsymmEncrypt(string bstrdata);
        string Infosec_AsymmDecrypt(string bstrEncData);
        uint Infosec_SymmEncrypt(string bstrKey, string bstrFilePath, string bstrEncFilePath, uint ulAlgType);
        uint Infosec_SymmDecrypt(string bstrKey, string bstrEncFilePath, string bstrFilePath, uint ulAlgType);
        string Infosec_DeviceVerifyPin(string bstrPassword);
        string Infosec_SignFile(string bstrFilePath);
        string Infosec_SignData(string bstrdata);
        uint Infosec_VerifyFile(string bstrCert, string bstrFilePath, string bstrSignData);
        uint Infosec_VerifyData(string bstrCert, string bstrdata, string bstrSignData);
        uint Infosec_DevIsExist();
        uint Infosec_OpenPdfByData(string bstrPdfData);
        void Infosec_ClosePdfFile();
        string Infosec_GetPdfBase64();
        uint Infosec_PDFSignSeal(uint ulShowTime);
        uint Infosec_PdfVerifySeal(uint ulSealIndex);
        int Infosec_GetPdfPages();
        uint Infosec_Word2Pdf(string bstrWordPath, string bstrPdfPath);
        uint Infosec_PDFSignSealByCoordinate(uint ulPageNum, double fPosX, double fPosY, uint ulShowTime);
        uint Infosec_AddEdgeSeal(uint ulType);
        uint Infosec_PdfPrint();
        uint Infosec_PdfSaveAs(string bstrSavedPdfPath);
        void Infosec_ShowBookmark(bool bShow);
        uint Infosec_OpenPdfByPath(string bstrPdfPath);
        uint Infosec_OpenWebPdf(string pWebPath);
        uint Infosec_UploadFile(string bstrUrl, string bstrFilePathKey, string bstrFilePath, string bstrServerPathKey, string bstrServerPath, string bstrServerFileNameKey, string bstrServerFileName);
        uint Infosec_GetSealCount();
        uint Infosec_ShedCryptDocument();
        uint Infosec_ConvertFileToPdf(string bstrOutPdfPath);
        string Infosec_GetPdfPath();
        void Infosec_ShowToolbar(bool bShow);
        void Infosec_SetServerAddr(string bstrIPAddr, uint ulPort);
        uint Infosec_RevokeSign();
        uint Infosec_GetCurrentPage();
        uint Infosec_AddPicWaterMark(int lPages, string bstrPicData, float fLeft, float fBottom);
        uint Infosec_UploadCurFileToFTP(string bstrFtpIP, uint ulPort, string bstrUserName, string bstrUserPassword, string bstrFilePath);
        uint Infosec_PdfSignSealByKeyword(string bstrKeyword, uint ulShowTime);
        uint Infosec_AddAnnotation(uint ulPages, uint ulXPos, uint ulYPos, string bstrAnnotation, string bstrAuthor);
        string Infosec_GetVariationDataFromPDF();
        void Infosec_MergeSignatureInPDF(string bstrdata);
        uint Infosec_AddTextWaterMark(string bstrWaterMarkText, uint ulPageNum, double fLeft, double fBottom, uint ulFontSize, uint ulColor, uint ulRotation);
        uint Infosec_GotoBookmark(string bstrBookmarkName);
        uint Infosec_GotoPage(uint ulPageNum);
    }

    /// <summary>
    /// NPdfPreview控件事件接口
    /// </summary>
    public interface _DNPdfPreviewEvents
    {
        void AfterSignPDF(uint ulRet);
        void AfterDelSignature();
    }
}
