/*
 * Gets tender data from the project service and compares tender snapshots. The singleton builds
 * one service proxy. GetProjectInfoByTenderNoNumber and GetValueFormPlatform use it to post the
 * logged-in account's name and access token. A successful project lookup is stored in the shared
 * ProjectManagerCommonInfo Consts and saved through RecentProjectController. IsSameTender
 * binary-serializes two TenderProjectPacks and compares the bytes. It leaves the result in the
 * public isSameTender field instead of returning it. HasSameValue compares the same stored pair
 * property by property through reflection.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProjectManager.Common;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using WELRITEC.Membership;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.ProjectManagerCommonInfo;


namespace WELRITEC.ProjectManager.Controller
{
    /// <summary>
    /// Singleton for tender lookups. Its constructor creates the service proxy once.
    /// </summary>
    class TenderInfoController
    {
        private static readonly object _obj = new object();
        private static TenderInfoController instance = null;
        public static TenderInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    // The null check is repeated inside the lock, so only one instance and one
                    // service proxy are created.
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TenderInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        #region 字段
        /// <summary>
        /// Service proxy created once in the constructor and shared by every request this
        /// controller makes.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        #endregion

        private TenderInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Returns null without calling the service when nobody is logged in. Otherwise the service
        /// fills messageInfo and returns the packs or null.
        /// </summary>
        internal TenderProjectPacks GetProjectInfoByTenderNoNumber(string tenderNoNumber,string stageType,ref MessageInfo messageInfo)
        {
            // Passed by ref only because the service signature requires it.
            string proessInstId = "";
            TenderProjectPacks tenderProjectPacks = null;
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string url = "";
                url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getProjectBaseInfoByTenderNoNumber");
                // The form body starts with '&', for example
                // "&userName=u&accessToken=t&tenderNoNumber=N1&stageType=S".
                string postData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                        Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber, stageType);
                tenderProjectPacks = commonServiceNormal.GetResultNoPage<TenderProjectPacks>(url, postData, ref proessInstId, ref messageInfo);
                // Only a non-null result replaces the shared project and the recent-project
                // record, so a failed lookup keeps the previous shared value.
                if (tenderProjectPacks != null)
                {
                    WELRITEC.ProjectManagerCommonInfo.Common.Consts.tenderProjectPacks = tenderProjectPacks;
                    RecentProjectController.Instance.SaveProjectInfo(tenderProjectPacks);
                }
            }
            return tenderProjectPacks;
        }

        /// <summary>
        /// 是否有包已经开启开标阶段
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <returns></returns>
        public bool HasPackStartTwoStage(TenderProjectPacks tenderProjectPacks)
        {
            bool hasStarted;
            try
            {
                // A pack counts as started only when IsStartTwoStage is exactly "01". A null
                // PackInfoList gives false. A null argument throws, and the catch below also turns
                // that into false.
                hasStarted = tenderProjectPacks.PackInfoList != null && tenderProjectPacks.PackInfoList.Find(x => x.IsStartTwoStage == "01") != null;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目详情-获取是否有包开启招标阶段失败",ex);
                hasStarted = false;
            }
            return hasStarted;
        }

        /// <summary>
        /// 是否同一个项目
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="tenderProjectPacksTemp"></param>
        public void IsSameTender(TenderProjectPacks tenderProjectPacks, TenderProjectPacks tenderProjectPacksTemp)
        {
            // With either argument null the method returns at once; isSameTender is then true only
            // when both are null.
            if (tenderProjectPacks == null || tenderProjectPacksTemp == null)
            {
                isSameTender = tenderProjectPacks == tenderProjectPacksTemp;
                return;
            }

            try
            {
                // Starts as true and is set to false at the first difference found.
                this.isSameTender = true;
                // Stores the pair in fields so that HasSameValue can read the values without
                // parameters.
                this.tenderProjectPacks = tenderProjectPacks;
                tenderProjectPacks2 = tenderProjectPacksTemp;
                byte[] persistTenderPack ;
                byte[] persistTenderPackTmp ;

                using (System.IO.MemoryStream mStream1 = new System.IO.MemoryStream())
                {
                    System.Runtime.Serialization.IFormatter formatter1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter1.Serialize(mStream1, tenderProjectPacks);
                    persistTenderPack = mStream1.GetBuffer();
                }

                using (System.IO.MemoryStream mStream2 = new System.IO.MemoryStream())
                {
                    System.Runtime.Serialization.IFormatter formatter2 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter2.Serialize(mStream2, tenderProjectPacksTemp);
                    persistTenderPackTmp = mStream2.GetBuffer();
                }

                // Different serialized lengths mean different snapshots, with no byte scan needed.
                if (persistTenderPack.Length != persistTenderPackTmp.Length)
                    isSameTender = false;
                else
                {
                    // Compares byte by byte and stops at the first mismatch.
                    for (int i = 0; i < persistTenderPack.Length; i++)
                    {
                        if (persistTenderPack[i] != persistTenderPackTmp[i])
                        {
                            isSameTender = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目管理-判断是否同一项目失败",ex);
                // A serialization failure, such as a type that is not serializable, counts as not
                // the same.
                isSameTender = false;
            }
        }

        /// <summary>
        /// Result of the last IsSameTender call. It starts true and stays true until a call sets
        /// it, and callers must read it right after calling.
        /// </summary>
        public bool isSameTender = true;
        private TenderProjectPacks tenderProjectPacks = null;
        private TenderProjectPacks tenderProjectPacks2 = null;

        /// <summary>
        /// For each property in the first array, it searches the second array for a property with
        /// the same name. Only properties that carry an attribute whose type name is
        /// JsonPropertyAttribute are compared. Their values are read from tenderProjectPacks and
        /// tenderProjectPacks2. The first mismatch clears isSameTender and ends the scan. An
        /// exception on one pair is logged and the scan goes on.
        /// </summary>
        private void HasSameValue(System.Reflection.PropertyInfo[] property, System.Reflection.PropertyInfo[] property2)
        {
            foreach (System.Reflection.PropertyInfo propertyInfo in property)
            {
                bool isObject = false;
                foreach (System.Reflection.PropertyInfo propertyInfo2 in property2)
                {
                    try
                    {
                        if (propertyInfo.Name == propertyInfo2.Name)
                        {
                            foreach (object attribute in propertyInfo.GetCustomAttributes(false))
                            {
                                // The match is on the type name only, so an attribute class with
                                // that name from any namespace counts.
                                if (attribute.GetType().Name == "JsonPropertyAttribute")
                                {
                                    isObject = true;
                                    break;
                                }
                            }
                            // When the names match but the property has no JSON attribute, the
                            // search stops and moves to the next outer property.
                            if (!isObject)
                                break;
                            if (propertyInfo.PropertyType == typeof(string))
                            {
                                // A null string in the first snapshot is skipped instead of
                                // compared.
                                if (propertyInfo.GetValue(tenderProjectPacks, null) == null) break;
                            }
                            IList<object> tempObj = propertyInfo.GetValue(tenderProjectPacks, null) as IList<object>;
                            if (tempObj != null) foreach (object obj in tempObj) { }
                            if (!propertyInfo.GetValue(tenderProjectPacks, null).Equals(propertyInfo2.GetValue(tenderProjectPacks2, null)))
                            {
                                isSameTender = false;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("项目管理-判断是否同一项目失败",ex);
                    }
                }
            }
        }

        /// <summary>
        /// 从交易平台系统服务获取value
        /// </summary>
        /// <param name="requestKey"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal string GetValueFormPlatform(string requestKey, ref MessageInfo messageInfo)
        {
            // Returns "" when nobody is logged in or when the request throws. Otherwise it returns
            // whatever the service gives.
            try
            {
                if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
                {
                    string url = "";
                    // requestKey is appended directly to the settings URL with no separator added,
                    // so the configured URL must already end where the key begins.
                    url = SettingConfig.SystemConfigManager().GetSettingsValueUrl() + requestKey;
                    string postData = string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken);
                    return commonServiceNormal.GetResultString(url, postData, ref messageInfo);
                }
                return "";
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("从平台返回定义好的 " + requestKey + "的value值发生错误",ex);
                return "";
            }
        }
    }
}
