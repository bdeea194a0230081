/*
 * Declares the five application operations that ApplyService implements and ApplyServiceFactory
 * hands out. The boolean methods report success. The ref string parameters of
 * SubmitProjectApplyInfo and CheckCanApply carry the server message back, and they can keep the
 * caller's value when the request itself fails. Both list methods return null when the request
 * fails and an empty list when the server reports failure, so callers must tell these two cases
 * apart.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ApplyService.Model;

namespace WELRITEC.ApplyService
{
    public interface IApplyService
    {
        /// <summary>
        /// 提交报名信息
        /// </summary>
        bool SubmitProjectApplyInfo(string userName, string accessToken, string password, string bulletinId,
            string signUpRelationId, string stageType, string packCodes,string linkman,
             string idCard, string mail, string phoneNum, string zipCode, string address, string bulletinType, string historyAttachmentFileIds,  ref string lInfo);
        
        /// <summary>
        /// 获取已经提交的报名信息
        /// </summary>
        List<ApplyInfo> GetApplyInfoListByBulletinId(string userName, string accessToken, string password, string bulletinId);

        /// <summary>
        /// 获取已经提交的报名信息
        /// </summary>
        /// <param name="tenderNoNumber">历史标书编号</param>
        List<ApplyInfo> GetApplyInfoListByTenderNoNumber(string userName, string accessToken, string password, string tenderNoNumber, string stageType, string stageId);

        /// <summary>
        /// 判断是否可以报名
        /// </summary>
        bool CheckCanApply(string userName, string accessToken, string password, String bulletinId, ref string linfo);

        /// <summary>
        /// 撤销报名
        /// </summary>
        bool UndoApplyInfo(string userName, string password, string applyCode);
    }
}
