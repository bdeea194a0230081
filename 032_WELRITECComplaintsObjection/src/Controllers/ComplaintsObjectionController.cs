/*
 * Wraps the bidder objection endpoints. These cover a keyword-filtered paged list, a request call
 * that returns a string through GetResultString, the full objection submission, a detail lookup, a
 * recall, and the option list for objection questions. Each method joins a configured base URL
 * with an endpoint name: the bidder objection URL, or the objection type URL for the option list.
 * It then formats '&'-prefixed parameters that start with the login account and access token from
 * Consts, and sends them through the ICommonServiceNormal taken once in the private constructor.
 * The caller supplies tenderNoNumber and its own MessageInfo by ref, so the service's message
 * object reaches the caller alongside lInfo.
 */
using System.Collections.Generic;

using Consts = WELRITEC.ComplaintsObjection.Common.Consts;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.CommonService;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;

namespace WELRITEC.ComplaintsObjection.Controllers
{
	public class ComplaintsObjectionController
	{
		private static object _obj = new object();
		private static ComplaintsObjectionController instance = null;
		/// <summary>
		/// Double-checked locking: only an access that still finds instance null inside the lock
		/// builds it, and later accesses skip the lock.
		/// </summary>
		public static ComplaintsObjectionController Instance
		{
			get
			{
				if (instance == null)
				{
					lock (_obj)
					{
						if (instance == null)
						{
							instance = new ComplaintsObjectionController();
						}
					}
				}
				return ComplaintsObjectionController.instance;
			}
		}

		private ICommonServiceNormal commonServiceNormal = null;
		private ComplaintsObjectionController()
		{
			commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
		}

		/// <summary>
		/// 获取质疑投诉列表
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal List<ComplaintsObjectionInfo> GetComplaintsObjectionList(string tenderNoNumber, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
		{
			// pageNumber is sent as pageNo and pageInfo is filled by GetResult; the rows returned
			// here get no Index numbering.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(),
			   "listBidderRaiseObjectionPages");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&keyWord={3}&pageSize={4}&pageNo={5}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				tenderNoNumber,
				keyWord,
                pageSize,
                pageNumber);

			List<ComplaintsObjectionInfo> complaintsObjectionInfoList = this.commonServiceNormal.GetResult<List<ComplaintsObjectionInfo>>(url, param,
				ref pageInfo, ref lInfo, ref messageInfo);

			return complaintsObjectionInfoList;
		}

		/// <summary>
		/// 提交质疑投诉的key值
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal string ApplySubmitComplaintsObjection(string tenderNoNumber, string stageIds,string objectionType, string key, ref string lInfo, ref MessageInfo messageInfo)
		{
			// Only tenderNoNumber, stageIds and objectionType are sent as parameters; key is
			// handed to GetResultString separately and is not part of param.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(),
				"applyRaiseObjection");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&objectionType={4}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				tenderNoNumber,
				stageIds,
                objectionType);

			// The returned string is whatever GetResultString derives from the response using key,
			// while lInfo and messageInfo carry any message.
			string keyResult = this.commonServiceNormal.GetResultString(url, param, key, ref lInfo, ref messageInfo);
			return keyResult;
		}

        /// <summary>
        /// 提交质疑投诉
        /// </summary>
        /// <param name="complaintsObjection"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        internal bool SubmitComplaintsObjection(string tenderNoNumber, string stageIds, ComplaintsObjectionInfo complaintsObjection,string fileRelationId,string objectionType, ref string lInfo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(),
                "confirmRaiseObjectionComplete");
            // Most form fields come from complaintsObjection, with its ObjectionId sent as
            // objectionId. tenderNoNumber, stageIds, objectionType and fileRelationId are taken
            // from the method arguments instead of the object.
            string param = string.Format("&userName={0}&accessToken={1}&objectionId={2}&address={3}&grantauthPerson={4}&grantauthPersonEmail={5}&grantauthPersonPhone={6}&legalPerson={7}&legalPersonEmail={8}&legalPersonPhone={9}&objectionMode={10}&objectionType={11}&objectionbasicfactsContent={12}&stageIds={13}&supplierName={14}&tenderName={15}&tenderNo={16}&tenderNoNumber={17}&fileRelationId={18}&title={19}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                complaintsObjection.ObjectionId,
                complaintsObjection.Address,
                complaintsObjection.GrantauthPerson,
                complaintsObjection.GrantauthPersonEmail,
                complaintsObjection.GrantauthPersonPhone,
                complaintsObjection.LegalPerson,
                complaintsObjection.LegalPersonEmail,
                complaintsObjection.LegalPersonPhone,
                complaintsObjection.ObjectionMode,
                objectionType,
                complaintsObjection.ObjectionbasicfactsContent,
                stageIds,
                complaintsObjection.SupplierName,
                complaintsObjection.TenderName,
                complaintsObjection.TenderNo,
                tenderNoNumber,
                fileRelationId,
                complaintsObjection.Title
                );

            bool result = this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);
            return result;
        }

        /// <summary>
        /// 获取当前质疑投诉的详细信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal ComplaintsObjectionInfo GetRaiseObjectionInfoByObjectionId(string Id, ref string lInfo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(),
                 "getRaiseObjectionInfoByObjectionId");
            string param = string.Format("&userName={0}&accessToken={1}&objectionId={2}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                Id);
            // Id is sent as objectionId, and the object is returned as deserialized, possibly
            // null.
            ComplaintsObjectionInfo ret = this.commonServiceNormal.GetResultNoPage<ComplaintsObjectionInfo>(url, param, ref lInfo, ref messageInfo);
            return ret;
        }

        /// <summary>
        /// 撤销投诉质疑
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool RecallRaiseObjectionByObjectionId(string Id, ref string lInfo, ref MessageInfo messageInfo)
        {
            // Recall uses the same objectionId parameter as the detail lookup and reports the
            // outcome through the bool from GetResult.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(),
                "recallRaiseObjectionByObjectionId");
            string param = string.Format("&userName={0}&accessToken={1}&objectionId={2}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                Id);
            bool ret = this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);
            return ret;
        }

        /// <summary>
        /// 获取质疑问题的下拉框的值
        /// </summary>
        /// <param name="groupCode"></param>
        /// <param name="dc"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool GetObjectionTypeList(string groupCode, ref Dictionary<string, object> dc, ref string lInfo, ref MessageInfo messageInfo)
        {
            // Uses the objection type base URL with the typegroup endpoint, not the bidder
            // objection URL used by the other methods.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetObjectionTypeUrl(),
                 "typegroup");
            // The address is built from configuration above, and param sends groupCode.

            string param = string.Format("&userName={0}&accessToken={1}&groupCode={2}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                groupCode);

            // This GetResult overload writes the response values into the caller's dc, and the
            // method returns the bool from GetResult unchanged.
            bool ret = this.commonServiceNormal.GetResult(url, param, ref lInfo,ref dc, ref messageInfo);

            return ret;
        }
	}
}
