/*
 * A sequentially laid out value struct for passing data to native Windows calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    [XmlType("WindowsMessageItem")]
    public struct WindowsMessageItem
    {
        public IntPtr dwData;

        public int cbData;

        /// <summary>
        /// Passed to native code as a pointer to an ANSI null-terminated string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
