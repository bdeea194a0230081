/*
 * Drives a PKCS#11 USB key. Connected USB devices, read through WMI, are matched against driver
 * entries in the UTCAllEKey profile; the matched driver is loaded into Service._selectedLibrary,
 * the first slot whose token info can be read is selected, and the PIN logs it in, with slot and
 * PIN kept in static PridevioEUkey fields. Callers run discovery (getKeyTypeAndLoadDll,
 * LoadDllLibrary, GetSelectedSlot()) before the login overloads, and tear down with LogoutSlot and
 * then DisposeLibrary. Failures travel as exceptions whose message is a code, the tag
 * "PRIDEVIOError" and a text, which HandleException splits back into result objects. Other members
 * build an encrypted authorization data object, decrypt seal IDs and search the Windows
 * certificate store by subject DN and CSP name.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Admin;
using Net.Pkcs11Admin.Configuration;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using privedor;

namespace Pridevio.Utils
{
    
    /// UTC服务类
    public class PRIDEVIOServices : UTCFactory
    {
        /// <summary>
        /// One instance holds no state of its own. Library, slot and login state live in the static
        /// fields of Service and Entities.PridevioEUkey, so every instance, and
        /// LogoutSlot/DisposeLibrary, act on the same token session.
        /// </summary>
        private static Pridevio.Utils.NLog.NLogger logger = Pridevio.Utils.NLog.NLogger.GetInstance();
        /// <summary>
        /// Set only while the sentinel-code branch of GetSelectedSlot(Pkcs11Slot, string) runs a
        /// full rediscovery through a new instance's GetSelectedSlot(pin). That call can reach the
        /// same branch again, and the flag stops it from starting a second nested rediscovery.
        /// Because the field is per thread, logins on other threads still get their own retry.
        /// </summary>
        [ThreadStatic]
        private static bool _loginRetrying;

        /// 检查是否权限认证
        public bool ChkHaveAuth(String pin)
        {
            // GetSelectedSlot(pin) throws on a failed login instead of returning false. Only an
            // authorisation read that returns code "0" caches its result in PridevioEUkey.Auth. The
            // session is left logged in.
            var slot = GetSelectedSlot(pin);
            // The out argument of GetProIDNoLogOut replaces this instance, so its initial values
            // are never read.
            var resaut = new Entities.PridevioEAuth();
            // A return code of "0" means the authorization record was read. Any other code returns
            // false and leaves the previously cached PridevioEUkey.Auth unchanged.
            if (Pridevio.Cores.PRIDEVIOAuth.GetProIDNoLogOut(slot, out resaut).Code == "0")
            {
                Entities.PridevioEUkey.Auth = resaut;
                // A successful read can still return false here when the record's IsAuth flag is
                // false.
                return resaut.IsAuth;
            }
            else
            {
                return false;
            }
        }
        //获取印章信息
        public string getSealInfo(string pinCode, string picID)
        {
            // One Service instance per call. The finally block below logs the static slot out and
            // disposes the library, so the caller has to log in again afterwards.
            privedor.Service service = new privedor.Service();
            string idstr = "";
            try
            {
                // GetAllSeal returns a JSON object whose "Result" entry is itself a JSON array
                // string, so it is deserialized twice. A missing "Result" key throws and ends in
                // the outer catch with an empty result.
                string resstr = service.GetAllSeal(pinCode);
                Dictionary<string, object> dic = UTConvert.DeserializeStrToDictionary<string, object>(resstr);
                string result = dic["Result"].ToString();
                //reutn [{"pic":"图片的偏移", "User":"持有者","id":"22","value":"印章id"},{"pic":"偏移","User":"持有者","id":"24","value":"印章id"}]
                List<Dictionary<string, string>> DicList = UTConvert.DeserializeStrToDictionaryList<string, string>(result);
                // Scans for the first element whose id equals picID. If decrypting its value
                // fails, the exception is only written to the console and the scan continues with
                // any later element of the same id.
                foreach (Dictionary<string, string> dicValue in DicList)
                {
                    string id = dicValue["id"].ToString();//证书id
                    string value = "";

                    if (id.Equals(picID))
                    {
                        value = dicValue["value"].ToString();//印章id
                        try
                        {
                            // The decrypted seal bytes are returned re-encoded as Base64. The
                            // break stops at the first element that decrypts.
                            idstr = Convert.ToBase64String(TorbeRio.PRIDEVIOEnDe.PRIDEVIODecryptToBytes(value));
                            break;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
            finally
            {
                // Runs whether or not a seal was found. Errors while logging out or unloading are
                // logged and do not change the returned string.
                try
                {
                    privedor.Service.LogOutFromSlot();
                    service.DisposeLibrary();
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
            }
            // Empty string when no element matched, every matching value failed to decrypt, or
            // reading or parsing the seal list threw.
            return idstr;
        }
        //获取证书信息
        public string getCertInfo(string dnName, string certPwd)
        {
            // The certificate comes from the embedded resource "test". X509Certificate2 throws if
            // the bytes cannot be opened with the given password string, and that exception is not
            // caught here.
            var data = PriveDor.Properties.Resources.test;
            X509Certificate2 cert = new X509Certificate2(data, "CERT_PASSWORD_PLACEHOLDER");
            //证书信息
            string dnstr = cert.SubjectName.Name;
            dnName.Contains(dnstr);
            // The returned string is the Base64 of the resource bytes themselves, not of the
            // subject name read above.
            string picstr = Convert.ToBase64String(data);
            return picstr; ;
        }

        // 获取证书的CSP名称
        [Obsolete]
        public static string getCSPName(X509Certificate2 cert)
        {
            try
            {
                // Initial buffer size. The first call passes a null buffer, which under the
                // CertGetCertificateContextProperty convention only writes the required size into
                // sz.
                int sz = 1000;
                IntPtr pData = IntPtr.Zero;
                // Property 2 is requested. A false result, meaning the certificate has no such
                // property, skips straight to returning "".
                if (PRIDEVIOWinApiAndComR.CertGetCertificateContextProperty(cert.Handle, 2, pData, ref sz))
                {
                    // Allocates the size reported by the first call (plus one byte), and the
                    // second call fills this buffer.
                    pData = Marshal.AllocHGlobal(sz + 1);
                    PRIDEVIOWinApiAndComR.CertGetCertificateContextProperty(cert.Handle, 2, pData, ref sz);
                    // PtrToStructure copies the native CRYPT_KEY_PROV_INFO into a managed struct,
                    // including its string fields. This is why the buffer can be freed on the next
                    // lines before pwszProvName is read.
                    PriveDor.CRYPT_KEY_PROV_INFO MyCrypt_Key_Prov_info = (PriveDor.CRYPT_KEY_PROV_INFO)Marshal.PtrToStructure(pData, typeof(PriveDor.CRYPT_KEY_PROV_INFO));
                    if (pData != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pData);
                    }
                    // Only a non-empty provider name is returned. An empty or null name falls
                    // through to "".
                    if (MyCrypt_Key_Prov_info.pwszProvName != null && !MyCrypt_Key_Prov_info.pwszProvName.Equals(""))
                    {
                        return MyCrypt_Key_Prov_info.pwszProvName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Marshalling or native failures are logged and rethrown. GetSignerCertByDN
                // catches them, so one failing certificate ends its whole search with null.
                logger.Error(ex.ToString());
                throw ex;
            }
            // Returned when the property is missing or its provider name is empty.
            return "";
        }

        // 根据DN获取签名证书
        public static X509Certificate2 GetSignerCertByDN(string dn)
        {
            // Declared outside the try so the finally block can close the store on every exit
            // path, including the early return of a found certificate.
            X509Store store = null;
            try
            {
                logger.Error("DN:" + dn);
                // 打开My证书库
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);

                // 获得所有证书数组
                X509Certificate2Collection certCollection = store.Certificates;
                X509Certificate2 si = new X509Certificate2();
                X509Certificate2Collection signers = new X509Certificate2Collection();

                logger.Error("所有证书的数量：" + certCollection.Count);
                // Returns the first certificate, in store order, whose CSP passes AvailableCSP and
                // whose subject name contains dn as a substring. For example, dn "CN=Li" also
                // matches a subject containing "CN=Lin".
                foreach (X509Certificate2 cert in certCollection)
                {
                    // getCSPName returns "" for certificates without provider info. It throws on
                    // native errors, and this catch then ends the search with null.
                    String cspName = getCSPName(cert);
                    logger.Error("cname的名称为：" + cspName);

                    // An empty CSP name is only logged. AvailableCSP below still decides whether
                    // the certificate is considered.
                    if (cspName.Equals(""))
                    {
                        logger.Error("没有获取到cspName");
                    }

                    // Certificates whose CSP is not accepted are skipped with a log line, whatever
                    // their subject.
                    if (TorbeRio.PRIDEVIOEnDe.AvailableCSP(cspName))
                    {
                        string certDN = cert.SubjectName.Name;
                        logger.Error("dns:" + certDN);
                        if (certDN.Contains(dn))
                        {
                            return cert;

                        }
                    }
                    else
                    {
                        logger.Error("不在预期范围内：" + cspName);
                    }
                }
                // No accepted certificate had a matching subject.
                return null;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());

                return null;
            }
            finally
            {
                // Closes the store on every path.
                if (store != null)
                {
                    store.Close();
                }
            }
        }

        // 提供授权
        public List<ObjectAttribute> DoAuthStr(Pkcs11DataObjectInfo pdi, string keyID, string authStr, string KidAndUTCkey, bool isNotEmptyAuth, bool addTime, string startTime, string endTime,
            bool needDel, string delProID, bool needAdd, string addProID, bool needReset, string reSetProID, bool needDelNew, string delNewProID, bool needRetNew, string retNewProID, string compName, string saveType = "")
        {
            // Returns the attribute list for a PKCS#11 data object whose CKA_VALUE holds the
            // encrypted authorization record. The record's plain form is a list of fields, each
            // written as "value\r\n" followed by a "--END--\r\n" line.
            string[] getAuthStrs = null;
            StringBuilder finalAuthPRIDEVIOStr = new StringBuilder();
            string authStrTEMP = "";
            // These defaults are used only when no existing record is passed (isNotEmptyAuth
            // false): type "1", range "ALL", delay "0", reset flag "0", and empty times and ID
            // lists.
            string authTypeTEMP = "1";//授权说明
            string authRangeTEMP = "ALL";
            string startTimeTEMP = "";
            string endTimeTEMP = "";
            string type1ProIDTEMP = "0";//延期时间(单位：秒)
            string authTSTEMP = "";
            string delProIDTEMP = "";
            string reSetTEMP = "0";
            string retNewProIDTEMP = string.Empty;
            List<ObjectAttribute> ret;
            // Existing record: it is split into fields, edited in place, and rewritten with some
            // fields replaced.
            if (isNotEmptyAuth)
            {
                // Records are split on the "--END--" marker into positional fields.
                getAuthStrs = StringOperator.split(authStr, "--END--", true);

                // Only records that split into 9, 11, 12 or 13 fields are accepted. Any other
                // count is rejected with a message asking for the old authorization to be deleted
                // first.
                if (getAuthStrs.Length != 11 && getAuthStrs.Length != 9 && getAuthStrs.Length != 12 && getAuthStrs.Length != 13)
                {
                    throw new Exception("请先删除原来的授权，并重新授权");
                }
                // Fields 4 and 5 hold the start and end time. With addTime they are overwritten by
                // the caller's values as given.
                if (addTime)
                {
                    getAuthStrs[4] = startTime;
                    getAuthStrs[5] = endTime;
                }
                // Field 7 is a '|'-separated ID list. needDel keeps only the entries not listed in
                // delProID, for example "a|b|c" with delProID "b|x" becomes "a|c". An empty field
                // 7 is left as it is.
                if (needDel && getAuthStrs[7] != null && !getAuthStrs[7].Equals(""))
                {
                    string[] tempall = getAuthStrs[7].Split('|');
                    string[] tempdel = delProID.Split('|');
                    ArrayList list = new ArrayList();
                    for (int i = 0; i < tempall.Length; i++)
                    {
                        bool isdel = false;
                        for (int j = 0; j < tempdel.Length; j++)
                        {
                            if (tempall[i].Equals(tempdel[j]))
                            {
                                isdel = true;
                                break;
                            }
                        }
                        if (!isdel)
                        {
                            list.Add(tempall[i]);
                        }
                    }
                    // Rejoins the kept entries in their original order.
                    getAuthStrs[7] = String.Join("|", (String[])list.ToArray(typeof(String)));
                }

                // needAdd runs after needDel, so an ID that is both deleted and added ends up
                // present.
                if (needAdd)
                {
                    if (!addProID.Equals(""))
                    {
                        getAuthStrs[7] += ("|" + addProID);
                    }
                    try
                    {//去掉重复项

                        // Removes duplicates while keeping first-seen order, and strips a leading
                        // or trailing '|'. For example, an empty field 7 plus addProID "a" gives
                        // "|a". Splitting that gives "" and "a", which rejoin as "|a|" and are
                        // then trimmed to "a".
                        if (getAuthStrs[7].Contains("|"))
                        {
                            string[] strs = getAuthStrs[7].Split('|');

                            List<string> strsList = new List<string>();
                            foreach (string s in strs)
                            {
                                if (!strsList.Contains(s))
                                {
                                    strsList.Add(s);
                                }
                            }
                            string sut = "";
                            if (strsList.Count > 1)
                            {

                                foreach (String s in strsList)
                                {
                                    sut += s + "|";
                                }
                            }
                            // Removes the separator left after the last kept entry.
                            if (sut.EndsWith("|"))
                            {
                                sut = sut.Substring(0, sut.Length - 1);
                            }
                            if (sut.StartsWith("|"))
                            {
                                sut = sut.Substring(1, sut.Length - 1);
                            }
                            getAuthStrs[7] = sut;
                        }
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                }
                // needReset replaces the whole list after the delete and add steps, so it
                // overrides both.
                if (needReset)
                {
                    getAuthStrs[7] = reSetProID;
                }

                // The rewritten record takes compName, keyID and the literal 1 as fields 0 to 2
                // instead of the parsed values. Fields 3 to 8 are carried over, with the edits
                // above applied.
                finalAuthPRIDEVIOStr.Append(compName + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(keyID + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                // Field 2 is written as 1 in every rewritten record.
                finalAuthPRIDEVIOStr.Append(1 + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                // Fields 3 to 8 come from the parsed record, so a record with fewer than 9 fields
                // would already have been rejected by the count check.
                finalAuthPRIDEVIOStr.Append(getAuthStrs[3] + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(getAuthStrs[4] + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(getAuthStrs[5] + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(getAuthStrs[6] + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(getAuthStrs[7] + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(getAuthStrs[8] + "\r\n");

                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                // Field 9 is written as "0" on both paths of this try.
                try
                {
                    finalAuthPRIDEVIOStr.Append(0 + "\r\n");//隐藏项
                }
                catch (Exception e)
                {
                    finalAuthPRIDEVIOStr.Append("0" + "\r\n");//隐藏项
                    logger.Error("没有第【9】个元素,新加了一个：" + e.ToString());
                }
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");

                // Checked only after fields 0 to 9 are appended. The exception discards the
                // builder, so nothing is encrypted or returned.
                if (needReset && needDelNew)
                {
                    throw new Exception("cannot reset new pro when del new pro");
                }

                // Field 10 comes from retNewProID (needRetNew), is empty (needDelNew), or
                // otherwise is copied from the parsed record.
                if (needRetNew)
                {
                    finalAuthPRIDEVIOStr.Append(retNewProID + "\r\n");
                    finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                }
                if (needDelNew)
                {
                    finalAuthPRIDEVIOStr.Append("" + "\r\n");
                    finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                }
                // Only this case reads parsed field 10.
                if (!needRetNew && !needDelNew)
                {
                    finalAuthPRIDEVIOStr.Append(getAuthStrs[10] + "\r\n");
                    finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                }
                // saveType adds one more trailing field only when it is non-empty. A record
                // written without it stays one field shorter.
                if (!string.IsNullOrEmpty(saveType))
                {
                    finalAuthPRIDEVIOStr.Append(saveType + "\r\n");
                    finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                }
                // The plain text is encoded with Encoding.Default, the process default code page,
                // and then encrypted with KidAndUTCkey. The reader must decode with the same
                // encoding and key.
                authStrTEMP = TorbeRio.PRIDEVIOEnDe.PRIDEVIOEncryptString(System.Text.Encoding.Default.GetBytes(finalAuthPRIDEVIOStr.ToString()), KidAndUTCkey);

            }
            else
            {
                //没有升级过
                if (addTime)
                {
                    // Fresh record: the times stay empty unless addTime is set.
                    startTimeTEMP = startTime;
                    endTimeTEMP = endTime;
                }
                // Without an existing list, needAdd simply sets the list to addProID. needDel and
                // needDelNew have nothing to remove and are ignored on this path.
                if (needAdd)
                {
                    if (!addProID.Equals(""))
                    {
                        authTSTEMP = addProID;
                    }
                }
                // Checked after needAdd, so reSetProID wins when both flags are set.
                if (needReset)
                {
                    authTSTEMP = reSetProID;
                }
                if (needRetNew)
                {
                    retNewProIDTEMP = retNewProID;
                }
                // Writes the same field layout as the rewritten record (compName, keyID, type,
                // range, start, end, delay, ID list, delete list, reset flag, new-ID field), plus
                // optional saveType.
                finalAuthPRIDEVIOStr.Append(compName + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(keyID + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(authTypeTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(authRangeTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(startTimeTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(endTimeTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(type1ProIDTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(authTSTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(delProIDTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(reSetTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                finalAuthPRIDEVIOStr.Append(retNewProIDTEMP + "\r\n");
                finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                if (!string.IsNullOrEmpty(saveType))
                {
                    finalAuthPRIDEVIOStr.Append(saveType + "\r\n");
                    finalAuthPRIDEVIOStr.Append("--END--" + "\r\n");
                }
                // Same encoding and key as the other path, so both kinds of record decode the same
                // way.
                authStrTEMP = TorbeRio.PRIDEVIOEnDe.PRIDEVIOEncryptString(Encoding.Default.GetBytes(finalAuthPRIDEVIOStr.ToString()), KidAndUTCkey);
            }
            //明确数据
            List<ObjectAttribute> attributes = new List<ObjectAttribute>();
            // The attribute set comes from the Pkcs11Admin configuration's common data-object
            // attributes. Each attribute is paired by position with an entry of objs below.
            ClassAttributesDefinition classAttributesDefinition = Pkcs11Admin.Instance.Config.DataObjectAttributes;
            string attrName = null;
            string attrValue = null;
            //dataobject
            object[] objs = new object[8] { "CKO_DATA", "True", true, "False", "10", "PRIDEVIOAuth", "", authStrTEMP };
            // objs has 8 entries and is indexed by attribute position, so the configured list must
            // have no more than 8 common attributes. A ninth would make objs[count] throw.
            int count = 0;
            // CKA_APPLICATION gets these fixed UTF-8 bytes, whatever its position.
            var applicationbyte = Encoding.UTF8.GetBytes("PRIDEVIOAuth".ToString());
            foreach (ClassAttribute attribute in classAttributesDefinition.CommonAttributes)
            {
                // Each attribute starts from its configured default value. The checks below
                // replace only the named ones.
                ObjectAttribute objectAttribute = Net.Pkcs11Admin.Configuration.StringUtils.GetDefaultAttribute(attribute.Value, attribute.CreateDefaultValue);
                Net.Pkcs11Admin.Configuration.StringUtils.GetAttributeNameAndValue(objectAttribute, out attrName, out attrValue);
                // The bytes of the objs entry at this position feed CKA_LABEL and CKA_VALUE. The
                // configured order must therefore put the encrypted record (objs[7]) at the
                // CKA_VALUE position for it to become the object's value.
                byte[] bt = System.Text.Encoding.Default.GetBytes(objs[count].ToString());
                // In PKCS#11 terms the object is stored on the token (CKA_TOKEN), readable only
                // after login (CKA_PRIVATE), and not modifiable once created (CKA_MODIFIABLE
                // false).
                if ("CKA_TOKEN".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, true);
                }
                if ("CKA_PRIVATE".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, true);
                }
                if ("CKA_MODIFIABLE".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, false);
                }
                if ("CKA_LABEL".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, bt);
                }
                if ("CKA_VALUE".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, bt);
                }
                if ("CKA_APPLICATION".Equals(attrName))
                {
                    objectAttribute = new ObjectAttribute(objectAttribute.Type, applicationbyte);
                }
                // Attributes at positions whose objs entry is the empty string (index 6) are left
                // out of the template. Boolean and non-empty entries are always kept.
                if (!"".Equals(objs[count]))
                {
                    attributes.Add(objectAttribute);
                }
                count++;
            }
            // attributes is created above and never set to null, so the list is what gets
            // returned.
            if (attributes != null)
            {
                ret = attributes;
                return ret;
            }
            else
            {
                return null;
            }


        }
        /// 获取键类型
        public List<string> getKeyTypeAndLoadDll()
        {
            // Returns driver library names from the profile rather than loading anything. Callers
            // such as LoadDllLibrary load keys[0].
            String dllName = "";
            List<string> keys = new List<string>();
            ManagementObjectCollection USBCollection = null;
            String num = string.Empty;
            Regex reg = null;
            try
            {
                // Captures the text between the first and the last backslash of a device ID. For
                // example, "USB\VID_1234&PID_5678\ABC" yields "VID_1234&PID_5678".
                reg = new Regex(@"(?<=\\)([.\S\s]*)(?=\\)", RegexOptions.Multiline | RegexOptions.Singleline);
                // Asks WMI for every Plug and Play entity whose device ID starts with "USB".
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(
                        @"SELECT * FROM Win32_PnPEntity where PNPDeviceID like 'USB%'");
                // If the query fails, USBCollection stays null and the branch below that lists
                // every configured driver is taken.
                USBCollection = searcher.Get();
            }
            catch (Exception e)
            {
                logger.Error("读取设备报错:" + e.ToString());
            }

            try
            {
                // "cnt" is the number of key models listed in the UTCAllEKey profile section.
                // Entries are read as sections 1 to cnt.
                num = TorbeRio.PRIDEVIOEnDe.readProfile("UTCAllEKey", "cnt")[0];
                logger.Info("读取配置文件元素cnt");
            }
            catch (Exception e)
            {
                // When the read fails, num stays empty and Convert.ToInt32 later throws
                // FormatException. In the device loop that exception is swallowed per device, so
                // the result is an empty list.
                logger.Error("读取配置文件报错：" + e.ToString());
            }

            // Without a device list (no WMI off Windows) every configured driver is a candidate: its
            // library tells whether a key is in.
            if (USBCollection == null)
            {
                // Profile sections are numbered 1 to cnt. Field 3 of each section is the driver
                // library name.
                for (int i = 1; i <= Convert.ToInt32(num); i++)
                {
                    keys.Add(TorbeRio.PRIDEVIOEnDe.readProfile("UTCAllEKey", i + "", false)[3]);
                }
                return keys;
            }
            try
            {
                // Devices are visited in WMI order, and each one adds at most one driver. Two
                // matching devices can add the same name twice, and the first match decides which
                // driver LoadDllLibrary uses.
                foreach (ManagementObject device in USBCollection)
                {
                    logger.Info("循环ManagementObject");
                    string deviceId = device.GetPropertyValue("PNPDeviceID").ToString();
                    // An ID without two backslashes gives an empty match, and the
                    // Contains/EndsWith test below then can only pass for empty profile fields.
                    string idstr = reg.Match(deviceId).Value;

                    try
                    {
                        for (int i = 1; i <= Convert.ToInt32(num); i++)
                        {
                            string[] strs = TorbeRio.PRIDEVIOEnDe.readProfile("UTCAllEKey", i + "");
                            // A section matches when its field 4 occurs in the captured segment
                            // and the segment ends with its field 6. The first matching section
                            // wins.
                            if (idstr.Contains(strs[4]) && idstr.EndsWith(strs[6]))
                            {
                                // Field 3 of the matching section is the driver name.
                                dllName = strs[3];
                                keys.Add(dllName);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error("getKeyTypeAndLoadDll接口进入了异常：" + ex.ToString());
                // Only failures outside the per-device try reach here, for example reading
                // PNPDeviceID. GetKeyType turns them into null.
                throw ex;
            }

            return keys;
        }

        public Pkcs11Library LoadDllLibrary()
        {
            // Uses only the first detected driver. Unlike the overload below, the name is loaded
            // without checking that the file exists in the system directory.
            List<string> keys = getKeyTypeAndLoadDll();
            if (keys != null && keys.Count > 0)
            {
                // An empty first name leaves whatever library was loaded before in place, and that
                // library is returned.
                string dllName = keys[0];

                if (!String.IsNullOrEmpty(dllName))
                {
                    //加载库
                    Service._selectedLibrary = new Pkcs11Library(dllName, null);
                }
                // May be a library loaded by an earlier call, or null if none was ever loaded.
                return Service._selectedLibrary;
            }
            return null;
        }
        public Pkcs11Library LoadDllLibrary(List<string> keys)
        {


            // Logs the number of candidate drivers (0 for null).
            logger.Error("进入:" + (keys == null ? 0 : keys.Count));

            if (keys != null && keys.Count > 0)
            {
                string dllName = keys[0];

                logger.Info("LoadDllLibrary接口中的dllName:" + dllName);
                if (!String.IsNullOrEmpty(dllName))
                {
                    // Loads only a driver whose file exists in the Windows system directory.
                    // Otherwise the previous value of Service._selectedLibrary is returned, which
                    // is null on a first call.
                    if (System.IO.File.Exists(Environment.SystemDirectory + "\\" + dllName))
                    {
                        //加载库
                        Service._selectedLibrary = new Pkcs11Library(dllName, null);
                    }

                }
                // Callers treat null as "no driver loaded" (error E0x03000009).
                return Service._selectedLibrary;
            }
            return null;
        }

        #region 获取当前持有的钥匙;添加钥匙；踢出授权的钥匙，加载dll文件；
        /// 格式化返回码
        internal string index(Net.Pkcs11Interop.Common.CKR codeint)
        {
            // Formats a PKCS#11 return value as "0x" plus 8 upper-case hex digits. For example,
            // 160 becomes "0x000000A0" and the sentinel 1000 becomes "0x000003E8".
            string str = "0x";
            try
            {
                // The cast through uint keeps the code's bit pattern before widening to long for
                // hex conversion.
                string str1 = System.Convert.ToString((long)(uint)codeint, 16).ToUpperInvariant();
                // Pads with leading zeros up to 8 digits. A 3-digit value such as "3E8" gets 5
                // zeros.
                for (int i = 0; i < (8) - str1.Length; i++)
                {
                    str += "0";
                }
                str += str1;
            }
            catch
            {
            }
            return str;
        }


        #endregion
        #region 异常处理和关闭
        /// 处理异常消息和返回
        internal String HandleException(Exception excep, out TorbeRio.Return ret1)
        {
            // Returns the result as JSON and also hands the same Return through ret1.
            TorbeRio.Return ret = new TorbeRio.Return();
            string msg = excep.Message;
            logger.Info("msg异常的内容如下：" + msg);
            string code = "";
            string message = "";
            if (msg != null && !msg.Equals(""))
            {
                // Exceptions raised in this class carry "code" + "PRIDEVIOError" + "message".
                // Splitting on the tag recovers the code (part 0) and the text (part 1). Any other
                // message, or an empty one, is reported as E0x03000000 with the raw message.
                if (msg.Contains("PRIDEVIOError"))
                {
                    logger.Info("异常分隔包含了UTCError");
                    // A message "A" + "PRIDEVIOError" + "B" yields code "A" and message "B", which
                    // become the returned code and text.
                    string[] errvalue = StringOperator.split(msg, "PRIDEVIOError", false);
                    logger.Info("错误数据数组元素个数：" + errvalue.Length);
                    code = errvalue[0];
                    logger.Info("错误数据数组元素0：" + code);
                    message = errvalue[1];
                    logger.Info("错误数据数组元素1：" + message);
                    // The parsed code is used as is, without checking it against the known error
                    // codes.
                    ret.Code = code;
                    ret.Message = message;
                    string ret2 = UTCFn.SerializeToJson(ret);
                    logger.Error(ret2);
                    ret1 = ret;
                    return ret2;
                }
                else
                {
                    // Messages without the tag, for example from the PKCS#11 library or WMI, are
                    // reported under the generic code E0x03000000 with their raw text.
                    ret = UTConvert.ToFormatRet(Pridevio.Entities.PridevioErrs.ErrCode.E0x03000000,
                                                excep.Message);
                    logger.Error(excep.ToString());
                    ret1 = ret;
                    return UTCFn.SerializeToJson(ret);
                }
            }
            // Reached only for a null or empty message, and it reports the same generic code.
            ret = UTConvert.ToFormatRet(Pridevio.Entities.PridevioErrs.ErrCode.E0x03000000,
                                                excep.Message);
            logger.Error(excep.ToString());
            ret1 = ret;
            return UTCFn.SerializeToJson(ret);
        }

        /// 处理异常消息和返回
        internal String HandleException(Exception excep, out Entities.PridevioResult ret2)
        {
            // Same parsing as the overload above. Only the out value differs: it is converted to
            // PridevioResult.
            TorbeRio.Return ret = new TorbeRio.Return();
            string msg = excep.Message;
            logger.Info("msg异常的内容如下：" + msg);
            string code = "";
            string message = "";
            if (msg != null && !msg.Equals(""))
            {
                if (msg.Contains("PRIDEVIOError"))
                {
                    logger.Info("异常分隔包含了UTCError");
                    string[] errvalue = StringOperator.split(msg, "PRIDEVIOError", false);
                    logger.Info("错误数据数组元素个数：" + errvalue.Length);
                    code = errvalue[0];
                    logger.Info("错误数据数组元素0：" + code);
                    message = errvalue[1];
                    logger.Info("错误数据数组元素1：" + message);
                    ret.Code = code;
                    ret.Message = message;
                    string ret22 = UTCFn.SerializeToJson(ret);
                    logger.Error(ret22);
                    // The Return built from the split message is converted to PridevioResult. The
                    // JSON string returned is built from the Return itself.
                    ret2 = Utils.UTConvert.ToFormatRet(ret);
                    return ret22;
                }
                else
                {
                    ret = UTConvert.ToFormatRet(Pridevio.Entities.PridevioErrs.ErrCode.E0x03000000,
                                                excep.Message);
                    logger.Error(excep.ToString());
                    ret2 = Utils.UTConvert.ToFormatRet(ret);
                    return UTCFn.SerializeToJson(ret);
                }
            }
            ret = UTConvert.ToFormatRet(Pridevio.Entities.PridevioErrs.ErrCode.E0x03000000,
                                                excep.Message);
            logger.Error(excep.ToString());
            ret2 = Utils.UTConvert.ToFormatRet(ret);
            return UTCFn.SerializeToJson(ret);
        }
        #endregion
        public Pkcs11Slot GetSelectedSlot_OLD(String pin)
        {
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;
            try
            {

                // Same NORLERIA/GM3000 reset as GetSelectedSlot(pin), but only when Ware is set.
                // LibraryName is not checked for null here.
                if (Entities.PridevioEUkey.Ware != null)
                {
                    if (Entities.PridevioEUkey.Ware.LibraryName.Contains("NORLERIA") || Entities.PridevioEUkey.Ware.LibraryName.Contains("GM3000"))
                    {
                        LogoutSlot();
                        DisposeLibrary();
                    }
                }
                // Discovery is retried once after logout and unload. A second failure propagates
                // to the outer catch.
                try
                {
                    GetSelectedSlot();
                }
                catch
                {
                    LogoutSlot();
                    DisposeLibrary();
                    GetSelectedSlot();
                }
                // Logs in on the slot found by discovery. A login failure is not retried here.
                GetSelectedSlot(Service._selectedSlot, pin);

            }
            catch (Exception ex)
            {
                ret = UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            // Returns the static slot, which the login overload has also stored in
            // PridevioEUkey.p11slot.
            return Service._selectedSlot;
        }






        public Pkcs11Slot GetSelectedSlot(String pin)
        {
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;
            // zhix ends the loop: true after a successful login, or when the attempt limit is
            // reached.
            Boolean zhix = false;
            int zhiXZhou = 0;
            try
            {


                if (Entities.PridevioEUkey.Ware != null && !string.IsNullOrEmpty(Entities.PridevioEUkey.Ware.LibraryName))
                {
                    // Drivers whose name contains "NORLERIA" or "GM3000" are logged out and unloaded
                    // before every login, so each login starts from a freshly loaded library.
                    if (Entities.PridevioEUkey.Ware.LibraryName.Contains("NORLERIA") || Entities.PridevioEUkey.Ware.LibraryName.Contains("GM3000"))
                    {
                        LogoutSlot();
                        DisposeLibrary();
                    }
                }



                // Retries discovery plus login. The counter is checked before each attempt, so at
                // most 9 attempts run; on the 10th pass the selected slot is cleared and the loop
                // ends.
                do
                {
                    zhiXZhou = zhiXZhou + 1;
                    Console.WriteLine(zhiXZhou + "");
                    // After 9 failed attempts the method returns null instead of throwing, so
                    // callers must check for a null slot.
                    if (zhiXZhou >= 10)
                    {
                        zhix = true;
                        Service._selectedSlot = null;
                        break;
                    }
                    try
                    {
                        // Discovery reloads the driver and picks the slot. The login overload then
                        // uses that slot and stores slot and PIN on success.
                        GetSelectedSlot();
                        GetSelectedSlot(Service._selectedSlot, pin);
                        zhix = true;
                    }
                    catch (Exception ex)
                    {
                        // The wrong-PIN and PIN-length messages ("密码错误", "密码长度") are matched in
                        // the exception text and rethrown at once, so a bad PIN is tried only once
                        // rather than 9 times.
                        if (ex.ToString().Contains("密码错误") || ex.ToString().Contains("密码长度"))
                        {
                            ret = UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                            logger.Error(ex.ToString());
                            throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                        }
                        // Any other failure unloads everything before the next attempt, so
                        // discovery starts from a freshly loaded library.
                        LogoutSlot();
                        DisposeLibrary();
                        zhix = false;
                    }
                } while (!zhix);

            }
            catch (Exception ex)
            {
                // Wraps every failure, including the PIN errors rethrown above, in the
                // code+"PRIDEVIOError"+message form that HandleException parses.
                ret = UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            return Service._selectedSlot;
        }
        /// 获取对应的slot
        public Pkcs11Slot GetSelectedSlot(Pkcs11Slot slots, String pin)
        {
            CKR rv;
            // Sentinel that no PKCS#11 return value carries. rv keeps it only when Login threw
            // before returning, and that case triggers the retry branch below.
            rv = (CKR)1000;
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;
            try
            {
                Service._selectedSlot = slots;


                try
                {
                    // A null PIN, an empty PIN, or one of 3 characters or fewer (e.g. "123") gets
                    // CKR_PIN_LEN_RANGE without calling Login, and the final else then throws the
                    // matching login error.
                    if (string.IsNullOrEmpty(pin) || pin.Length <= 3)
                    {
                        rv = CKR.CKR_PIN_LEN_RANGE;
                    }
                    else
                    {
                        // Login returns the PKCS#11 code instead of throwing for ordinary
                        // rejections. The code is checked after this try.
                        rv = Service._selectedSlot.Login(Service._userType, pin);
                    }
                }
                catch (Exception exp)
                {
                    logger.Error(index(rv) + ",登录失败" + exp.ToString());

                    // Relogs once when rv holds the already-logged-in code. rv then takes the
                    // second Login's result.
                    if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        try
                        {
                            Service._selectedSlot.Logout();
                            rv = Service._selectedSlot.Login(Service._userType, pin);
                            logger.Error(index(rv) + ",登录失败后在来一次：" + exp.ToString());

                        }
                        catch (Exception exx)
                        {

                            logger.Error(index(rv) + ",登录失败1" + exx.ToString());
                        }
                    }
                    else if (rv == (CKR)1000 && !_loginRetrying)
                    {
                        // Login threw without a code: the slot is logged out and the full retry
                        // loop of GetSelectedSlot(pin) runs on a new instance. If it succeeds, rv
                        // is set to OK and its slot is used.
                        try
                        {
                            _loginRetrying = true;
                            PRIDEVIOServices utcs = new PRIDEVIOServices();
                            LogoutSlot();
                            // This nested call stores slot and PIN itself on success. If it
                            // throws, rv stays at the sentinel and the final else below raises a
                            // login error.
                            Service._selectedSlot = utcs.GetSelectedSlot(pin);

                            // Marks success so the final check stores the slot returned by the
                            // nested login.
                            rv = CKR.CKR_OK;

                            logger.Error(index(rv) + ",登录失败后在来一次：" + exp.ToString());
                        }
                        catch (Exception exx)
                        {

                            logger.Error(index(rv) + ",登录失败1" + exx.ToString());
                        }
                        finally
                        {
                            _loginRetrying = false;
                        }
                    }
                    else if (rv == CKR.CKR_CRYPTOKI_NOT_INITIALIZED)
                    {
                        // Same recovery as the sentinel branch, but without the recursion guard.
                        try
                        {
                            PRIDEVIOServices utcs = new PRIDEVIOServices();
                            LogoutSlot();
                            Service._selectedSlot = utcs.GetSelectedSlot(pin);

                            //登录成功
                            rv = CKR.CKR_OK;

                            logger.Error(index(rv) + ",登录失败后在来一次2：" + exp.ToString());
                        }
                        catch (Exception exx)
                        {

                            logger.Error(index(rv) + ",登录失败2" + exx.ToString());
                        }
                    }
                }
                // Login returned already-logged-in without throwing: logs out and logs in once
                // more. The second result decides success.
                if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                {
                    try
                    {
                        Service._selectedSlot.Logout();
                        rv = Service._selectedSlot.Login(Service._userType, pin);
                    }
                    catch (Exception exx)
                    {
                        logger.Error(index(rv) + ",登录失败2" + exx.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                // Only exceptions thrown outside the inner handlers reach here. They are rewrapped
                // with the generic code.
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }

            // On success the PIN and slot are kept in static PridevioEUkey fields for later calls.
            // On failure the token's manufacturer ID selects the login error text and the selected
            // slot is cleared.
            if (rv == CKR.CKR_OK)
            {
                Entities.PridevioEUkey.KeyPin = pin;
                Entities.PridevioEUkey.p11slot = Service._selectedSlot;
                return Service._selectedSlot;
            }
            else
            {
                var lable = Service._selectedSlot.ReadTokenInfo().ManufacturerId;
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, Pridevio.Entities.PridevioErrs.GetLoginError(rv, lable));
                Service._selectedSlot = null;
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
        }

        /// 获取对应的slot
        public Pkcs11Slot GetSelectedSlot()
        {
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;

            #region 查找 加载添加库

            try
            {
                // Detects the driver for the plugged-in key and loads it from the system
                // directory.
                List<String> keys = getKeyTypeAndLoadDll();
                Service._selectedLibrary = LoadDllLibrary(keys);

                // No driver was matched, or its file is missing from the system directory.
                if (Service._selectedLibrary == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000009, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                // The driver is loaded but reports no slots.
                if (Service._selectedLibrary.Slots.Count <= 0)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000006, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }

                try
                {
                    // Cleared first so that a stale slot from an earlier call cannot survive a
                    // failed scan.
                    Service._selectedSlot = null;
                    List<Pkcs11Slot> ss = Service._selectedLibrary.Slots;
                    for (int i = 0; i < ss.Count; i++)
                    {
                        Pkcs11TokenInfo tempInfo = null;

                        try
                        {

                            // A slot whose token info cannot be read (typically no token present)
                            // throws here and is skipped. The first readable slot is selected.
                            tempInfo = ss[i].ReadTokenInfo();
                        }
                        catch (Exception exp)
                        {
                            logger.Error("查找钥匙信息出现错误：" + exp);
                        }

                        if (tempInfo == null)
                        {
                            logger.Info("无可用的slot");
                        }
                        else
                        {
                            Service._selectedSlot = ss[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                    logger.Error(ex.ToString());
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                // No slot had a readable token.
                if (Service._selectedSlot == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E03300002, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                return Service._selectedSlot;

            }
            catch (Exception ex)
            {
                // Every error above, including the coded ones, is rewrapped here under the generic
                // code, with the inner message as text.
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            #endregion
        }

        public List<String> GetKeyType()
        {
            try
            {
                // Detected driver names, in device order, possibly empty.
                return getKeyTypeAndLoadDll();
            }
            catch
            {
                // null means detection threw, which is different from an empty list meaning no
                // device matched.
                return null;
            }
        }


        /// <summary>
        /// Same slot selection as GetSelectedSlot(), but from a caller-supplied driver list, so no
        /// WMI scan runs.
        /// </summary>
        public Pkcs11Slot GetSelectedSlotByKeyType(List<String> keytype)
        {
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;

            #region 查找 加载添加库

            try
            {
                // Only keytype[0] is tried, and only if that file exists in the system directory.
                List<String> keys =keytype;
                Service._selectedLibrary = LoadDllLibrary(keys);

                if (Service._selectedLibrary == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000009, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedLibrary.Slots.Count <= 0)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000006, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }

                try
                {
                    Service._selectedSlot = null;
                    List<Pkcs11Slot> ss = Service._selectedLibrary.Slots;
                    for (int i = 0; i < ss.Count; i++)
                    {
                        Pkcs11TokenInfo tempInfo = null;

                        try
                        {

                            tempInfo = ss[i].ReadTokenInfo();
                        }
                        catch (Exception exp)
                        {
                            logger.Error("查找钥匙信息出现错误：" + exp);
                        }

                        if (tempInfo == null)
                        {
                            logger.Info("无可用的slot");
                        }
                        else
                        {
                            Service._selectedSlot = ss[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                    logger.Error(ex.ToString());
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedSlot == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E03300002, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                return Service._selectedSlot;

            }
            catch (Exception ex)
            {
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            #endregion
        }


        /// <summary>
        /// Loads the named driver directly, with no device matching and no system-directory check,
        /// then selects the first slot with a readable token.
        /// </summary>
        public Pkcs11Slot GetSelectedSlotByDllname(string dllName)
        {
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;

            #region 查找 加载添加库

            try
            {



                // A driver that cannot be loaded throws here and is rewrapped by the outer catch.
                Service._selectedLibrary = new Pkcs11Library(dllName, null);

                if (Service._selectedLibrary == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000009, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedLibrary.Slots.Count <= 0)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000006, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }

                try
                {
                    Service._selectedSlot = null;
                    List<Pkcs11Slot> ss = Service._selectedLibrary.Slots;
                    for (int i = 0; i < ss.Count; i++)
                    {
                        Pkcs11TokenInfo tempInfo = null;

                        try
                        {

                            tempInfo = ss[i].ReadTokenInfo();
                        }
                        catch (Exception exp)
                        {
                            logger.Error("查找钥匙信息出现错误：" + exp);
                        }

                        if (tempInfo == null)
                        {
                            logger.Info("无可用的slot");
                        }
                        else
                        {
                            Service._selectedSlot = ss[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                    logger.Error(ex.ToString());
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedSlot == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E03300002, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                return Service._selectedSlot;

            }
            catch (Exception ex)
            {
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            #endregion
        }

        /// <summary>
        /// Variant that also returns the detected driver list and the last login code. It has no
        /// PIN length check and no NORLERIA/GM3000 reset, and it also retries on
        /// CKR_USER_ANOTHER_ALREADY_LOGGED_IN.
        /// </summary>
        public Pkcs11Slot GetSelectedSlot(String pin, out CKR rv, out List<String> keys)
        {
            rv = (CKR)1000;
            Entities.PridevioResult ret = new Entities.PridevioResult();
            List<Pkcs11CertificateInfo> sigCerts;
            List<Pkcs11KeyInfo> enPubKey;
            List<Pkcs11KeyInfo> encPriKey;

            #region 查找 加载添加库

            try
            {
                // keys is the list of detected driver names, handed back to the caller through the
                // out parameter.
                keys = getKeyTypeAndLoadDll();
                Service._selectedLibrary = LoadDllLibrary(keys);

                if (Service._selectedLibrary == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000009, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedLibrary.Slots.Count <= 0)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000006, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }

                try
                {
                    Service._selectedSlot = null;
                    List<Pkcs11Slot> ss = Service._selectedLibrary.Slots;
                    for (int i = 0; i < ss.Count; i++)
                    {
                        Pkcs11TokenInfo tempInfo = null;

                        try
                        {

                            tempInfo = ss[i].ReadTokenInfo();
                        }
                        catch (Exception exp)
                        {
                            logger.Error("查找钥匙信息出现错误：" + exp);
                        }

                        if (tempInfo == null)
                        {
                            logger.Info("无可用的slot");
                        }
                        else
                        {
                            Service._selectedSlot = ss[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                    logger.Error(ex.ToString());
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                if (Service._selectedSlot == null)
                {
                    ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E03300002, "");
                    logger.Error(UTCFn.SerializeToJson(ret));
                    throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
                }
                try
                {
                    // rv keeps the sentinel 1000 if Login throws before returning.
                    rv = Service._selectedSlot.Login(Service._userType, pin);
                }
                catch (Exception exp)
                {
                    logger.Error(index(rv) + ",登录失败" + exp.ToString());

                    if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        try
                        {
                            Service._selectedSlot.Logout();
                            rv = Service._selectedSlot.Login(Service._userType, pin);
                            logger.Error(index(rv) + ",登录失败后在来一次：" + exp.ToString());
                        }
                        catch (Exception exx)
                        {

                            logger.Error(index(rv) + ",登录失败1" + exx.ToString());
                        }
                    }
                    else if (rv == (CKR)1000)
                    {
                        // Recovers through the full retry loop of GetSelectedSlot(pin) without
                        // logging out first and without the _loginRetrying guard.
                        try
                        {
                            PRIDEVIOServices utcs = new PRIDEVIOServices();
                            Service._selectedSlot = utcs.GetSelectedSlot(pin);
                            rv = CKR.CKR_OK;
                            logger.Error(index(rv) + ",登录失败后在来一次：" + exp.ToString());
                        }
                        catch (Exception exx)
                        {

                            logger.Error(index(rv) + ",登录失败1" + exx.ToString());
                        }
                    }
                }
                // Both codes lead to one logout and a second Login, whose result replaces rv.
                if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN || rv == CKR.CKR_USER_ANOTHER_ALREADY_LOGGED_IN)
                {
                    try
                    {
                        Service._selectedSlot.Logout();
                        rv = Service._selectedSlot.Login(Service._userType, pin);
                    }
                    catch (Exception exx)
                    {
                        logger.Error(index(rv) + ",登录失败2" + exx.ToString());
                    }
                }


            }
            catch (Exception ex)
            {
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, ex.Message);
                logger.Error(ex.ToString());
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }

            // On success slot and PIN are stored as in the other login overload. Otherwise the
            // token's manufacturer ID selects the error text and the slot is cleared.
            if (rv == CKR.CKR_OK)
            {
                Entities.PridevioEUkey.KeyPin = pin;
                Entities.PridevioEUkey.p11slot = Service._selectedSlot;
                return Service._selectedSlot;
            }
            else
            {
                var lable = Service._selectedSlot.ReadTokenInfo().ManufacturerId;
                ret = Utils.UTConvert.ToErrRet(Entities.PridevioErrs.ErrCode.E0x03000000, Pridevio.Entities.PridevioErrs.GetLoginError(rv, lable));
                Service._selectedSlot = null;
                throw new Exception(ret.Code + "PRIDEVIOError" + ret.Message);
            }
            #endregion
        }

        /// 注销slot
        public static void LogoutSlot()
        {
            // Defaults to true, so a slot whose session info cannot be refreshed is still logged
            // out.
            bool isLogin = true;
            #region  释放CSP上下文
            try
            {
                // The CSP context in PRIDEVIOKey.hProv is released before the PKCS#11 session is
                // closed.
                if (Cores.PRIDEVIOKey.hProv != IntPtr.Zero)
                {
                    UInt32 dwFlags = 0;
                    if (PriveDor.Utils.CSP.CryptReleaseContext(Cores.PRIDEVIOKey.hProv, dwFlags))
                    {
                        logger.Error("释放CSP");
                    }
                    Cores.PRIDEVIOKey.hProv = IntPtr.Zero;
                }
            }
            catch
            {
            }

            #endregion

            #region 注销登陆slot
            if (Service._selectedSlot != null)
            {
                try
                {
                    // Refreshes the slot's session state so CanLogout reflects the token as it is
                    // now.
                    Service._selectedSlot.Reload(Service._selectedSlot.ReadTokenInfo());
                    isLogin = Service._selectedSlot.SessionInfo.CanLogout;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                }

                try
                {
                    // Logs out only when the refreshed session says a logout is possible, or when
                    // the refresh failed.
                    if (isLogin && Service._selectedSlot != null)
                    {

                        Service._selectedSlot.Logout();
                    }
                }
                catch (Exception ex)
                {
                    // A failed logout drops the slot reference without disposing it.
                    Service._selectedSlot = null;
                    logger.Error(ex.ToString());
                }
                try
                {
                    if (Service._selectedSlot != null)

                    {

                        // Disposed only when logout succeeded or was skipped.
                        Service._selectedSlot.Dispose();
                    }



                }
                catch (Exception ex)
                {
                    Service._selectedSlot = null;
                    logger.Error(ex.ToString());
                }
                try
                {
                    // Clears both static references, so later calls must run discovery and login
                    // again.
                    Service._selectedSlot = null;
                    Entities.PridevioEUkey.p11slot = null;

                }
                catch
                {
                }


            }
            #endregion

        }
        /// 释放库
        public static void DisposeLibrary()
        {

            try
            {
                // Only a library whose Ware name contains "norleria" (any case) is actually unloaded.
                // Other drivers stay loaded, but the selected slot is still cleared in finally.
                if (Service._selectedLibrary != null && Entities.PridevioEUkey.Ware != null && Entities.PridevioEUkey.Ware.LibraryName.ToLower().Contains("norleria"))
                {
                    // Dispose and DisposeLibrary are both called. An exception from DisposeLibrary
                    // is ignored, while one from Dispose is logged by the outer catch.
                    Service._selectedLibrary.Dispose();
                    try
                    {

                        Service._selectedLibrary.DisposeLibrary();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
            finally
            {
                Service._selectedSlot = null;
            }
        }
    }
}
