/*
 * Implements the CA interfaces by handing symmetric file encryption, key generation and CMS
 * enveloping to a crypto agent object, using one algorithm name throughout. InitializeCAComObj
 * must run first: it creates the agent and records whether that succeeded, and the cryptographic
 * methods call the agent without checking that flag. SetPubCert stores the encryption certificate
 * both in a field and in the agent, and GetEncCertID reads the serial number only once that field
 * is set. Several interface members return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using CA.Interface;
using CA.Interface.Model;
using System.Security.Cryptography.X509Certificates;
using CryptoKitLib;
using CryptoKitLib.Util;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace QRCodeCA1
{
    public class QRCodeCA1 : InterfaceCA, InterfaceQRCodeCA
    {
        private bool _CaComObjInitSuccess = false;
        ICryptoAgent _cryptoAgentControl;

        private string _pubCert;

        /// <summary>
        /// Algorithm name passed to every agent call here, so a file is decrypted with the same
        /// setting that encrypted it.
        /// </summary>
        private string strSymAlg = "3DES";

        public void InitializeCAComObj()
        {
            try
            {

                _cryptoAgentControl = new CryptoAgentClass();

                _CaComObjInitSuccess = true;
            }
            catch (Exception ex)
            {
                // Template with one placeholder for the exception message; it is passed by ref to
                // the lookup under key MSG_cdif, which can replace it with localised text.
                string msg = ("CA驱动初始化失败，请检查或安装CA驱动！ \r\n{0}");
                msg = Consts.LangHelper.GetValueByKey("MSG_cdif", ref msg);
                MessageBox.Show(string.Format(msg, ex.Message));
                _CaComObjInitSuccess = false;
            }
        }
        public void SetCurrentCertByID(string pubCert)
        {
  
        }

        public string EncryptFile(string key, string inFile, string outFile)
        {
            try
            {
                if (File.Exists(outFile))
                    File.Delete(outFile);
                bool bResult = _cryptoAgentControl.SymEncryptFile(inFile, strSymAlg, key, outFile);
                // "-1" means failure, both when the agent returns false and when an exception is
                // caught; on success the caller gets its key back.
                if (!bResult) return "-1";
                return key;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return "-1";
        }

        public string CaType
        {
            get { return "QRCodeCA1"; }
        }

        public string PubKeyEnc(string cert, string data)
        {
            return _cryptoAgentControl.EncryptMsgCMSEnvelope(data, strSymAlg);
        }

        public bool CaComObjInitSuccess
        {
            get { return _CaComObjInitSuccess; }
        }

        public bool HasCAKey()
        {
           return true;
        }

        public string GetCertID()
        {
            return "";
        }

        public string GetEncCertID()
        {
            // Without a certificate from SetPubCert, no serial number is asked of the agent and an
            // empty string is returned.
            if (!String.IsNullOrEmpty(_pubCert))
            {
                return _cryptoAgentControl.GetEncryptCertInfo("SerialNumber");
            }
            else return "";
        }

        public string ExportExchangeCert(string certID)
        {
            return "";
        }

        public bool IsNeedDecryptKeyEnvelope()
        {
            return true;
        }

        public bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile)
        {
            return _cryptoAgentControl.SymDecryptFile(inFile, strSymAlg, key, outFile);
        }

        /// <summary>
        /// A new 3DES key is generated on each call; the certID argument does not affect it.
        /// </summary>
        public string GetEncryptPassword(string certID)
        {
            return _cryptoAgentControl.GenSymKey(strSymAlg);
        }

        public List<CertInfo> GetCertInfoList()
        {
            return new List<CertInfo>();
        }

        public bool CanListCert()
        {
            return true;
        }

        public void SetPubCert(string pubCert)
        {
            _pubCert = pubCert;
            _cryptoAgentControl.SetEncryptCert(pubCert);
        }
    }
}
