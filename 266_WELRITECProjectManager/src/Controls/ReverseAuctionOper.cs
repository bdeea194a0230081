/*
 * Declares a COM-visible, serializable flags enumeration whose only member, ecoLook, takes bit
 * value 1.
 */
namespace WELRITEC.ProjectManager.Controls
{
    using System;
    using System.Runtime.InteropServices;

    [Flags, Serializable]
    [ComVisible(true)]
    internal enum ReverseAuctionOper
    {
        ecoLook = 1
    }
}
