// Stand-in for the interop library UTCAEKeyLib of the USB e-key ActiveX control (a COM type library that
// can't be had here): the control's interface with the methods AxUTCAEKeyLib.AxUTCAEKey (008) forwards to,
// as the wrapper calls them, and its event interface (the part handles no event of the control). No COM
// class implements them here, so the wrapper never gets a control object.
namespace UTCAEKeyLib
{
    /// <summary>
    /// Key控件接口
    /// </summary>
    public interface _DUTCAEKey
    {
        string GetSealBase64(string strFilePath);
        string GetTmpFilePath();
        void DeleteTmpFile(string strFilePath);
        string SignString(string strSourceString, string strPassword, string strCN);
        string VerifyString(string strSourceString, string strSignedString);
        string GetCertListFullNameFromIE();
        string GetAEKeyCertListFullName();
        string GetEKeyPic(string sPassword, int lMode);
        string WriteEKeyPic(string sPassword, string sPic);
        string DeleteEKeyFile(string strPsw, int nType);
        string DeleteAllEKeyFile(string strPsw);
        string WriteEKeyFile(string strPsw, int nType, string strFile);
        string GetEKeyRemarkTime(string strPsw);
        string DoWebSealByEKey(string sDN, string sPsw, string sBoundId, string sBoundVal, string sDataId);
        bool Ink2Png2(string inkFileName, int nWidth, string pngFileName);
        string DoWebSealGetBoundId(string sSealInfo);
        string DoWebSealVerify(string sValue, string sSealInfo);
        string GetCertListDetailFromIE();
        string GetAEKeyCertListDetail();
        string DeleteAEKeyCert(string sCert, string sPsw);
        string GetCertBitLength(string strCertName);
        string GetAEKeyCSPName();
        void AboutBox();
        string GetAEKeyID();
        string GetSignData(string sDigest, int lEntityShow, string sUsername, string sAccessEKeyPassword, int lSealIndex);
        string GetAEKeyCertList();
        int GetAEKeySealFile(string sKeyPassword, int lMode, string sFileOut);
        bool Ink2Png(string inkFileName, string pngFile);
        bool VerifyWithCSP(string sKeyBlob, string sDigest, string sSignature);
        string GetCertListFromIE();
        string GetSignDataWithCSP(string strDigest, string strUsername, string strPassword, string strSealPath, int lEntityShow, int lIndexSel);
        string GetVersion();
        bool UnlockPIN();
        bool WriteDataToEKey(string sPassword, string sSealFile, int lMode);
        string GetAEKeyDN(string sPassword);
        bool DeleteAllCert(string sPassword);
        string GetSignDataOnline(string sPassword, string hashdata);
        string ChangeAuth(string sPassword, int lType, int lProType);
        bool WordToPDF(string sSourceFile, string sDestFile);
        string GetEKeyRemark(string sPassword);
        string VerifyAllowData(string sPassword, int lType, int lProType);
        bool ChangePIN(string sOldPassword, string sNewPassword);
        bool SetLicence(string sPassword, int lAllowDate, int lMode);
        string OpenEKey(string password);
        string GetAEKeyCertListWithExpireDate();
        string CreateAsn1Seal(string sPassword, string sEsID, int nSealType, string sSealName, string sCertList, string sValidStart, string sValidEnd, string sPictureType, string sPictureData, int nPicWidth, int nPicHeight);
        string TestDemo();
        string CreateAsn1SealPfx(string sPfx, string sPfxPass, string sEsID, int nSealType, string sCertList, string sSealName, string sValidStart, string sValidEnd, string sPictureType, string sPictureData, int nPicWidth, int nPicHeight);
        string GetSignDataOnlineGM(string sCertName, string sPassword, string hashdata);
        bool WriteLocalDataToEKeyGM(string sPassword, string sSealFile, int lMode);
        bool SetLicenceGM(string sPassword, string sAllowDate, string lMode);
        string GetSignDataOnlineBatch(string sCertName, string sPassword, string sHashs);
        string GetSignDataOnlineBatchGM(string sCertName, string sPassword, string sHashs);
        string GetLocalFilePath();
    }

    /// <summary>
    /// Key控件事件接口
    /// </summary>
    public interface _DUTCAEKeyEvents
    {
    }
}
