/*
 * A parameterless delegate matching DeviceChangeEvent, kept hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ValriNor
{
    [ComVisible(false)]
    public delegate void _ICertMgrEvents_DeviceChangeEventEventHandler();
}
