/*
 * Fills in and sends the reply to an invitation. LoadWordBookMark reads a document's bookmarks
 * into the shared Consts.ListBookMarkItem, and SetValueToBookMarkItem stores user values on those
 * entries. ReplaceWordBookMark writes a list of values into a copy of the document through
 * AsposeHelper. ConfirmInvention and RefuseInvention send the reply, with login name and token
 * from Consts, to the invitation service through the common service proxy. Loading must come
 * first, because SetValueToBookMarkItem only updates entries already in the list.
 */
using System;
using System.Collections.Generic;
using Comm.Library.AsposeHelper;
using WELRITEC.InventInfo.Model;
using Comm.Library.Log;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using WELRITEC.BaseLibrary;
using WELRITEC.InventInfo.Common;
using WELRITEC.CommonMessage;
using Comm.Net.Base;

namespace WELRITEC.InventInfo.Controller
{
    class GenerateConfirmFileController
    {
        private static readonly object _obj = new object();
        private static GenerateConfirmFileController instance = null;
        public static GenerateConfirmFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new GenerateConfirmFileController();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// 通用接口
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        private GenerateConfirmFileController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }


        /// <summary>
        /// 加载word书签(招标文件书签)
        /// </summary>
        /// <param name="wordFilePath"></param>
        /// <returns></returns>
        public bool LoadWordBookMark(string wordFilePath)
        {
            try
            {

                // The list is shared static state, so it is emptied before each load; a null list
                // throws here and the method ends returning false.
                if (Consts.ListBookMarkItem.Count > 0)
                {
                    Consts.ListBookMarkItem.Clear();
                }

                //验证授权
                if (!AsposeHelper.AuthorizationLicense())
                {
                    LogHelper.WriteLog("校验授权失败");
                    return false;
                }

                List<string> bookMarkList = AsposeHelper.GetBookMarkList(wordFilePath);
                foreach (string s in bookMarkList)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        string[] sItem = s.Split('_');

                        // Only names with at least two underscores are kept, and DataId is the
                        // text between the first and last underscore. For example,
                        // "bm_contactPhone_1" gives "contactPhone" and "bm_a_b_c" gives "a_b".
                        if (sItem.Length > 2)
                        {
                            string ctrlName = s.Substring(s.IndexOf("_") + 1, s.LastIndexOf("_") - s.IndexOf("_") - 1);
                            // When several bookmarks share a DataId, only the first one seen is
                            // kept, so a value set later reaches that single bookmark name.
                            BookMarkItem item = Consts.ListBookMarkItem.Find(o => o.DataId == ctrlName);
                            if (item == null)
                            {
                                BookMarkItem bookMarkItem = new BookMarkItem();
                                bookMarkItem.DataId = ctrlName;
                                bookMarkItem.BookMarkValue = "";
                                bookMarkItem.BookMarkName = s;
                                Consts.ListBookMarkItem.Add(bookMarkItem);
                            }

                        }



                    }


                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载书签数据出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 替换word书签(招标文件书签)实现上
        /// </summary>
        /// <param name="listBookMarkItem"></param>
        /// <param name="wordFilePath"></param>
        /// <param name="destFilePath"></param>
        /// <returns></returns>
        public bool ReplaceWordBookMark(List<BookMarkItem> listBookMarkItem, string wordFilePath, string destFilePath,ref string msg)
        {
            try
            {
                //修改标签再赋值            
                Dictionary<string, string[]> pair = new Dictionary<string, string[]>();
                foreach (BookMarkItem item in listBookMarkItem)
                {
                    // AsposeHelper.ReplaceMark reads four entries: value, type, page-number and table flags.
                    string[] values = new string[] { item.BookMarkValue, item.BookMarkType, "", "" };
                    // Dictionary.Add throws on a repeated BookMarkName, which is caught below and
                    // gives false.
                    pair.Add(item.BookMarkName, values);
                }

                //验证授权
                if (!AsposeHelper.AuthorizationLicense())
                {
                    LogHelper.WriteLog("校验授权失败");
                    return false;
                }

                // WaringFunc is handed to ReplaceMark as its warning callback; the result of
                // ReplaceMark is returned as is.
                if (AsposeHelper.ReplaceMark(pair, wordFilePath, destFilePath, WaringFunc))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // msg is set only for the image warning that WaringFunc throws, matched by its
                // message text; other failures leave msg unchanged.
                if (ex.Message.Contains("请检查附件中使用了大量的扫描图片或者附件是否过大"))
                {
                    msg = ex.Message;
                }
                LogHelper.WriteLog("替换标签时异常", ex);
                return false;
            }
        }

        /// <summary>
        /// For "ImageWaring" it throws when count is below 2, so counts 0 and 1 throw and 2 does
        /// not; any other msg is ignored.
        /// </summary>
        private void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring")
            {
                if (count < 2)
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }
            }

        }



        internal bool ConfirmInvention(string id, string stageIds, string fileId, string contact, string phone, string email, string signLinker, string signLinkerPhone, string signLinkerEmail, string jointBidding, string jointBiddingSuppliers, ref MessageInfo messageInfo)
        {
            string returnObject = string.Empty;
            bool returnBool = false;
            try
            {
                // The method name is joined to the configured invitation service URL. The
                // arguments go into a parameter string that starts with "&", inserted as given,
                // and only this call sends jointBidding and jointBiddingSuppliers.
                string Url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "confirmInvention");
                string strPara = string.Format("&userName={0}&accessToken={1}&id={2}&stageIds={3}&fileId={4}&contact={5}&phone={6}&email={7}&signLinker={8}&signLinkerPhone={9}&signLinkerEmail={10}&jointBidding={11}&jointBiddingSuppliers={12}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, id, stageIds, fileId, contact, phone, email, signLinker, signLinkerPhone, signLinkerEmail, jointBidding, jointBiddingSuppliers);
                // The response body in returnObject is not passed back. The result and messageInfo
                // come from GetResult, and any exception is logged and gives false.
                returnBool = commonServiceNormal.GetResult(Url, strPara, ref returnObject, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-接受邀请失败", ex);
            }
            return returnBool;
        }

        /// <summary>
        /// 替换word书签(投标函书签)实现下
        /// </summary>
        /// <param name="dataId"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        internal void SetValueToBookMarkItem(string dataId, string value, string type)
        {
            BookMarkItem bookMarkItem = new BookMarkItem();
            try
            {
                // A null list is replaced by an empty one. Find then matches nothing, so the call
                // has no effect until LoadWordBookMark has filled the list.
                if (Consts.ListBookMarkItem == null)
                {
                    Consts.ListBookMarkItem = new List<BookMarkItem>();
                }
                bookMarkItem = Consts.ListBookMarkItem.Find(o => o.DataId == dataId);
                // An unknown dataId is ignored without error. Find returns the first match, and
                // LoadWordBookMark keeps each DataId unique.
                if (bookMarkItem != null)
                {
                    bookMarkItem.BookMarkValue = value;
                    bookMarkItem.BookMarkType = type;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请函-替换书签失败", ex);
            }
        }



        public bool RefuseInvention(string inventsInfoId, string stageIds, string fileId, string contact, string phone, string email, string signLinker, string signLinkerPhone, string signLinkerEmail, ref MessageInfo messageInfo)
        {
            string returnObject = string.Empty;
            bool returnBool = false;
            try
            {
                string Url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "refuseInvention");
                // The same request as ConfirmInvention, sent to the refuseInvention method without
                // the joint-bidding fields; failures are logged and give false.
                string strPara = string.Format("&userName={0}&accessToken={1}&id={2}&stageIds={3}&fileId={4}&contact={5}&phone={6}&email={7}&signLinker={8}&signLinkerPhone={9}&signLinkerEmail={10}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, inventsInfoId, stageIds, fileId, contact, phone, email, signLinker, signLinkerPhone, signLinkerEmail);
                returnBool = commonServiceNormal.GetResult(Url, strPara, ref returnObject, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-拒绝邀请失败", ex);
            }
            return returnBool;
        }
    }
}
