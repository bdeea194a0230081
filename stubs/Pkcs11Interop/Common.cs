// Stand-in for Pkcs11Interop 4.x (Net.Pkcs11Interop.Common): the return values, user types and
// options that 149 and 139 name.
using System;

namespace Net.Pkcs11Interop.Common
{
    public enum CKR : uint
    {
        CKR_OK = 0,
        CKR_GENERAL_ERROR = 5,
        CKR_ARGUMENTS_BAD = 7,
        CKR_DEVICE_REMOVED = 0x32,
        CKR_OBJECT_HANDLE_INVALID = 0x82,
        CKR_PIN_INCORRECT = 0xA0,
        CKR_PIN_LEN_RANGE = 0xA2,
        CKR_PIN_LOCKED = 0xA4,
        CKR_TOKEN_NOT_PRESENT = 0xE0,
        CKR_USER_ALREADY_LOGGED_IN = 0x100,
        CKR_USER_NOT_LOGGED_IN = 0x101,
        CKR_USER_ANOTHER_ALREADY_LOGGED_IN = 0x104,
        CKR_CRYPTOKI_NOT_INITIALIZED = 0x190,
        /// <summary>CKR_OK under the short name 139's key detector calls it by.</summary>
        OK = CKR_OK,
    }

    public enum CKU : uint
    {
        CKU_SO = 0,
        CKU_USER = 1,
        /// <summary>CKU_USER under the short name 139's key detector calls it by.</summary>
        USER = CKU_USER,
    }

    public enum CKA : ulong
    {
        CKA_CLASS = 0x0,
        CKA_TOKEN = 0x1,
        CKA_PRIVATE = 0x2,
        CKA_LABEL = 0x3,
        CKA_APPLICATION = 0x10,
        CKA_VALUE = 0x11,
        CKA_OBJECT_ID = 0x12,
        CKA_ID = 0x102,
        CKA_MODIFIABLE = 0x170,
    }

    public enum AppType { SingleThreaded, MultiThreaded }

    public enum SlotsType { WithTokenPresent, WithOrWithoutTokenPresent }

    public enum InitType { WithFunctionList, WithoutFunctionList }

    /// <summary>A call of the module that did not return CKR_OK.</summary>
    public class Pkcs11Exception : Exception
    {
        public Pkcs11Exception(string method, CKR rv)
            : base(string.Format("Method {0} returned {1}", method, rv))
        {
            Method = method;
            RV = rv;
        }

        public string Method { get; private set; }

        public CKR RV { get; private set; }
    }
}
