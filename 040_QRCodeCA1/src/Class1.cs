/*
 * Implements the CA interfaces over a COM crypto agent that InitializeCAComObj creates; almost
 * every working member calls that agent, so InitializeCAComObj must run first. Files are encrypted
 * and decrypted symmetrically with the strSymAlg algorithm, using a key that GetEncryptPassword
 * generates and EncryptFile hands back. PubKeyEnc and DecryptData seal and open data as CMS
 * envelopes through the agent. SetPubCert both stores a certificate and passes it to the agent,
 * and GetEncCertID reads the stored copy to decide whether to query the agent. Consts supplies a
 * shared language helper that is built on first use.
 */
using System;
using System.Windows.Forms;
using System.IO;
using CryptoKitLib;//由CA公司的Key库提供
//由CA公司的Key库提供
using LangHelper;
using CA.Interface;
using CA.Interface.Model;
using System.Collections.Generic;

namespace QRCodeCA1
{
    /// <summary>
    /// Holds one LangHelper instance, created on the first read of the property and returned
    /// unchanged on every later read.
    /// </summary>
    public class Consts 
    {
        private static LangHelper.LangHelper _LangHelper;
        public static LangHelper.LangHelper LangHelper
        {
            get
            {
                if (_LangHelper == null)
                {
                    _LangHelper = new LangHelper.LangHelper();
                    // The helper is initialised once with the "CA.config" and "QRCodeCA1"
                    // arguments before it is handed to any caller.
                    _LangHelper.InitLangHelper("CA.config", "QRCodeCA1");
                }
                return _LangHelper;
            }
            
        }
    }

public class QRCodeCA1 : InterfaceCA,InterfaceQRCodeCA
    {
        /// <summary>
        /// Stays false until InitializeCAComObj constructs the agent, and callers can read it
        /// through CaComObjInitSuccess.
        /// </summary>
        private bool _CaComObjInitSuccess = false;
        /// <summary>
        /// Null until InitializeCAComObj succeeds, so any member that calls the agent before then
        /// throws NullReferenceException.
        /// </summary>
        private CryptoKitLib.ICryptoAgent _cryptoAgentControl;
        /// <summary>
        /// The same algorithm name is used for key generation, file encryption, file decryption and
        /// envelope sealing, which keeps a generated key usable across all of them.
        /// </summary>
        private string strSymAlg = "3DES"; //加密文件时使用三重DES算法
        /// <summary>
        /// A "||"-separated list that only DecryptData passes to the agent when it opens an
        /// envelope.
        /// </summary>
        private string strSM2CSPNameList = "NORLERIA FOR UKEY CSP v1.1.0||NORLERIA CSP v4.0"; //CSP的优先级列表
        /// <summary>
        /// Set only by SetPubCert, and GetEncCertID treats null or empty as no certificate.
        /// </summary>
        private string _pubCert;

             public void InitializeCAComObj() //必须实现
             {
                 try
                 {
                     // Any exception thrown while constructing the agent is swallowed and recorded
                     // as a false flag instead of reaching the caller.
                     _cryptoAgentControl = new CryptoAgentClass();
                     _CaComObjInitSuccess = true;
                 }
                 catch (Exception )
                 {
                     _CaComObjInitSuccess = false;
                 }

             }

             public void SetCurrentCertByID(string pubCert) //指定CA证书
             {
                ;
             }


        /// <summary>
        /// 使用自己生成的对称密钥key加密inFile，加密后文件为outFile
        /// </summary>
        /// <remarks>使用CA提供的加密算法strSymAlg加密文件</remarks>
        /// <param name="key">自己生成的对称密钥CMSEnvelope</param>
        /// <param name="inFile">待加密的明文文件</param>
        /// <param name="outFile">加密后的密文文件</param>
        /// <returns>返回自己生成的对称密钥CMSEnvelope</returns>
        public string EncryptFile(string key, string inFile, string outFile)  //必须实现
            //使用CA提供的加密算法strSymAlg加密文件
        {
            try
            {
                // Removes any existing output file before the agent writes the encrypted file to
                // that path.
                if (File.Exists(outFile))
                { File.Delete(outFile); }
                // On success the caller's key is returned unchanged so it can be stored. Both a
                // false result and an exception give "-1", and in the exception case the message
                // is also shown in a message box.
                bool t = _cryptoAgentControl.SymEncryptFile(inFile, strSymAlg, key, outFile); //完成文件加密功能
                if (t == true) { return key; }
                else return "-1";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return "-1";
            }
        }

                 public string CaType  //必须实现
             {
                 get 	{return "QRCodeCA1";}
             }

        public string PubKeyEnc(string cert, string data)  //必须实现
        {
            // Sealing is left entirely to the agent, with strSymAlg as the content algorithm.
            return _cryptoAgentControl.EncryptMsgCMSEnvelope(data, strSymAlg);
        }

             public bool CaComObjInitSuccess  //必须实现
             {
                 get {return _CaComObjInitSuccess;}
             }

             public bool HasCAKey() //必须实现
             {
                 return true;
             }

             public string GetCertID() //必须实现
             {
                 return "";
             }

        public string GetEncCertID() //必须实现
        {
            // Without a stored certificate this returns "" and never asks the agent, so calling it
            // before SetPubCert does not throw.
            if (string.IsNullOrEmpty(_pubCert))
            {
                return "";
            }
            else
                return _cryptoAgentControl.GetEncryptCertInfo("SerialNumber");
        }

             public string ExportExchangeCert(string certID) //必须实现
             {
                return "";
             }

        public string ExportUserCert(string certID)//必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string GetCertInfo(string cert, short type) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string SignedData(string certID, string data) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public bool VerifySignedData(string cert, string data, string signValue) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string SignedFile(string certID, string file) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public bool VerifySignedFile(string cert, string file, string signValue) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string GenRandom(short length)//必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string GenRandomKey()//必须实现
             {
                 throw new System.NotImplementedException();
             }

             public string EncryptData(string key, string data)//必须实现
             {
                 throw new System.NotImplementedException();
             }

        public string DecryptData(string key, string data) //必须实现
        {
            // The agent opens the envelope using the CSP list held in the field.
            return _cryptoAgentControl.DecryptMsgCMSEnvelope(data, strSM2CSPNameList);
        }

        public bool IsNeedDecryptKeyEnvelope() //必须实现
        {
            return true;
        }

        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile) //必须实现
        {
            // Uses the same algorithm as EncryptFile, so a key from GetEncryptPassword
            // round-trips. Unlike EncryptFile, exceptions here are not caught and reach the
            // caller.
            return _cryptoAgentControl.SymDecryptFile(inFile, strSymAlg, key, outFile);
        }

             public string PriKeyDec(string certID, string encryptedData) //必须实现
             {
                 throw new System.NotImplementedException();
             }

             public int GetLastError() //必须实现
             {
                 return 0;
             }

             public string GetLastErrorMsg() //必须实现
             {
                 return "";
             }

            
            public string GetOrgName(string certID)//必须实现
        {
            return "";
        }

        public string GetEncryptPassword(string certID) //必须实现
        {
            // Each call asks the agent for a fresh strSymAlg key, which callers then pass to
            // EncryptFile.
            return _cryptoAgentControl.GenSymKey(strSymAlg);
        }
        
        public List<CertInfo> GetCertInfoList()//必须实现
        {
            return new List<CertInfo>();
        }

        public string ExportEncPubCert()//必须实现
        {
            return "";
        }

        public string ExportSignPubCert()//必须实现
        {
            return "";
        }

        public bool CanListCert()//必须实现
        {
            return true;
        }

        public DateTime GetValidTo()
        {
            throw new NotImplementedException();
        }

        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            throw new NotImplementedException();
        }

        public void SetPubCert(string pubCert)
        {
            // The certificate is stored before the agent call, so _pubCert is already set even if
            // SetEncryptCert throws.
            _pubCert = pubCert;
            _cryptoAgentControl.SetEncryptCert(pubCert);
        }

        public string GetFileHash(string fileName)
        {
            return "";
        }
    }
}
