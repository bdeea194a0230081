/*
 * Declares the entry points of a native library loaded by file name, which EvsaVelCA_V2 calls for
 * certificate listing, signing, verification, public-key encryption, private-key decryption and
 * file encryption. Callers treat a return of 1 as success and otherwise read the message through
 * getError. The find, signature, encrypt and decrypt outputs are fetched in two calls: first with
 * a null string so the needed length comes back, then with a string of that many NUL characters
 * that receives the data.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CA.EvsaVel.V2
{
    class Certkit
    {
        /// <summary>
        /// Every caller here passes a 256-character buffer and a zero length.
        /// </summary>
        [DllImport("Certkit.dll")]
        public static extern Int32 getError(ref string error, ref Int32 errlen);
        [DllImport("Certkit.dll")]
        public static extern Int32 find(ref String pbCertBlob, ref Int32 pcbCertBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 signature(String encoded, String plaintText, String datatype, String type,
                                 ref String pbSignedBlob, ref Int32 pcbSignedBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 genSymmetricKey(String kstr, Int32 size, [MarshalAs(UnmanagedType.LPStr)]StringBuilder pbKeyBlob, ref Int32 pcbKeyBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 encrypt(String encoded, String plaintext, String datatype,
                                   ref String pbEncryptedBlob, ref Int32 pcbEncryptedBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 decrypt(String encoded, String plaintext, String datatype,
                                   ref String pbDecryptedBlob, ref Int32 pcbDecryptedBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 fileSymmetricEncrypt(String type, String infilepath, String key, String modul, String iv, String outfilepath);
        [DllImport("Certkit.dll")]
        public static extern Int32 fileSymmetricDecrypt(String type, String infilepath, String key, String modul, String iv, String outfilepath);
        [DllImport("Certkit.dll")]
        public static extern Int32 getItem(String encoded, String item, ref String pbItemBlob, ref Int32 pcbItemBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 verify(String sign, ref String pbPlainBlob, ref Int32 pcbPlainBlob, String datatype, String type, ref String pbEncodedBlob, ref Int32 pcbEncodedBlob);
        [DllImport("Certkit.dll")]
        public static extern Int32 symmetricEncrypt(string type, string buf, int buflen, string datatype, string key, string modul, string iv, ref string pbEncrypt, ref int pcbEncrypt);
        /// <summary>
        /// The parameter order differs from symmetricEncrypt: here datatype follows iv instead of
        /// preceding key.
        /// </summary>
        [DllImport("Certkit.dll")]
        public static extern Int32 symmetricDecrypt(string type, string encrypted, int buflen, String key, String modul, string iv, string datatype, ref string pbDecrypt, ref int pvbDecrypt);
    }
}
