/*
 * Wraps three sales-agreement web calls: fetching a download URL, applying for an upload, and
 * confirming the uploaded file. They sit behind a lazily created singleton that holds one common
 * service client. Each call joins a configured base URL with a method path and builds a parameter
 * string, starting with '&', from the logged-in account's name and access token plus the agreement
 * identifiers. Errors are logged and turned into null, an empty string or false, which
 * SaleAgreementController treats as failure.
 */
using System;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.SalesAgreement.Common;
using WELRITEC.SalesAgreement.Model;
using WELRITEC.FormBase.Controller;
using Comm.Net.Base;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using WELRITEC.AttachmentModels;


namespace WELRITEC.SalesAgreement.Controller
{
    public class SaleAgreementServices
    {
        private static object _obj = new object();

        private static SaleAgreementServices instance = null;
        /// <summary>
        /// Double-checked locking: the inner test stops two threads that both saw null from each
        /// building a client.
        /// </summary>
        public static SaleAgreementServices Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new SaleAgreementServices();
                        }
                    }
                }
                return instance;
            }
        }

        //通讯帮助类
        ICommonServiceNormal commonServiceNormal = null;

        private SaleAgreementServices()
        {
            // One client is created here and shared by all three calls.
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 获取销售协议的下载地址
        /// </summary>
        /// <returns>结果</returns>
        public RequestResult GetSaleAgreementDownLoadUrl(string stageIds, string tenderNoNumber, string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            try
            {
                // Base URL from the sale-agreement setting, method path "getAgreementPdf". orderNo
                // is sent only with this call.
                string method = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSaleAgreementUrl(), "getAgreementPdf");
                string param = string.Format("&userName={0}&accessToken={1}&stageIds={2}&tenderNoNumber={3}&goodsType={4}&orderNo={5}", Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, stageIds, tenderNoNumber, goodsType, orderNo);
                //result==null：异常    result.FileRelationId==null  下载销售协议不存在
                string message = "";
                // The response is read into RequestResult. The controller treats FileRelationId
                // "0" as no file and uses DownUrl otherwise.
                RequestResult result = commonServiceNormal.GetResultNoPage<RequestResult>(method, param, ref message, ref messageInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取《产品及服务销售协议》下载地址发生错误："+ex.Message, ex);
                // The controller reads null as failing to get the download address.
                return null;
            }
        }

        /// <summary>
        /// 上传销售协议
        /// </summary>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal string ApplyUpload(string stageIds, string tenderNoNumber, string goodsType, ref MessageInfo messageInfo)
        {
            try
            {
                // Uses its own configured base URL with the method path "uploadSignedAgreement".
                string method = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().ApplyUploadSaleAgreement(), "uploadSignedAgreement");
                string param = string.Format("&userName={0}&accessToken={1}&stageIds={2}&tenderNoNumber={3}&goodsType={4}", Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, stageIds, tenderNoNumber, goodsType);
                // The returned string is used by the controller as the file relation id for the
                // upload and its confirmation.
                string result = commonServiceNormal.GetResultString(method, param, ref messageInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("申请《产品及服务销售协议》上传发生错误："+ex.Message, ex);
                // An empty string makes UploadSalesAgreementFile log messageInfo.MessageDesc and
                // return false.
                return "";
            }
        }

        /// <summary>
        /// 确定销售协议文件是否上传成功
        /// </summary>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="goodsType"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool ConfirmUploadSaleAgreement(string stageIds, string tenderNoNumber, string goodsType, string fileRelationId, ref MessageInfo messageInfo)
        {
            try
            {
                string method = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().ConfirmUploadedSaleAgreement(), "checkAgreementSigned");
                // fileRelationId here is the id ApplyUpload returned and Consts kept.
                string param = string.Format("&userName={0}&accessToken={1}&stageIds={2}&tenderNoNumber={3}&goodsType={4}&fileRelationId={5}", Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, stageIds, tenderNoNumber, goodsType, fileRelationId);
                // This result decides Consts.UploadOK in FileUpload_FileTranOver.
                bool result = commonServiceNormal.GetResult(method, param, ref messageInfo);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("已签章的《产品及服务销售协议》文件上传成功后平台确认是否上传成功发生错误："+ ex.Message, ex);
                // False from an exception is handled the same way as a server refusal, so UploadOK
                // becomes false.
                return false;
            }
        }


    }
}
