/*
 * Declares the five operations the factory hands out. Each takes the caller's login name and
 * access token first and reports the server message or transport error through the ref lInfo
 * argument. The list and detail calls return data or null. The apply, submit and recall calls
 * return success flags, and apply also fills the ref relation id.
 */
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.BaseModel;
using System.Collections.Generic;

namespace WELRITEC.ComplaintsObjectionService
{
    public interface IComplaintsObjectionService
    {
        List<ComplaintsObjectionInfo> GetComplaintsObjectionList(string userName, string accessToken, string tenderNoNumber, string keyWord, string pageSize, string pageNo, ref PageInfo pageInfo, ref string lInfo);
        bool ApplySubmitComplaintsObjection(string userName, string accessToken, string tenderNoNumber, string stageIds, ref string relationId, ref string lInfo);
        bool SubmitComplaintsObjection(string userName, string accessToken, string tenderNoNumber, string stageIds, ComplaintsObjectionInfo complaintsObjection, string fileRelationId, ref string lInfo);
        ComplaintsObjectionInfo GetRaiseObjectionInfoByObjectionId(string loginAccount, string accessToken, string Id, ref string lInfo);
        bool RecallRaiseObjectionByObjectionId(string loginAccount, string accessToken, string Id, ref string lInfo);
    }
}
