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

    public class Pkcs11 : IDisposable
    {
        public Pkcs11(string libraryPath, bool useOsLocking)
        {
            LibraryPath = libraryPath;
        }

        public string LibraryPath { get; private set; }

        public void Dispose()
        {
        }
    }
}
