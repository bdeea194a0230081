/*
 * Subject type whose two overrides have empty bodies, so calling either leaves the files and the
 * passed BidPriceTableItemInfo unchanged.
 */
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.Subject
{
    /// <summary>
    /// 设备标表-设备材料一览表
    /// </summary>
    public class SubjectEquipmentAndMaterial : SubjectBase
    {
        public override void CopyTemplateFileByType(BidPriceTableItemInfo bpti)
        {
        }

        public override void GetSubjectItemsAndUpdateXmlFile(BidPriceTableItemInfo bpti)
        {
        }
    }
}
