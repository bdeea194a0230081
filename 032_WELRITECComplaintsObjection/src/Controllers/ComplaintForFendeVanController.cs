/*
 * Sends a supplier's complaint actions to the remote complaint and complaint-reply endpoints and
 * returns their results. These actions are creating a complaint, listing complaints and replies
 * with or without paging, replying to or editing a reply, recalling, listing the suppliers
 * registered on a pack, and reading one complaint. Every method joins a configured controller base
 * URL with an endpoint name, formats a parameter string whose pairs each begin with '&', and hands
 * both to the ICommonServiceNormal taken from CommonServiceNormalFactory when the instance is
 * built. The login account, the access token and, for most calls, the current tender numbers are
 * read from the shared Consts state at call time, so login and tender selection must be in place
 * before any call. Messages from the service come back through the ref lInfo string, and list
 * results get a 1-based display Index before they are returned.
 */
using System;
using System.Collections.Generic;
using Consts = WELRITEC.ComplaintsObjection.Common.Consts;
using WELRITEC.CommonService;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using Comm.Library;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.BaseModel;

namespace WELRITEC.ComplaintsObjection.Controllers
{
	/// <summary>
	/// Carries one supplier's id and name as deserialized from the getSupplierRegisterByPackId
	/// response in GetSupplierRegisterByPackId.
	/// </summary>
	public class SupplierRegisterInfo
	{
		public string SupplierId { get; set; }
		public string SupplierName { get; set; }
	}

	/// <summary>
	/// Reached only through Instance, since the constructor is private.
	/// </summary>
	public class ComplaintForFendeVanController
	{
		private static object _obj = new object();
		private static ComplaintForFendeVanController instance = null;
		/// <summary>
		/// Double-checked locking: the outer null test skips the lock once the instance exists, and
		/// the inner test inside the lock stops a thread that waited on the lock from building a
		/// second instance.
		/// </summary>
		public static ComplaintForFendeVanController Instance
		{
			get
			{
				if (instance == null)
				{
					lock (_obj)
					{
						if (instance == null)
						{
							instance = new ComplaintForFendeVanController();
						}
					}
				}
				return ComplaintForFendeVanController.instance;
			}
		}

		/// <summary>
		/// Service client used by every request method; it is set once in the constructor and
		/// shared by all callers of the singleton.
		/// </summary>
		private ICommonServiceNormal commonServiceNormal = null;
		private ComplaintForFendeVanController()
		{
			commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
		}

		/// <summary>
		/// 创建投诉
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal bool CreatComplain(string packCode, string packId, string packName, string packNo, string title, string reasonAndBasic, string linker, string linkerPhone, string appeal, string complainAttachmentId, string id, string complainSupplierIds, string complainSupplierNames, string deleFileId, string retainFileId, string objectionQuestionOptions, string remark, ref string lInfo)
		{
			// The endpoint is supplierAddComplain on the complaint controller base URL.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
				"supplierAddComplain");
			// stageId is always sent empty here, and complainAttachmentId goes out as fileId. The
			// pack, supplier and file-id strings are inserted as given, while
			// objectionQuestionOptions and remark fall back to empty text when null.
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&tenderId={4}&tenderName={5}&stageId={6}&title={7}&reasonAndBasic={8}&linker={9}&linkerPhone={10}&appeal={11}&fileId={12}&packCode={13}&packId={14}&packNo={15}&packName={16}&id={17}&complainSupplierIds={18}&complainSupplierNames={19}&deleFileId={20}&retainFileId={21}&objectionQuestionOptions={22}&remark={23}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				Consts._tenderProjectPacks.TenderNoNumber,
				Consts._tenderProjectPacks.TenderNo,
				Consts._tenderProjectPacks.TenderId,
				Consts._tenderProjectPacks.TenderName,
				string.Empty, title, reasonAndBasic, linker, linkerPhone, appeal, complainAttachmentId, 
				packCode, packId, packNo, packName, id, complainSupplierIds, complainSupplierNames, deleFileId, 
				retainFileId, objectionQuestionOptions ?? "", remark ?? "");
			// A fresh MessageInfo is passed by ref only to satisfy GetResult; whatever the service
			// writes into it is not returned, so callers see only the bool and lInfo.
			MessageInfo messageInfo = new MessageInfo();
			return this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);
		}

		/// <summary>
		/// 获取投诉列表
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal List<TenderComplainInfo> GetComplainList(string stageId,ref string lInfo)
		{
            // Same getComplainList endpoint as the paged overload, but without pageSize or pageNo,
            // and read with GetResultNoPage so no PageInfo is filled.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
                "getComplainList");
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&stageId={4}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                Consts._tenderProjectPacks.TenderNoNumber,
                Consts._tenderProjectPacks.TenderNo,
                stageId);
            // lInfo is cleared before the call so that any text in it afterwards comes from this
            // request.
            lInfo = "";
            MessageInfo messageInfo = new MessageInfo();

            List<TenderComplainInfo> complainInfoList = this.commonServiceNormal.GetResultNoPage<List<TenderComplainInfo>>(url, param, ref lInfo, ref messageInfo);

            // A null result skips numbering and is returned as null, so callers must check for it.
            if (complainInfoList!=null)
            {
                // Numbers rows from 1 in list order; walking backwards gives the same result, e.g.
                // three rows get "1", "2", "3".
                for(int i=complainInfoList.Count-1;i>=0;i--)
                {
                    complainInfoList[i].Index = (i+1).ToString();
                }
            }

            return complainInfoList;
		}

        /// <summary>
        /// 获取分页的投诉列表
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        internal List<TenderComplainInfo> GetComplainList(string stageId,string pageSize, string pageIndex,ref PageInfo pageInfo, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
                "getComplainList");
            // pageIndex is sent under the name pageNo, and both paging values go out as the
            // strings given.
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&stageId={4}&pageSize={5}&pageNo={6}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                Consts._tenderProjectPacks.TenderNoNumber,
                Consts._tenderProjectPacks.TenderNo,
                stageId,
                pageSize, 
                pageIndex);
            lInfo = "";
            MessageInfo messageInfo = new MessageInfo();

            // The paged GetResult overload also fills the caller's pageInfo from the response.
            List<TenderComplainInfo> complainInfoList = this.commonServiceNormal.GetResult<List<TenderComplainInfo>>
                (url, param,ref pageInfo, ref lInfo, ref messageInfo);

            if (complainInfoList!=null)
            {
                // Offset of the first row on this page, so numbering continues across pages:
                // pageIndex "3" and pageSize "10" give 20, and the rows are numbered "21" onward.
                // A non-numeric pageIndex or pageSize throws FormatException here, after the
                // request has already been made.
                int location = (Convert.ToInt32(pageIndex) - 1) * Convert.ToInt32(pageSize);
                for (int i = 0;i < complainInfoList.Count;i++)
                {
                    complainInfoList[i].Index = (location + i + 1).ToString();
                }
            }

            return complainInfoList;
        }

		/// <summary>
		/// 获取投诉回复列表
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal List<ComplaintReplyInfo> GetComplainReplyList(string complainId, ref string lInfo)
		{
			// Reply calls use the complaint-reply controller base URL rather than the complaint
			// one, and they send only complainId, with no tender numbers.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainReplyControllerUrl(),
				"getComplainReplyList");
			string param = string.Format("&userName={0}&accessToken={1}&complainId={2}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				complainId);
            lInfo = "";

            MessageInfo messageInfo = new MessageInfo();
            List<ComplaintReplyInfo> complainReplyInfoList = this.commonServiceNormal.GetResultNoPage<List<ComplaintReplyInfo>>(url, param,
                ref lInfo, ref messageInfo);

            // Same 1-based numbering as the unpaged complaint list; a null list is returned
            // unchanged.
            if (complainReplyInfoList != null)
            {
                for (int i= complainReplyInfoList.Count-1;i>=0;i--)
                {
                    complainReplyInfoList[i].Index = (i + 1).ToString();
                }
            }

            return complainReplyInfoList;

		}

        /// <summary>
        /// 投诉回复列表
        /// </summary>
        /// <param name="complainId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        internal List<ComplaintReplyInfo> GetComplainReplyList(string complainId, string pageSize, string pageIndex, ref PageInfo pageInfo, ref string lInfo)
        {
            // Paged variant of the reply list: it sends pageIndex as pageNo and fills pageInfo.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainReplyControllerUrl(),
                "getComplainReplyList");
            string param = string.Format("&userName={0}&accessToken={1}&complainId={2}&pageSize={3}&pageNo={4}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                complainId,
                pageSize, 
                pageIndex);
            lInfo = "";

            MessageInfo messageInfo = new MessageInfo();
            List<ComplaintReplyInfo> complainReplyInfoList = this.commonServiceNormal.GetResult<List<ComplaintReplyInfo>>(url, param,
                ref pageInfo, ref lInfo, ref messageInfo);

            if (complainReplyInfoList != null)
            {
                // Same page offset as the paged complaint list, e.g. pageIndex "2" and pageSize
                // "15" give 15, so the first reply on this page is numbered "16".
                int localtion = (Convert.ToInt32(pageIndex) - 1) * Convert.ToInt32(pageSize);
                for (int i = 0; i < complainReplyInfoList.Count; i++)
                {
                    complainReplyInfoList[i].Index = (localtion + i + 1).ToString();
                }
            }

            return complainReplyInfoList;

        }

		/// <summary>
		/// 创建投诉回复
		/// </summary>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal bool ReplyComplain(string replyContent,string complainId,string replyAttachmentId, ref string lInfo)
		{
			// Creates a reply through replyComplain; replyAttachmentId goes out as fileId.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainReplyControllerUrl(),
				"replyComplain");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&replyContent={4}&complainId={5}&fileId={6}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				Consts._tenderProjectPacks.TenderNoNumber,
				Consts._tenderProjectPacks.TenderNo,
                replyContent,
                complainId,
                replyAttachmentId);

			MessageInfo messageInfo = new MessageInfo();
			return this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);

		}

        /// <summary>
        /// 回复投诉的编辑功能
        /// </summary>
		/// <param name="replyContent"></param>
		/// <param name="complainId"></param>
        /// <param name="replyId"></param>
		/// <param name="replyAttachmentId"></param>
        /// <param name="deleFileId"></param>
        /// <param name="retainFileId"></param>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal bool ReplyComplain(string replyContent, string complainId,string replyId, string replyAttachmentId,
            string deleFileId,string retainFileId,ref string lInfo)
		{
			// Same replyComplain endpoint as the create overload, but replyId is sent as id,
			// together with deleFileId and retainFileId, so the server receives which reply to
			// change and the two file-id values.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainReplyControllerUrl(),
				"replyComplain");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&replyContent={4}&complainId={5}&id={6}&fileId={7}&deleFileId={8}&retainFileId={9}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				Consts._tenderProjectPacks.TenderNoNumber,
				Consts._tenderProjectPacks.TenderNo,
                replyContent,
                complainId,
                replyId,
                replyAttachmentId,
                deleFileId,
                retainFileId);

			MessageInfo messageInfo = new MessageInfo();
			return this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);

		}

		/// <summary>
		/// 撤销投诉
		/// </summary>
		/// <param name="complainId"></param>
		/// <param name="lInfo"></param>
		/// <returns></returns>
		internal bool RecallObjectionByObjectionId(string complainId, string complainReplyId,string operationType, ref string lInfo)
		{
			// Recall goes to recallObjectionByObjectionId on the complaint controller URL and
			// sends complainId, complainReplyId and operationType as given.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
				"recallObjectionByObjectionId");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&complainId={4}&complainReplyId={5}&operationType={6}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				Consts._tenderProjectPacks.TenderNoNumber,
				Consts._tenderProjectPacks.TenderNo,
				complainId,
                complainReplyId,
                operationType);
			lInfo = "";
			MessageInfo messageInfo = new MessageInfo();
			bool result = this.commonServiceNormal.GetResult(url, param, ref lInfo, ref messageInfo);

			return result;
		}

        /// <summary>
        /// 获取当前投标标段的对打标供应商列表
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
		internal List<SupplierRegisterInfo> GetSupplierRegisterByPackId(string packId, ref string lInfo)
		{
			// Lists the suppliers registered on packId within the current tender.
			string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
				"getSupplierRegisterByPackId");
			string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&packId={4}",
				Consts.MeberShip.LoginAccount.LoginAccount,
				Consts.MeberShip.LoginAccount.AccessToken,
				Consts._tenderProjectPacks.TenderNoNumber,
				Consts._tenderProjectPacks.TenderNo,
				packId);
            lInfo = "";
            MessageInfo messageInfo = new MessageInfo();
            List<SupplierRegisterInfo> supplierRegisterInfoList = commonServiceNormal.GetResultNoPage
                <List<SupplierRegisterInfo>>(url, param, ref lInfo, ref messageInfo);
            // A null result becomes an empty list, so callers can bind or iterate without a null
            // check; any message stays in lInfo.
            return supplierRegisterInfoList ?? new List<SupplierRegisterInfo>();
		}

        /// <summary>
        /// 获取当前投诉的详细信息
        /// </summary>
        /// <param name="complainId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        internal TenderComplainInfo GetComplainDetail(string complainId, ref string lInfo)
        {
            // complainId is sent under the name id, and the detail object is returned as
            // deserialized, which may be null.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetComplainControllerUrl(),
                "getComplainDetail");
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&tenderNo={3}&id={4}",
                Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken,
                Consts._tenderProjectPacks.TenderNoNumber,
                Consts._tenderProjectPacks.TenderNo,
                complainId);

            lInfo = "";
            MessageInfo messageInfo = new MessageInfo();

            TenderComplainInfo complainDetail =
                this.commonServiceNormal.GetResultNoPage<TenderComplainInfo>(url, param, ref lInfo, ref messageInfo);
            return complainDetail;
        }
    }
}
