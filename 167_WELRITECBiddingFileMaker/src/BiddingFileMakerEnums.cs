/*
 * Declares a set of file node kinds, each a distinct power of two so kinds combine with bitwise
 * OR, and an enum for which signing buttons are shown.
 */
namespace WELRITEC.BiddingFileMaker
{
    using System;
    using System.Runtime.InteropServices;

    [Flags, Serializable, ComVisible(true)]
    public enum FileNodeAttributes
    {
        Announcement = 0x40,
        Attatchment = 4,
        AttatchmentFolder = 2,
        BiddingFile = 1,
        Bill = 0x10,
        BillReport = 0x20,
        DocumentStructure = 8,
        Inquiry = 0x80,
        PurchaseFile = 0x100,
        BiddingNotice = 0x200,
        BulletinFile = 0x400
    }

    /// <summary>
    /// 底部按扭可见性枚举
    /// </summary>
    public enum SignBtnVisibleEnum
    {
        signNull = 0,
        onlyCASign = 1,
        onlyScanSign = 2,
        /// <summary>
        /// Its value 3 equals onlyCASign | onlyScanSign.
        /// </summary>
        CaScanALL = 3,
    }
}
