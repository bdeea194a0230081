using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 读取物理硬盘的识别信息（SMART IDENTIFY，\\.\PhysicalDriveN）
    /// </summary>
    internal static class HardDiskInfoUtil
    {
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_READ = 0x1;
        private const uint FILE_SHARE_WRITE = 0x2;
        private const uint OPEN_EXISTING = 3;
        private const uint DFP_RECEIVE_DRIVE_DATA = 0x0007C088;
        private const byte IDE_ATA_IDENTIFY = 0xEC;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes,
            uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, ref SendCmdInParams lpInBuffer, uint nInBufferSize,
            ref SendCmdOutParams lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 第driveIndex块硬盘的型号、固件版本、序列号和容量；读不到时抛出异常
        /// </summary>
        public static HardDiskInfo GetHddInfo(byte driveIndex)
        {
            IntPtr handle = CreateFile(@"\\.\PhysicalDrive" + driveIndex, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE,
                IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            if (handle == IntPtr.Zero || handle == new IntPtr(-1))
            {
                throw new Exception("无法打开硬盘" + driveIndex);
            }
            try
            {
                SendCmdInParams inParam = new SendCmdInParams();
                SendCmdOutParams outParam = new SendCmdOutParams();
                uint bytesReturned = 0;
                inParam.cBufferSize = 512;
                inParam.irDriveRegs.bFeaturesReg = 0;
                inParam.irDriveRegs.bSectorCountReg = 1;
                inParam.irDriveRegs.bSectorNumberReg = 1;
                inParam.irDriveRegs.bCylLowReg = 0;
                inParam.irDriveRegs.bCylHighReg = 0;
                inParam.irDriveRegs.bDriveHeadReg = (byte)(0xA0 | ((driveIndex & 1) << 4));
                inParam.irDriveRegs.bCommandReg = IDE_ATA_IDENTIFY;
                inParam.bDriveNumber = driveIndex;
                if (!DeviceIoControl(handle, DFP_RECEIVE_DRIVE_DATA, ref inParam, (uint)Marshal.SizeOf(inParam), ref outParam,
                    (uint)Marshal.SizeOf(outParam), ref bytesReturned, IntPtr.Zero))
                {
                    throw new Exception("读取硬盘信息失败" + driveIndex);
                }
                HardDiskInfo info = new HardDiskInfo();
                info.ModuleNumber = Swapped(outParam.bBuffer.sModelNumber);
                info.Firmware = Swapped(outParam.bBuffer.sFirmwareRev);
                info.SerialNumber = Swapped(outParam.bBuffer.sSerialNumber);
                info.Capacity = outParam.bBuffer.ulTotalAddressableSectors / 2 / 1024;
                return info;
            }
            finally
            {
                CloseHandle(handle);
            }
        }

        /// <summary>
        /// ATA字符串按字交换高低字节
        /// </summary>
        private static string Swapped(byte[] bytes)
        {
            byte[] copy = (byte[])bytes.Clone();
            for (int i = 0; i + 1 < copy.Length; i += 2)
            {
                byte b = copy[i];
                copy[i] = copy[i + 1];
                copy[i + 1] = b;
            }
            return Encoding.ASCII.GetString(copy).Trim();
        }
    }
}
