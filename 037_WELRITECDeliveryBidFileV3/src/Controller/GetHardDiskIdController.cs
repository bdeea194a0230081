using System;
using System.Linq;
using WELRITEC.BaseModel;
using System.Runtime.InteropServices;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    #region 公用结构体、枚举
    /// <summary>
    /// 用于存储相关参数的公用结构体
    /// </summary>
    [Serializable]
    public struct HardDiskInfo
    {
        /// <summary>
        /// 硬盘模块号 
        /// </summary>
        public string ModuleNumber;

        /// <summary>
        /// 固件 
        /// </summary>
        public string Firmware;

        /// <summary>
        /// 硬盘序列号
        /// </summary>
        public string SerialNumber;

        /// <summary>
        /// 硬盘容量
        /// </summary>
        public uint Capacity;
    }
    #region

    /// <summary>
    /// Pack = 1 removes padding, so fields sit back to back in declared order. Changing the order,
    /// a type or an array size changes the marshalled byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SendCmdInParams
    {
        public uint cBufferSize;                                   // Buffer size in bytes
        public IdeRegs irDriveRegs;                                // Structure with drive register values.
        public byte bDriveNumber;                                  // Physical drive number to send command to (0,1,2,3).
        /// <summary>
        /// ByValArray with SizeConst marshals the array inline as exactly that many elements, here
        /// 3 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] bReserved;                                   // Bytes reserved.
        /// <summary>
        /// Four uints are marshalled inline as 16 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] dwReserved;                                  // DWORDs reserved.
        public byte bBuffer;                                       // Input buffer.
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SendCmdOutParams
    {
        public uint cBufferSize;                                   // Size of bBuffer in bytes
        public DriverStatus DriverStatus;                          // Driver status structure.
        /// <summary>
        /// IdSector is embedded inline, so this struct's size depends on IdSector's own layout.
        /// </summary>
        public IdSector bBuffer;                                   // Buffer of arbitrary length in which to store the data read from the drive.
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DriverStatus
    {
        public byte bDriverError;                                  // Error code from driver, or 0 if no error.
        public byte bIDEStatus;                                    // Contents of IDE Error register.
                                                                   // Only valid when bDriverError is SMART_IDE_ERROR.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bReserved;                                   // Reserved for future expansion.
        /// <summary>
        /// Two uints take 8 bytes, so DriverStatus totals 1 + 1 + 2 + 8 = 12 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] dwReserved;                                  // Reserved for future expansion.
    }
    #endregion

    #endregion
}
