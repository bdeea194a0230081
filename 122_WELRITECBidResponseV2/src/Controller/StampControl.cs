/*
 * Declares structures for native interop around IDE drive commands, plus a managed holder for
 * drive identity values. The input and output structures use sequential layout with Pack = 1, so
 * fields follow each other with no padding. Their size therefore depends on the exact field order
 * and types, including the nested IdeRegs, DriverStatus and IdSector values.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// Pack = 1 removes alignment padding, so reordering or resizing any field changes the native
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SendCmdInParams                 //输入信息结构   
    {
        public uint cBufferSize;                  //Buffer大小    
        public IdeRegs irDriveRegs;               //IDE寄存器    
        public byte bDriveNumber;                 //物理驱动器号    
        /// <summary>
        /// ByValArray with SizeConst = 3 marshals this array inline as exactly three bytes, not as
        /// a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] bReserved;                   // Reserved for future expansion.   
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] dwReserved;                 // For future use.   
        public byte bBuffer;                      // Input buffer.  
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DriverStatus                    //驱动器状态结构   
    {
        public byte bDriverError;                 //驱动器返回成功或失败    
        public byte bIDEStatus;                   //IDE状态寄存器    
        /// <summary>
        /// Marshalled inline as two bytes, followed by two inline uints.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bReserved;                   //保留字    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] dwReserved;                 //保留字   
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SendCmdOutParams                //输出信息结构   
    {
        public uint cBufferSize;                  //Buffer大小    
        public DriverStatus DriverStatus;         //驱动器状态    
        public IdSector bBuffer;                  //输出Buffer    
    }

    /// <summary>
    /// Not laid out for interop: a serializable managed struct whose string fields hold text
    /// values.
    /// </summary>
    [Serializable]
    public struct HardDiskInfo
    {
        //模组号    
        public string ModuleNumber;
        //固件    
        public string Firmware;
        //序列号    
        public string SerialNumber;
        //容量    
        public uint Capacity;
    }
}
