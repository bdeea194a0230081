/*
 * Groups the values sent when saving a tender bulletin's extended information. Every member is a
 * public field with no attribute, so Json.NET serializes each one under exactly its lowercase
 * name. packIds is the only collection.
 */
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class SaveTenderBulletinExpandInfoParamater
    {
        public string tenderId;
        public string bulletinId;
        public string invitationId;
        public string buildAddressCode;
        public string buildAddress;
        public string buildDetailAddress;
        public string planConstructionPeriod;
        public string tenderScale;
        public string tenderingArea;
        public string bulletinPublishMethod;
        public string invitationPublishMethod;
        public string isPublishTenderScale;
        public string tenderSurvey;
        public List<string> packIds;
    }
}
