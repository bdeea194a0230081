/*
 * Completion states of a pack, numbered from 0 in declaration order from UnOpen through Finished,
 * so inserting a member shifts every later value.
 */
using System.Windows.Forms;
using Comm.Controls;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.Internationalized;
using WELRITEC.Res;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public enum FinishStatus
    {
        // 未开标
        UnOpen,
        // 待签名
        UnSign,
        // 解密未开始
        DecryptUnStart,
        UnDecrypt,
        UnConfirm,
        WaitingFinish,
        Finished
    }
}
