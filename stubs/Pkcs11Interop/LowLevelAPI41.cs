// Stand-in for Pkcs11Interop 4.x (Net.Pkcs11Interop.LowLevelAPI41): the module's C_ functions 149
// and 139 call, over the software key (Token.cs).
using System;
using Net.Pkcs11Interop.Common;

namespace Net.Pkcs11Interop.LowLevelAPI41
{
    public struct CK_VERSION
    {
        public byte[] Major;
        public byte[] Minor;
    }

    public struct CK_SLOT_INFO
    {
        public byte[] SlotDescription;
        public byte[] ManufacturerId;
        /// <summary>CKF_TOKEN_PRESENT (1) while the key is in.</summary>
        public uint Flags;
        public CK_VERSION HardwareVersion;
        public CK_VERSION FirmwareVersion;
    }

    public class Pkcs11 : IDisposable
    {
        public Pkcs11(string libraryPath, bool useOsLocking)
        {
            LibraryPath = libraryPath;
        }

        public string LibraryPath { get; private set; }

        public CKR C_GetSlotInfo(uint slotId, ref CK_SLOT_INFO info)
        {
            if (slotId != Token.SlotId) return CKR.CKR_ARGUMENTS_BAD;
            info.Flags = Token.Present ? 1u : 0u;
            return CKR.CKR_OK;
        }

        public void Dispose()
        {
        }
    }
}
