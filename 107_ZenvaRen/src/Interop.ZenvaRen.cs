/*
 * Declares two int-backed enums: verification checks whose power-of-two values can be OR-combined
 * into one mask, and two version kinds.
 */
namespace ZenvaRen {
    public enum _VERIFY_TYPE : int {
        VT_SEAL_SIGNATURE = 1,
        VT_SEAL_ISSUER_CERT = 2,
        VT_SEAL_STATUS = 4,
        VT_SEAL_DATE = 8,
        VT_TIMESTAMP_STATUS = 16,
        VT_TIMESTAMP_SIGNATURE = 32,
        VT_TIMESTAMP_CERT = 64,
        VT_TIMESTAMP_DIGEST = 128,
        VT_SEAL_RESULT_SIGNATURE = 256,
        VT_SEAL_CERT_BINDING = 512,
        VT_USER_CERT = 4096,
        /// <summary>
        /// Equals int.MaxValue, so bits 0 through 30 are all set and this value includes every
        /// check flag listed above.
        /// </summary>
        VT_VERIFY_RESULT = 2147483647,
    }
    
    public enum _VERSION_TYPE : int {
        WEB_SEAL_SINGLE = 1,
        WEB_SEAL_NET = 2,
    }
}
