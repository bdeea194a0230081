/*
 * Stands in for a certificate authority without using one. Identity queries return fixed
 * placeholder strings, signing returns a constant, and verification and decryption report success.
 * Encryption either returns the data unchanged or copies the file as it is. The real work is
 * hashing and random generation: file operations hash the file with MD5 into uppercase hex before
 * passing the digest to the string-level sign or verify method. Random values come from a
 * cryptographic RNG whose base64 output is MD5-hashed into hex. Exceptions caught in the
 * pass-through methods are kept in one last-error field that GetLastErrorMsg reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using CA.Interface;
using CA.Interface.Model;
namespace CA.NoCA
{
    public partial class NoCA : InterfaceCA
    {
        /// <summary>
        /// Starts true and InitializeCAComObj only sets it to true again, so it reads false only
        /// after a caller assigns false.
        /// </summary>
        private bool _CaComObjInitSuccess = true;
        public bool CaComObjInitSuccess
        {
            get { return _CaComObjInitSuccess; }
            set {  this._CaComObjInitSuccess=value; }
        }
        public void InitializeCAComObj()
        {
            this.CaComObjInitSuccess = true;
        }
        public string GetIssuerO(string issuer)
        {
            return "NoCA";
        }

        public string GetCertID()
        {
            return "NoCA";
        }

        public string GetEncCertID()
        {
            return "NoCA";
        }

        public bool CanListCert()
        {
            return false;
        }

        public List<CertInfo> GetCertInfoList()
        {
            return new List<CertInfo>();
        }

        public void SetCurrentCertByID(string certID)
        {
        }

        /// <summary>
        /// Returns true although CanListCert is false and GetCertInfoList is empty.
        /// </summary>
        public bool HasCAKey()
        {
            return true;
        }

        public string ExportExchangeCert(string certID)
        {
            return "";
        }

        public string CaType
        {
            get { return "NoCA_1.0"; }
        }

        public string ExportEncPubCert()
        {
            return "";
        }

        public string ExportSignPubCert()
        {
         
            return "";
        }

        public string ExportUserCert(string certID)
        {
            return "";
        }

        /// <summary>
        /// Only type 14 and type 33 give a placeholder name; any other type gives an empty string,
        /// and the cert argument is never read.
        /// </summary>
        public string GetCertInfo(string cert, short type)
        {
            switch (type)
            {
                case 14:
                    {
                        return "NoCACommonName";
                    }

                case 33:
                    return "NoCASubject";
            }
            return "";
        }

        /// <summary>
        /// Ignores both arguments, so every call returns the same constant, including calls from
        /// SignedFile with a file digest.
        /// </summary>
        public string SignedData(string certID, string data)
        {
            return "DefSignValue For NoCA";
           
        }

        public string GetOrgName(string certID)
        {
            return "NoCA";
        }

        /// <summary>
        /// Accepts any signature value and returns true for every input.
        /// </summary>
        public bool VerifySignedData(string cert, string data, string signValue)
        {
            try
            {
              
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMSg = ex.Message;
            }
            return false;
        }

        public string SignedFile(string certID, string file)
        {
            string value = CretaeMD5(file);
            return this.SignedData(certID, value);
        }

        /// <summary>
        /// The file is hashed first, so a missing or unreadable file throws from CretaeMD5 before
        /// the verification step is reached.
        /// </summary>
        public bool VerifySignedFile(string cert, string file, string signValue)
        {
            string data = CretaeMD5(file);
            return this.VerifySignedData(cert, data, signValue);
        }

        /// <summary>
        /// Streams the file through MD5 and returns the 16-byte digest as 32 uppercase hex
        /// characters. The file is opened read-only with read sharing, and any exception, such as a
        /// missing file, reaches the caller instead of an empty result.
        /// </summary>
        public static string CretaeMD5(string fileName)
        {
            string md5 = string.Empty;
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();
                byte[] hash = md5Generator.ComputeHash(fs);
                md5 = ByteArrayToHexString(hash);
                fs.Close();
                fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return md5;
        }

        private static string ByteArrayToHexString(byte[] values)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte num in values)
            {
                builder.AppendFormat("{0:X2}", num);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Concatenates 32-character MD5 hex digests of fresh seeds until there are at least
        /// length*2 characters, then truncates. For length 20 the loop runs twice (64 characters)
        /// and keeps the first 40; a length of 0 returns an empty string.
        /// </summary>
        public string GenRandom(short length)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < length * 2) sb.Append(CreateMD5(CreateRandomSeed()));
            return sb.ToString(0, length * 2);
        }

        /// <summary>
        /// Returns 48 hex characters: a 32-character digest of a random seed followed by a copy of
        /// its first 16 characters.
        /// </summary>
        public string GenRandomKey()
        {
            string strKey = CreateMD5(CreateRandomSeed());
            return strKey + strKey.Substring(0, 16);
        }

        /// <summary>
        /// Fills 16 bytes from the cryptographic RNG and base64-encodes them into a 24-character
        /// ASCII string.
        /// </summary>
        private static string CreateRandomSeed()
        {
            byte[] seed = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(seed);
            }
            return Convert.ToBase64String(seed);
        }
       
        /// <summary>
        /// Ignores the certificate and generates a new random key on each call.
        /// </summary>
        public string GetEncryptPassword(string certID)
        {
            return GenRandomKey();
        }
        private const int ALG_3DES = 131072;

        /// <summary>
        /// MD5加密
        /// </summary>
        private string CreateMD5(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            // Passes str.Length as the byte count, which equals the UTF-8 byte length only for
            // ASCII text such as the base64 seeds hashed here.
            return this.CretaeMD5(bytes, 0, str.Length);
        }

        private string CretaeMD5(byte[] buffer, int offset, int count)
        {
            MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

            byte[] inputBye;
            byte[] outputBye;

            inputBye = buffer;

            outputBye = m5.ComputeHash(inputBye, offset, count);
            return BytesToHexString(outputBye);
        }
        private string BytesToHexString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte b in bytes)
            {
                builder.AppendFormat("{0:X2}", b);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Holds the message of the last caught exception; it stays null until a failure and is
        /// returned as it is, while GetLastError always reports 0.
        /// </summary>
        private string _lastErrorMSg;
        /// <summary>
        /// Writes an unencrypted copy of inFile to outFile, replacing any existing file, and
        /// returns the key. If the copy fails, it stores the message and returns the string -1.
        /// </summary>
        public string EncryptFile(string sKey, string inFile, string outFile)
        {
            try
            {

                File.Copy(inFile, outFile, true);
                return sKey;
            }
            catch (Exception ex)
            {
                this._lastErrorMSg = ex.Message;
            }
            return "-1";
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return false;
        }

        /// <summary>
        /// Returns true without reading or writing either file.
        /// </summary>
        public bool DecryptFile(string sKey, string sM2CSPNameList, string inFile, string outFile)
        {
            try
            {
             
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMSg = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns data unchanged, as PriKeyDec does, so encrypting and then decrypting gives back
        /// the original text.
        /// </summary>
        public string PubKeyEnc(string cert, string data)
        {
            try
            {
               
                return data;
            }
            catch (Exception ex)
            {
                this._lastErrorMSg = ex.Message;
            }
            return "";
        }

        public string PriKeyDec(string certID, string data)
        {
            try
            {
              
                return data;
            }
            catch (Exception ex)
            {
                this._lastErrorMSg = ex.Message;
            }
            return "";
        }

        public int GetLastError()
        {
            return 0;
        }

        public string GetLastErrorMsg()
        {
            return this._lastErrorMSg;
        }
        /// <summary>
        /// DateTime.MaxValue makes any comparison against the expiry date treat the certificate as
        /// still valid.
        /// </summary>
        public System.DateTime GetValidTo()
        {
            return DateTime.MaxValue;
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
           return "";
        }

        /// <summary>
        /// Unlike the pass-through operations, symmetric encryption and decryption throw
        /// NotSupportedException.
        /// </summary>
        public string EncryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        public string DecryptData(string key, string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取文件摘要
        /// </summary>
        public string GetFileHash(string fileName)
        {
            // Delegates to the static file hasher, so the result matches the digest that
            // SignedFile and VerifySignedFile compute.
            return CretaeMD5(fileName);
        }
    }
}
