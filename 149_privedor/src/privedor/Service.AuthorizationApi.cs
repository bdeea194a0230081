/*
 * Runs licence, certificate-container and seal-parameter operations against a PKCS#11 token and
 * returns each result as a JSON-serialized TorbeRio.Return. Most entry points log in with a PIN
 * through GetKeyInfoWithOutLogout. That call returns a list whose element 0 is the token's data
 * objects and element 1 is its token info. The entry points then scan the data objects by
 * CKA_LABEL: label "10" holds the encrypted authorization record and label "0" holds encrypted
 * seal parameters. Both records are encrypted with a key made of the token serial number followed
 * by UTCKEYTAG.utckey. DoAuthStrJSDL and DoSealParm build and encrypt the plaintext and return
 * attribute lists that callers write with PRIDEVIOKey.CreateObjectToKey. Public methods end the
 * session in finally blocks with LogOutFromSlot then DisposeLibrary, while the WithOutLogOut
 * variants leave that to their caller.
 */
using System;
using System.Collections;
using Net.Pkcs11Admin;
using Net.Pkcs11Admin.Configuration;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.Common;
using Pridevio.Cores;
using System.Text;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using TorbeRio;
using Pridevio.Utils;

namespace privedor
{
    public partial class Service
    {
        #region UTC安全模块证书授权API
        #region 获取用户许可接口2.1.1
        /// <summary>
        /// 试用激活
        /// </summary>
        /// <param name="pin">密码</param>
        /// <returns></returns>
        public string GetLisence(string pin)
         
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            // rv is not set by any token call here; it only feeds the error log text through
            // UT.index when an export fails.
            CKR rv = (CKR)1000;
            PRIDEVIOServices UT = new PRIDEVIOServices();
            // This return comes before the try block, so an empty PIN returns E0x03000001 without
            // opening a session and without running the logout in finally.
            if (pin == null || pin.Equals(""))
            {
                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ValueJSON);
            }
            try
            {
                // The session opened here stays logged in while the data objects are exported; the
                // finally block below closes it on every path inside the try, early returns
                // included.
                List<Object> oj = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)oj[0];
                if (p11doi == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)oj[1];
                if (p11ti == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                string codestr = null;
                byte[] bs = null;
                bool isPropch = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // Objects are checked in token order and the first label-"10" object whose export
                // yields bytes decides the answer.
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string ckalabel = "";
                    ckalabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + ckalabel);
                    if ((pdi != null) && (ckalabel != null))
                    {
                        // Labels read from the token may carry a trailing NUL, so both forms of
                        // "10" are accepted.
                        if (ckalabel.Equals("10\0") || ckalabel.Equals("10"))
                        {
                            isPropch = true;
                            try
                            {
                                // An export failure is logged and sets E0x03000007, but the loop
                                // continues to the next object instead of returning.
                                _selectedSlot.ExportDataObject(pdi, out codestr, out bs);
                            }
                            catch (Exception ee)
                            {
                                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                logger.Error(UT.index(rv) + "||" + ee.ToString());
                            }
                            if ((bs != null) && !bs.Equals(""))
                            {
                                _selectedSlot.ExportDataObject(pdi, out codestr, out bs);
                                // The exported bytes are UTF-8 text of the ciphertext. After
                                // decryption the plaintext bytes are read with Encoding.Default,
                                // matching the Encoding.Default bytes that DoAuthStrJSDL encrypts.
                                string authstr = System.Text.Encoding.UTF8.GetString(bs);
                                //auth的label(10)的key就是序列号加utckey
                                var dskKey = p11ti.SerialNumber + UTCKEYTAG.utckey;
                                byte[] authStrbs = UTCEnDe.UTCDecryptString(authstr, dskKey);
                                authstr = System.Text.Encoding.Default.GetString(authStrbs);
                                // Removing CRLF joins the --END-- separated lines into one string;
                                // the header test below only uses Contains, so the joined form is
                                // enough.
                                authstr = authstr.Replace("\r\n", "");//去掉换行符
                                // Code is "0" whether or not the licence matches; callers must
                                // read Result to tell a valid licence from an invalid one.
                                ValueJSON.Code = "0";
                                // The licence counts as valid when the decrypted text contains
                                // either of two fixed header lines; DoAuthStrJSDL always writes
                                // the first of them as field 0.
                                if (authstr.Contains("远航电子签章系统 - Zhangsan - 2004") || authstr.Contains("远航电子签章系统 - UTCLisence - 2004"))
                                {
                                    ValueJSON.Result = "true";
                                }
                                else
                                {
                                    ValueJSON.Result = "fasle";
                                }
                                return JsonConvert.SerializeObject(ValueJSON);
                            }
                            //如果都没有
                            ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                        }
                    }
                }
                // No object carried label "10" at all, so the token has never been licensed and
                // E0x03000024 is returned.
                if (!isPropch)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000024));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                }
            }
            catch (Exception ex)
            {
                // HandleException fills ValueJSON from the exception and returns the JSON text
                // itself; finally still logs out.
                return UT.HandleException(ex, out ValueJSON);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(ValueJSON);
        }
        #endregion

        #region CFCA获取证书二进制流
        /// <summary>
        /// 获取标准证书二进制流
        /// </summary>
        /// <param name="length">多个CSP是有长度区分的，一般是1024</param>
        /// <param name="csp">CFCA定死的</param>
        /// <param name="alg">制作标准证书的算法RSA</param>
        /// <returns></returns>
        public string GetCertCon(string length, string csp, string alg)
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            // All three arguments must be non-empty, otherwise the call returns Code "1" with a
            // parameter-error message and never calls a NORLERIA_ function.
            if (StringOperator.isNoEmpty(length, csp, alg))
            {
                try
                {
                    //优先使用 NORLERIA_SetCSPInfo先
                    //1	获 取 证 书 组 件 版 本 号 (3.6.4	2.1)
                    string version = NORLERIA_GetVersion();//获取版本号

                    // The version, permission and certificate-chain results are only logged; they
                    // do not stop the steps that follow.
                    bool havepermission = NORLERIA_HavePermissiontoGenerateKeyPair();
                    bool havevalidcert = NORLERIA_CheckCertificateChain();
                    logger.Error("版本号：" + version+"一："+havepermission.ToString()+"二："+havevalidcert.ToString());
                    // Convert.ToInt32 throws on non-numeric length text; the catch below returns
                    // that as Code "1" with the exception text. The three calls run in order: CSP,
                    // then key algorithm, then container. Each failure returns its own message.
                    if (NORLERIA_SetCSPInfo(Convert.ToInt32(length), csp))//1024
                    {
                        if (NORLERIA_SetKeyAlgorithm(alg))//RSA
                        {
                            // An empty or null container name is treated as failure; otherwise the
                            // name is returned in Result with Code "0".
                            string cert = NORLERIA_GetContainer();
                            if ((cert != null) && (!"".Equals(cert)))
                            {
                                ValueJSON.Code = "0";
                                ValueJSON.Result = cert;//7.	证书容器名称（证书二进制流）
                            }
                            else
                            {
                                ValueJSON.Code = "1";
                                ValueJSON.Message = "获取证书容器名称失败";
                            }
                        }
                        else
                        {
                            ValueJSON.Code = "1";
                            ValueJSON.Message = "设置密钥算法错误";
                        }
                    }
                    else {
                        ValueJSON.Code = "1";
                        ValueJSON.Message = "设置CSP错误";
                    }
                }
                catch (Exception ex)
                {
                    ValueJSON.Code = "1";
                    // The full exception text, stack trace included, is placed in Message.
                    ValueJSON.Message = ex.ToString();
                }
            }
            else
            {
                ValueJSON.Code = "1";
                ValueJSON.Message = "参数错误";
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(ValueJSON);
        }
        #endregion

        #region 证书判断是否有效图片
        /// <summary>
        /// 判断证书是否有效图片
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string hasValidPic(string pin)
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            PRIDEVIOServices UT = new PRIDEVIOServices();
            // As in GetLisence, an empty PIN returns before the try block, so no session is opened
            // or closed.
            if (pin == null || pin.Equals(""))
            {
                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ValueJSON);
            }

            try
            {
                string codestr = null;
                byte[] bs = null;
                List<Object> oj = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)oj[0];
                if (p11doi == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // Any data object not labelled "10" is treated as seal-image data, so the
                // authorization record is the only object excluded.
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string ckalabel = "";
                    ckalabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + ckalabel);
                    if (!ckalabel.Equals("10") && !ckalabel.Equals("10\0"))//非授权数据
                    {
                        try
                        {
                            // An export failure sets E0x03000007 and logs it. The loop keeps
                            // going, so a later object can still produce success.
                            _selectedSlot.ExportDataObject(pdi, out codestr, out bs);
                        }
                        catch (Exception ee)
                        {
                            ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                            logger.Error("读出印章图片byte[]时抛出异常" + "||" + ee.ToString());
                        }
                        string sealstr = System.Text.Encoding.UTF8.GetString(bs);
                        // The first object whose bytes decode to a non-empty string ends the scan
                        // with Code "0" and Result "success", clearing any earlier error message.
                        if ((sealstr != null) && (sealstr.Length > 0))//如果有哪个印章图片有有效的字节数组，就说明可以共图签章用
                        {
                            ValueJSON.Code = "0";
                            ValueJSON.Result = "success";
                            ValueJSON.Message = null;
                            return JsonConvert.SerializeObject(ValueJSON);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
            // Reached when no object had image bytes. ValueJSON is then either an empty Return or
            // the last export error.
            return JsonConvert.SerializeObject(ValueJSON);
        }
        #endregion

        #region 授权的接口
        public string SetAuthInfo(string pin, string type, string term)
        {
            return null;
        }

        /// <summary>
        /// authstr为原权限数据明文12行格式数据
        /// 这里key就是kidandutckey
        /// </summary>
        /// <param name="pdi"></param>
        /// <param name="keyID"></param>
        /// <param name="authStr"></param>
        /// <param name="KidAndUTCkey"></param>
        /// <param name="isNotEmptyAuth"></param>
        /// <param name="addTime"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="needDel"></param>
        /// <param name="delProID"></param>
        /// <param name="needAdd"></param>
        /// <param name="addProID"></param>
        /// <param name="needReset"></param>
        /// <param name="reSetProID"></param>
        /// <param name="needDelNew"></param>
        /// <param name="delNewProID"></param>
        /// <returns></returns>
        public List<ObjectAttribute> DoAuthStrJSDL(Pkcs11DataObjectInfo pdi, string keyID, string authStr, string KidAndUTCkey, bool isNotEmptyAuth, bool addTime, string startTime, string endTime, bool needDel, string delProID, bool needAdd, string addProID, bool needReset, string reSetProID, bool needDelNew, string delNewProID)
        {
            // For an existing record, authflag holds its fields split on the --END-- separator.
            // Indexes used below: 3 generic flag, 4 start time, 5 end time, 6 auth type, 7 product
            // ID list, 8 operator list.
            string[] authflag = null;
            StringBuilder sb = new StringBuilder();
            string authEncStr = "";
            //    keyid,空，通用标志，本地删除标志，起始时间，结束时间，CERT_AUTH_TYPE，已授产品ID列表，当前操作人ID列表
            string keyid = "1";//密钥ID（很关键关系到判断符号），这是唯一的
            string isTongYong = "ALL";
            string startime = "";
            string endtime = "";
            string cert_authtype = "0";//这里默认是0
            string orderedProNum = "";
            string curOperatorID = "";
            //目前存储oa名称
            string listOaName = "0";
            string certValidTime = "";

            if (isNotEmptyAuth)//有授权数据
            {
                // Only 9, 11 or 12 fields are accepted. Every index read below is at most 8, so
                // even a 9-field record is fully covered.
                authflag = StringOperator.split(authStr, "--END--", true);
                if ((authflag.Length != 11) && (authflag.Length != 9) && (authflag.Length != 12))//授权文件中数据长度不正确
                {
                    throw new Exception("请先删除原来的授权，并重新授权");
                }
                // The time window replaces fields 4 and 5 before the product edits, and is kept
                // through the rebuild.
                if (addTime)//添加时间限定
                {
                    authflag[4] = startTime;
                    authflag[5] = endTime;
                }
                // Example: field 7 "A|B|C" with delProID "B|X" keeps only IDs not listed for
                // deletion, giving "A|C". IDs in delProID that are absent are ignored.
                if (needDel)//删除了部分授权，删除其他的
                {
                    if ((authflag[7] != null) && !(authflag[7].Equals("")))
                    {
                        string[] allProIDs = authflag[7].Split('|');
                        string[] goingtoDelProIDs = delProID.Split('|');
                        ArrayList allProIDArralist = new ArrayList();//已经是授权的产品ID列表
                        for (int i = 0; i < allProIDs.Length; i++)//已经是授权的产品ID列表
                        {
                            bool isDontNeedAdd = false;
                            for (int j = 0; j < goingtoDelProIDs.Length; j++)//即将要删除的产品ID列表
                            {
                                if (allProIDs[i].Equals(goingtoDelProIDs[j]))//如果在要删除的id数组里，则不保留
                                {
                                    isDontNeedAdd = true;
                                    break;
                                }
                            }
                            if (!isDontNeedAdd)
                            {
                                allProIDArralist.Add(allProIDs[i]);
                            }
                        }
                        authflag[7] = string.Join("|", (string[])(allProIDArralist.ToArray(typeof(string))));//使用|连接已授权产品的字符串
                    }
                }
                // Appending runs after deletion, so the same call can remove some IDs and add
                // others. Example: "A|C" plus addProID "B" gives "A|C|B".
                if (needAdd)//添加了新的授权，添加新增的
                {
                    if (!(addProID.Equals("")))//如果添加是空白id，那么不必添加
                    {
                        authflag[7] += "|" + addProID;//这里是使用|进行拼接
                    }
                    try
                    {
                        // Duplicates are removed keeping the first occurrence in its original
                        // order. Example: an empty field 7 plus "B" gives "|B"; this splits to ""
                        // and "B", is joined as "|B|", and both trims reduce it to "B".
                        if (authflag[7].Contains("|"))//如果产品ID中有多个，先去重复，
                        {
                            string[] prods = authflag[7].Split('|');
                            List<String> li = new List<string>();
                            foreach (string pro in prods)
                            {
                                if (!li.Contains(pro))
                                {
                                    li.Add(pro);
                                }
                            }
                            string proStrs = "";
                            if (li.Count > 1)
                            {
                                foreach (string pro in li)
                                {
                                    proStrs += pro + "|";
                                }
                            }
                            if (proStrs.EndsWith("|"))
                            {
                                proStrs = proStrs.Substring(0, proStrs.Length - 1);
                            }
                            if (proStrs.StartsWith("|"))
                            {
                                proStrs = proStrs.Substring(1, proStrs.Length - 1);
                            }
                            authflag[7] = proStrs;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // Reset runs after delete and add, so its single ID replaces whatever field 7 held
                // by then.
                if (needReset)//重新授权产品，这里只支持授权单个，暂时不支持授权多个
                {
                    authflag[7] = reSetProID;
                }
                // The record is rebuilt in a fixed order: header line, keyID, the literal 1,
                // fields 3 to 8 from the old record, then a literal 0. Any field beyond index 8 in
                // the old record is not copied. Each value line is followed by an --END-- line.
                sb.Append("远航电子签章系统 - Zhangsan - 2004\r\n");
                sb.Append("--END--\r\n");
                sb.Append(keyID + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(1 + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[3] + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[4] + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[5] + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[6] + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[7] + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(authflag[8] + "\r\n");
                sb.Append("--END--\r\n");
                try
                {
                    sb.Append(0 + "\r\n");
                }
                catch (Exception ex)
                {
                    sb.Append("0\r\n");
                    logger.Error("没有第【9】个元素,新加了一个：" + ex.ToString());
                }
                sb.Append("--END--\r\n");
                // Reset and delete-new cannot be combined. Delete-new alone appends one extra
                // empty field after the 0.
                if (needReset && needDelNew)
                {
                    throw new Exception("cannot reset new pro when del new pro");
                }
                else if (needDelNew)
                {
                    sb.Append("\r\n");
                    sb.Append("--END--\r\n");
                }
                // The plaintext is encoded with Encoding.Default before encryption, which is why
                // readers decode the decrypted bytes with Encoding.Default.
                authEncStr = UTCEnDe.UTCEncryptString(System.Text.Encoding.Default.GetBytes(sb.ToString()), KidAndUTCkey);//加密后的字符串,authStr
                //删除以前的对象再插入新的对象
                PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, pdi);//删除本身
            }
            else if (!isNotEmptyAuth)//没有授权数据，以新建的方式生成授权
            {
                if (addTime)//添加时间限定
                {
                    startime = startTime;
                    endtime = endTime;
                }
                if (needAdd)//添加了新的授权，添加新增的
                {
                    if (!(addProID.Equals("")))//如果添加是空白id，那么不必添加
                    {
                        orderedProNum = addProID;
                    }
                }
                if (needReset)//重新授权，并没有上色，先用orderedProNum标示
                {
                    orderedProNum = reSetProID;
                }
                //先简单化，全写进去，再考虑按类型授权
                sb.Append("远航电子签章系统 - Zhangsan - 2004\r\n");
                sb.Append("--END--\r\n");
                sb.Append(keyID + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(keyid + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(isTongYong + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(startime + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(endtime + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(cert_authtype + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(orderedProNum + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(curOperatorID + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(listOaName + "\r\n");
                sb.Append("--END--\r\n");
                sb.Append(certValidTime + "\r\n");
                sb.Append("--END--\r\n");

                authEncStr = UTCEnDe.UTCEncryptString(System.Text.Encoding.Default.GetBytes(sb.ToString()), KidAndUTCkey);//加密后的字符串,authStr
            }

            #region 写入硬件之中
            // The attributes below describe a persistent, private, non-modifiable data object
            // labelled "10" whose value is the ciphertext.
            List<ObjectAttribute> attributes1 = new List<ObjectAttribute>();
            ClassAttributesDefinition classAttributeDefinition1 = Pkcs11Admin.Instance.Config.DataObjectAttributes;
            string name1 = null;
            string value1 = null;
            // objArray1 is matched to CommonAttributes by index, so the label and value bytes come
            // from the entries at the same positions as CKA_LABEL and CKA_VALUE in that list.
            // CommonAttributes must have no more than eight entries.
            Object[] objArray1 = { "CKO_DATA", "True", true, "False", "10", "utc", "", authEncStr };//此处label是数据类型
            int count1 = 0;
            byte[] binValue = System.Text.Encoding.UTF8.GetBytes("PRIDEVIOAuth".ToString());
            foreach (ClassAttribute ca in classAttributeDefinition1.CommonAttributes)
            {
                // Each configured attribute starts from its default value and is overridden only
                // when its name matches one of the cases below.
                ObjectAttribute attribute = StringUtils.GetDefaultAttribute(ca.Value, ca.CreateDefaultValue);
                StringUtils.GetAttributeNameAndValue(attribute, out name1, out value1);
                byte[] objValue = System.Text.Encoding.Default.GetBytes(objArray1[count1].ToString());
                if ("CKA_TOKEN".Equals(name1))
                {
                    attribute = new ObjectAttribute(attribute.Type, true);
                }
                if ("CKA_PRIVATE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, true);
                if ("CKA_MODIFIABLE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, false);
                if ("CKA_LABEL".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, objValue);
                if ("CKA_VALUE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, objValue);

                if ("CKA_APPLICATION".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, "utc");

                // Only the empty-string entry of objArray1 drops its attribute. The bool true
                // entry is not equal to "" and is therefore kept.
                if (!"".Equals(objArray1[count1])) attributes1.Add(attribute);
                count1++;
            }
            #endregion
            if (attributes1 != null)
            {
                return attributes1;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 签章参数配置2.2.1 已弃用2015 09 09
        /// <summary>
        /// 保存签章参数
        /// </summary>
        /// <param name="authStr"></param>
        /// <param name="KidAndUTCkey"></param>
        /// <param name="isNotEmptySealParm"></param>
        /// <returns></returns>
        [Obsolete]
        public List<ObjectAttribute> DoSealParm(string authStr, string KidAndUTCkey, bool isNotEmptySealParm)
        {
            //先加密
            string authEncStr = "";
            // The seal-parameter text is encrypted the same way as the authorization record, with
            // the same serial-number-based key.
            authEncStr = UTCEnDe.UTCEncryptString(System.Text.Encoding.Default.GetBytes(authStr), KidAndUTCkey);//加密后的字符串,authStr
            //写入硬件
            List<ObjectAttribute> attributes1 = new List<ObjectAttribute>();
            ClassAttributesDefinition classAttributeDefinition1 = Pkcs11Admin.Instance.Config.DataObjectAttributes;
            string name1 = null;
            string value1 = null;
            // Same by-index pairing as in DoAuthStrJSDL, but with label "0". CKA_APPLICATION here
            // gets the UTF-8 bytes of "sealParm" rather than the string "utc".
            Object[] objArray1 = { "CKO_DATA", "True", true, "False", "0", "sealParm", "", authEncStr };

            int count1 = 0;
            byte[] binValue = System.Text.Encoding.UTF8.GetBytes("sealParm".ToString());
            foreach (ClassAttribute ca in classAttributeDefinition1.CommonAttributes)
            {
                ObjectAttribute attribute = StringUtils.GetDefaultAttribute(ca.Value, ca.CreateDefaultValue);
                StringUtils.GetAttributeNameAndValue(attribute, out name1, out value1);
                byte[] objValue = System.Text.Encoding.Default.GetBytes(objArray1[count1].ToString());
                if ("CKA_TOKEN".Equals(name1))
                {
                    attribute = new ObjectAttribute(attribute.Type, true);
                }
                if ("CKA_PRIVATE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, true);
                if ("CKA_MODIFIABLE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, false);
                if ("CKA_LABEL".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, objValue);
                if ("CKA_VALUE".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, objValue);

                if ("CKA_APPLICATION".Equals(name1)) attribute = new ObjectAttribute(attribute.Type, binValue);
                if (!"".Equals(objArray1[count1])) attributes1.Add(attribute);
                count1++;
            }
            if (attributes1 != null)
            {
                return attributes1;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion

        #region UTC安全模块证书授权API
        #region 获取用户许可接口2.1.1
        /// <summary>
        /// 设置激活
        /// </summary>
        /// <param name="pin">密码</param>
        /// <returns></returns>
        public string SetLisence(string pin)
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            PRIDEVIOServices UT = new PRIDEVIOServices();
            // An empty PIN again returns before the try block, so the token is not touched.
            if (pin == null || pin.Equals(""))
            {
                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ValueJSON);
            }
            try
            {
                List<Object> oj = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)oj[0];
                if (p11doi == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)oj[1];
                if (p11ti == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                // The serial number is used both as the key prefix and as the keyID field written
                // into the authorization record.
                string sn = p11ti.SerialNumber;
                var dskKey = sn + UTCKEYTAG.utckey;
                bool isPropch = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string ckalabel = "";
                    ckalabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + ckalabel);
                    // This matches label-"10" objects, and also any object whose label is null;
                    // the first match is rewritten and the method returns.
                    if ((isPropch && pdi == null) || (ckalabel == null) || (ckalabel.Equals("10\0") || ckalabel.Equals("10")))
                    {
                        isPropch = true;
                        //说明有授权令牌
                        try
                        {
                            string codestr = null;
                            byte[] bs = null;
                            _selectedSlot.ExportDataObject(pdi, out codestr, out bs);
                            // The record is read and decrypted exactly as in GetLisence, so the
                            // fields already stored, including product IDs, carry into the rewrite
                            // instead of being lost.
                            string authstr = System.Text.Encoding.UTF8.GetString(bs);

                            byte[] authStrbs = UTCEnDe.UTCDecryptString(authstr, dskKey);
                            authstr = System.Text.Encoding.Default.GetString(authStrbs);
                            authstr = authstr.Replace("\r\n", "");//去掉换行符
                            //还要把已授权的产品ID取出，在加上本次新增的产品ID，否则会出现覆盖原来的
                            List<ObjectAttribute> attributes = this.DoAuthStr(pdi, sn, authstr, dskKey,
                                true, false, "", "",
                              false, ""
                            , false, "", false, "", false, "", false, "");
                            // A failed create still reports Code "0", with "false" in Message
                            // instead of Result.
                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attributes))
                            {
                                ValueJSON.Code = "0";
                                ValueJSON.Result = "true";
                            }
                            else
                            {
                                ValueJSON.Code = "0";
                                ValueJSON.Message = "false";
                            }
                            return JsonConvert.SerializeObject(ValueJSON);
                        }
                        catch (Exception ex)
                        {
                            return UT.HandleException(ex, out ValueJSON);
                        }
                    }
                }
                if (!isPropch)
                {//如果没有找到令牌
                    // No licence object was found, so a fresh record is requested with a null
                    // object and empty text, with isNotEmptyAuth false.
                    List<ObjectAttribute> attributes = this.DoAuthStr(null, sn, "", dskKey, false,
                        false, "", "",
                      false, ""
                                     , false, "", false, "", false, "", false, "");
                    if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attributes))
                    {
                        ValueJSON.Code = "0";
                        ValueJSON.Result = "true";
                    }
                    else
                    {
                        ValueJSON.Code = "0";
                        ValueJSON.Message = "false";
                    }
                    return JsonConvert.SerializeObject(ValueJSON);
                }
            }
            catch (Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(ValueJSON);
        }
        #endregion

        #region 签章参数配置2.2.1 已经弃用
        /// <summary>
        /// 设置签章参数
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        public string SetSealParm(string pin, string sealID, string sealType, string sealName)
        {
            PRIDEVIOServices UT = new PRIDEVIOServices();
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            try
            {
                // The session the inner call leaves open is closed here in finally, whether it
                // returns normally or throws.
                return SetSealParmWithOutLogOut(pin, sealID, sealType, sealName);
            }
            catch (Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 设置签章参数
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        [Obsolete]
        internal string SetSealParmWithOutLogOut(string pin, string sealID, string sealType, string sealName)
        {
            // These three names become the JSON keys of the stored seal parameters.
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            string sealIDstr = "sealID";
            string sealTypestr = "sealType";
            string sealNamestr = "sealName";
            PRIDEVIOServices UT = new PRIDEVIOServices();
            if (pin == null || pin.Equals(""))
            {
                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ValueJSON);
            }
            try
            {
                List<Object> oj = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)oj[0];
                if (p11doi == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)oj[1];
                if (p11ti == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                string sn = p11ti.SerialNumber;
                var dskKey = sn + UTCKEYTAG.utckey;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // Example: sealID "S1", sealType "2", sealName "N" are stored as
                // [{"sealID":"S1","sealType":"2","sealName":"N"}].
                JArray jarr = new JArray();
                JObject oml = new JObject();
                oml.Add(sealIDstr, sealID);
                oml.Add(sealTypestr, sealType);
                oml.Add(sealNamestr, sealName);
                jarr.Add(oml);
                string paraStr = JsonConvert.SerializeObject(jarr);
                // Every existing label-"0" object is deleted first, so only one seal-parameter
                // object remains after the create below.
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string ckalabel = "";
                    ckalabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + ckalabel);
                    if (pdi != null && ckalabel != null && (ckalabel.Equals("0\0") || ckalabel.Equals("0")))
                    {
                        try
                        {
                            // A delete failure stops the method and returns HandleException's JSON
                            // without writing new parameters.
                            PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, pdi);
                        }
                        catch (Exception ex)
                        {
                            return UT.HandleException(ex, out ValueJSON);   
                        }
                    }
                }
                // The PIN is used to log in again before the new object is written.
                loginAndRemeberPin(pin);
                // The JSON array is encrypted and turned into label-"0" attributes.
                // CreateObjectToKey's result only changes Result versus Message; Code stays "0"
                // either way.
                List<ObjectAttribute> attributes = this.DoSealParm(paraStr, dskKey, false);
                if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attributes))
                {
                    ValueJSON.Code = "0";
                    ValueJSON.Result = "true";
                }
                else
                {
                    ValueJSON.Code = "0";
                    ValueJSON.Message = "false";
                }
                return JsonConvert.SerializeObject(ValueJSON);
            }
            catch (Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
        }
        #endregion

        #region 签章参数读取2.2.1
        /// <summary>
        /// 获取签章参数
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string GetSealParm(string pin)
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            PRIDEVIOServices UT = new PRIDEVIOServices();
            try
            {
                // All token work happens in the inner method; this wrapper only adds the logout
                // and library disposal in finally.
                return GetSealParmWithOutLogOut(pin);                
            }
            catch(Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 获取签章参数
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        internal string GetSealParmWithOutLogOut(string pin)
        {
            TorbeRio.Return ValueJSON = new TorbeRio.Return();
            PRIDEVIOServices UT = new PRIDEVIOServices();
            // An empty PIN returns E0x03000001 before any token access.
            if (pin == null || pin.Equals(""))
            {
                ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ValueJSON);
            }
            try
            {
                List<Object> oj = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)oj[0];
                if (p11doi == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)oj[1];
                if (p11ti == null)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
                string sn = p11ti.SerialNumber;
                var dskKey = sn + UTCKEYTAG.utckey;

                logger.Info("p11doi的元素个数" + p11doi.Count);
                int count1 = 0;
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string ckalabel = "";
                    ckalabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + ckalabel);
                    // The first object labelled "0" wins; its decrypted text is returned as-is,
                    // CRLF included, as the JSON array written by SetSealParmWithOutLogOut.
                    if (pdi != null && ckalabel != null && (ckalabel.Equals("0\0") || ckalabel.Equals("0")))
                    {
                        string codestr = null;
                        byte[] bs = null;
                        _selectedSlot.ExportDataObject(pdi, out codestr, out bs);
                        string authstr = System.Text.Encoding.UTF8.GetString(bs);

                        byte[] authStrbs = UTCEnDe.UTCDecryptString(authstr, dskKey);
                        authstr = System.Text.Encoding.Default.GetString(authStrbs);
                        count1++;
                        ValueJSON.Code = "0";
                        ValueJSON.Result = authstr;
                        return JsonConvert.SerializeObject(ValueJSON);
                    }
                }
                // Reached only when no label-"0" object exists, which returns E0x03000038.
                if (count1 == 0)
                {
                    ValueJSON = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000038));
                    logger.Error(JsonConvert.SerializeObject(ValueJSON));
                    return JsonConvert.SerializeObject(ValueJSON);
                }
            }
            catch (Exception ex)
            {
                return UT.HandleException(ex, out ValueJSON);
            }
            return JsonConvert.SerializeObject(ValueJSON);
        }
        #endregion
        #endregion
    }
}
