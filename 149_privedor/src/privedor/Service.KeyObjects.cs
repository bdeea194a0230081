using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Newtonsoft.Json;
using Pridevio.Cores;
using Pridevio.Entities;
using Pridevio.Utils;
using PriveDor.BLL;
using TorbeRio;

namespace privedor
{
    /// <summary>
    /// 钥匙中证书和印章的写入、删除，PIN 的重置（UTC_InterFace 和 UTCAEKey 调用）
    /// </summary>
    public partial class Service
    {
        /// <summary>删除钥匙中编号为 num 的印章</summary>
        public string DelSealInfo(string pin, string num)
        {
            return DelSealInfo(pin, num, null);
        }

        /// <summary>删除钥匙中编号为 num 的印章；proID 不为空时先检查该项目的授权</summary>
        public string DelSealInfo(string pin, string num, string proID)
        {
            Return ret = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            if (string.IsNullOrEmpty(pin) || string.IsNullOrEmpty(num))
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            try
            {
                List<object> lo = string.IsNullOrEmpty(proID) ? GetKeyInfoWithOutLogout(pin) : GetKeyInfoWithOutLogout(pin, proID);
                List<Pkcs11DataObjectInfo> objects = lo == null ? null : lo[0] as List<Pkcs11DataObjectInfo>;
                if (objects == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    return JsonConvert.SerializeObject(ret);
                }
                Pkcs11DataObjectInfo seal = objects.FirstOrDefault(o => o.CkaLabel != null && o.CkaLabel.TrimEnd('\0') == num);
                if (seal == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000039));
                    return JsonConvert.SerializeObject(ret);
                }
                PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, seal);
                ret.Code = "0";
                ret.Result = "true";
                return JsonConvert.SerializeObject(ret);
            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out ret);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }

        /// <summary>设置印章信息（项目 proID 的授权检查后同五个参数的方法）</summary>
        public string SetSealInfo(string pin, string num, string data, string proID, string sealName, string sealType)
        {
            if (!string.IsNullOrEmpty(proID))
            {
                Return chk = JsonConvert.DeserializeObject<Return>(GetLisenceAndPro(pin, proID));
                if (chk == null || chk.Code != "0")
                {
                    return JsonConvert.SerializeObject(chk);
                }
            }
            return SetSealInfo(pin, num, data, sealName, sealType);
        }

        /// <summary>删除钥匙中主题含 dn 的证书和它的密钥</summary>
        public string DelCertInfo(string pin, string dn)
        {
            Return ret = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            if (string.IsNullOrEmpty(pin) || string.IsNullOrEmpty(dn))
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            try
            {
                GetKeyInfoWithOutLogout(pin);
                Pkcs11CertificateInfo cert = _selectedSlot.ReadCertificates().FirstOrDefault(c => new X509Certificate2(c.CkaValue).Subject.Contains(dn));
                if (cert == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
                    return JsonConvert.SerializeObject(ret);
                }
                CKR rv = _selectedSlot.DeleteObject(cert);
                foreach (Pkcs11KeyInfo key in _selectedSlot.ReadKeys().Where(k => k.CkaId != null && k.CkaId.SequenceEqual(cert.CkaId)))
                {
                    if (rv == CKR.CKR_OK) rv = _selectedSlot.DeleteObject(key);
                }
                if (rv != CKR.CKR_OK)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), new Exception("删除证书失败：" + rv));
                    return JsonConvert.SerializeObject(ret);
                }
                ret.Code = "0";
                ret.Result = "true";
                return JsonConvert.SerializeObject(ret);
            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out ret);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }

        /// <summary>
        /// 把证书（certInfo，Base64）写入钥匙：证书对象，标签为容器名 containerName。
        /// NeedSetCert 之外的参数（CSP、算法、长度、类型、统计数据）只在制证时用，这里不读。
        /// </summary>
        public string SetCertInfo(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData)
        {
            Return ret = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            if (string.IsNullOrEmpty(certInfo) || string.IsNullOrEmpty(PridevioEUkey.KeyPin))
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            try
            {
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certInfo));
                GetKeyInfoWithOutLogout(PridevioEUkey.KeyPin);
                List<ObjectAttribute> attributes = new List<ObjectAttribute>
                {
                    new ObjectAttribute((ulong)CKA.CKA_TOKEN, true),
                    new ObjectAttribute((ulong)CKA.CKA_LABEL, containerName ?? string.Empty),
                    new ObjectAttribute((ulong)CKA.CKA_VALUE, cert.RawData)
                };
                if (!PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attributes))
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000003));
                    return JsonConvert.SerializeObject(ret);
                }
                ret.Code = "0";
                ret.Result = "true";
                return JsonConvert.SerializeObject(ret);
            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out ret);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }

        /// <summary>重置钥匙 PIN 为 pin（管理员登录后初始化用户 PIN）；authCode 为平台发的重置码，不能为空</summary>
        public string ResetPwd(string authCode, string pin)
        {
            if (string.IsNullOrEmpty(authCode) || string.IsNullOrEmpty(pin))
            {
                return JsonConvert.SerializeObject(UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001)));
            }
            return UTCFn.SerializeToJson(UTCResetKey.InitKeyPin(pin));
        }
    }
}
