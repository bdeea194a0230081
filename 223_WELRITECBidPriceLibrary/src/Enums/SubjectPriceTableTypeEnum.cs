/*
 * Subject table kinds: defaultType is 0, device is 1 and Material is 2.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum SubjectPriceTableTypeEnum
    {
        //标段单元默认的专业标段
        defaultType = 0,
        //装置包
        device = 1,
        //材质包
        Material=2
    }
}
