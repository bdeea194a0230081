/*
 * Keeps seal configuration on the token as an encrypted PKCS#11 data object holding a JSON array
 * of seal entries. Both entry points work on the shared privedor.Service._selectedSlot and key the
 * encryption with the token serial number plus TorbeRio.UTCKEYTAG.utckey. AddSealCFG decrypts the
 * first data object labelled "0", replaces or appends the entry for the seal ID, then deletes and
 * recreates the object. Without such an object it falls back to SetSealParmWithOutLogOut, which
 * deletes every such object and writes a one-entry array. DoSealParm builds the attribute template
 * in both cases, and failures are thrown as exceptions whose message is code, "UTCError" and text.
 */
using Net.Pkcs11Interop.HighLevelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UTCCrypt;
using Pridevio.Entities;
using Pridevio.Utils;
using Pridevio.Utils.NLog;

namespace PriveDor.Cores
{
    internal class UTCSealCfg
    {
        private static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// Encrypts authStr with the given key. It then pairs each common data-object attribute
        /// from the Pkcs11Admin configuration with the entry at the same position in
        /// atributeValues. The table order must therefore follow the configured attribute order,
        /// and the configuration may list at most eight attributes.
        /// </summary>
        internal List<ObjectAttribute> DoSealParm(string authStr, string KidAndUTCkey, bool isNotEmptySealParm)
        {
            UTCFactory factory = new PRIDEVIOServices();

            String enauthStr = "";
            // authStr becomes bytes through Encoding.Default. AddSealCFG decodes the decrypted
            // bytes with the same encoding, so both sides must keep using it.
            enauthStr = TorbeRio.UTCEnDe.UTCEncryptString(Encoding.Default.GetBytes(authStr), KidAndUTCkey);


            var createAttributes = new List<ObjectAttribute>();
            Net.Pkcs11Admin.Configuration.ClassAttributesDefinition definition = Net.Pkcs11Admin.Pkcs11Admin.Instance.Config.DataObjectAttributes;
            String atributeName = null;
            String atributeValue = null;
            // Positional values for the configured attributes, with the encrypted text as the last
            // entry.
            object[] atributeValues = new object[] { "CKO_DATA", "True", true, "False", "0", "sealParm", "", enauthStr };
            int sn = 0;
            // The application attribute always carries the bytes of "sealParm", whatever the table
            // holds at its position.
            byte[] cka_application = UTF8Encoding.UTF8.GetBytes("sealParm");
            foreach (Net.Pkcs11Admin.Configuration.ClassAttribute attr in definition.CommonAttributes)
            {
                ObjectAttribute attribute = Net.Pkcs11Admin.Configuration.StringUtils.GetDefaultAttribute(attr.Value, attr.CreateDefaultValue);
                Net.Pkcs11Admin.Configuration.StringUtils.GetAttributeNameAndValue(attribute, out atributeName, out atributeValue);
                byte[] value = Encoding.Default.GetBytes(atributeValues[sn].ToString());
                // Token and private are forced on and modifiable is forced off, so the object
                // persists on the token and is not edited in place. Updates therefore go through
                // delete and create.
                if ("CKA_TOKEN".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, true);
                }
                if ("CKA_PRIVATE".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, true);
                }
                if ("CKA_MODIFIABLE".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, false);
                }
                // Label and value both take the table string at the current position, converted to
                // bytes.
                if ("CKA_LABEL".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, value);
                }
                if ("CKA_VALUE".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, value);
                }
                if ("CKA_APPLICATION".Equals(atributeName))
                {
                    attribute = new ObjectAttribute(attribute.Type, cka_application);
                }
                // An empty table entry drops that attribute from the template; for example, the
                // attribute at index 6 is left out. The boolean entry never equals "" and is
                // always kept.
                if (!"".Equals(atributeValues[sn]))
                {
                    createAttributes.Add(attribute);
                }
                sn++;
            }
            if (createAttributes != null)
            {
                return createAttributes;
            }
            return null;
        }

        /// <summary>
        /// 不退出的台签添加
        /// </summary>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        internal bool SetSealParmWithOutLogOut(string sealID, string sealType, string sealName, string sealDigital = "")
        {
            UTCFactory factory = new PRIDEVIOServices();
            TorbeRio.Return rtn = new TorbeRio.Return();
            string sealIDStr = "sealID";
            string sealTypeStr = "sealType";
            string sealNameStr = "sealName";
            // sealDigital is optional. The other three must be non-empty, or an E0x03000001
            // exception is thrown before the token is touched.
            if (sealID == null || sealID.Equals("") || sealType == null || sealType.Equals("") || sealName == null || sealName.Equals(""))
            {
                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000001));
                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
            }
            try
            {

                // The slot comes from privedor.Service._selectedSlot as set earlier, for example
                // by UTCRenewKey. This method neither opens nor closes it.
                var dobjs = privedor.Service._selectedSlot.ReadDataObjects();
                if (dobjs == null)
                {
                    rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000006));
                    logger.Error(JsonConvert.SerializeObject(rtn));
                    throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                }
                var tokenInfo = privedor.Service._selectedSlot.ReadTokenInfo();
                if (tokenInfo == null)
                {
                    rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(rtn));
                    throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                }
                // The encryption key is the token serial number followed by UTCKEYTAG.utckey, so
                // it differs between tokens with different serials.
                var Kid_UTCkey = tokenInfo.SerialNumber + TorbeRio.UTCKEYTAG.utckey;
                //删除盾内全部keyApp为0的数据
                logger.Info("p11doi的元素个数" + dobjs.Count);
                JArray sealJArray = new JArray();
                JObject jo = new JObject();
                jo.Add(sealIDStr, sealID);
                jo.Add(sealTypeStr, sealType);
                jo.Add(sealNameStr, sealName);
                if (!String.IsNullOrEmpty(sealDigital))
                {
                    jo.Add("signature", sealDigital);
                }
                sealJArray.Add(jo);
                string authStr = JsonConvert.SerializeObject(sealJArray);
                // Every data object labelled "0", with or without a trailing NUL, is deleted.
                // Entries in those old objects are discarded, not merged into the new array.
                foreach (var dobj in dobjs)
                {
                    String appstr = "";
                    appstr = dobj.CkaLabel;
                    logger.Info("CkaApplication:" + dobj.CkaApplication + "，CkaLabel：" + appstr);
                    if (dobj != null && appstr != null && (appstr.Equals("0\0") || appstr.Equals("0")))
                    {
                        try
                        {
                            Pridevio.Cores.PRIDEVIOKey.DeleteObjectFormKey(privedor.Service._selectedSlot, dobj);
                        }
                        catch (Exception e)
                        {
                            rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                            logger.Error(e.ToString());
                            throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                        }
                    }
                }

                // The array holds a single entry with sealID, sealType and sealName, and a
                // signature field only when one is given.
                List<ObjectAttribute> createAttributes = DoSealParm(authStr, Kid_UTCkey, false);
                // 将新建对象的属性放在列表里      
                return Pridevio.Cores.PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, createAttributes);
            }
            catch (Exception e)
            {
                // Every exception in the try, including the coded ones thrown above, is caught
                // here and rethrown under E0x03000000. Callers therefore see that code for any
                // failure after validation.
                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                logger.Error(e.ToString());
                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
            }
        }


        /// <summary>
        /// 台签添加
        /// </summary>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        internal Boolean AddSealCFG(string sealID, string sealType, string sealName, string sealDigital = "")
        {
            TorbeRio.Return rtn = new TorbeRio.Return();
            string sealIDStr = "sealID";
            string sealTypeStr = "sealType";
            string sealNameStr = "sealName";
            // flag is set once the new entry has been appended. It decides between writing the
            // object and throwing E0x03000028.
            bool flag = false;
            if (sealID == null || sealID.Equals("") || sealType == null || sealType.Equals("") || sealName == null || sealName.Equals(""))
            {
                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000001));
                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
            }
            try
            {
                var dobjs = privedor.Service._selectedSlot.ReadDataObjects();
                if (dobjs == null)
                {
                    rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000006));
                    logger.Error(JsonConvert.SerializeObject(rtn));
                    throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                }
                var tokenInfo = privedor.Service._selectedSlot.ReadTokenInfo();
                if (tokenInfo == null)
                {
                    rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(rtn));
                    throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                }
                var Kid_UTCkey = tokenInfo.SerialNumber + TorbeRio.UTCKEYTAG.utckey;
                //删除盾内全部keyApp为0的数据
                bool EmptySealParm = false;
                logger.Info("p11doi的元素个数" + dobjs.Count);
                foreach (var dobj in dobjs)
                {
                    String appstr = "";
                    appstr = dobj.CkaLabel;
                    logger.Info("CkaApplication:" + dobj.CkaApplication + "，CkaLabel：" + appstr);
                    // Only the first object labelled "0" is processed. EmptySealParm is set on
                    // entry, and every path inside either returns or throws, so later matches are
                    // never reached.
                    if (!EmptySealParm && dobj != null && appstr != null && (appstr.Equals("0\0") || appstr.Equals("0")))
                    {
                        EmptySealParm = true;
                        try
                        {
                            String jsonstrs = null;
                            byte[] value = null;
                            // The stored value is read as UTF-8 text, decrypted with the token key
                            // and decoded with Encoding.Default, reversing DoSealParm's steps.
                            privedor.Service._selectedSlot.ExportDataObject(dobj, out jsonstrs, out value);
                            string a = UTF8Encoding.UTF8.GetString(value);
                            byte[] res_Import = TorbeRio.UTCEnDe.UTCDecryptString(a, Kid_UTCkey);
                            a = System.Text.Encoding.Default.GetString(res_Import);
                            JArray sealJArray = null;
                            JArray newsealJArray = null;
                            // The decrypted text must be a JSON array. Anything else makes the
                            // cast throw, which ends in an E0x03000000 exception.
                            sealJArray = (JArray)JsonConvert.DeserializeObject(a);
                            newsealJArray = sealJArray;
                            try
                            {
                                foreach (var jo in ((JToken)sealJArray).Children())
                                {
                                    // Matching compares the whole ID. An entry without sealID makes ToString throw.
                                    // The break ends enumeration right after the array changes.
                                    if (jo.SelectToken(sealIDStr).ToString().Equals(sealID))
                                    {
                                        // A matching ID is logged with E0x03000029 but not
                                        // rejected. The old entry is removed and the new one
                                        // appended, so adding "A" to [A, B] yields [B, new A].
                                        rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000029));
                                        logger.Error(JsonConvert.SerializeObject(rtn));
                                        sealJArray.Remove(jo);
                                        newsealJArray = sealJArray;
                                        break;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                                logger.Error(e.ToString());
                                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                            }
                            try
                            {
                                try
                                {
                                    // The old object is deleted before the replacement is created,
                                    // so between these steps the token holds no seal configuration
                                    // object.
                                    Pridevio.Cores.PRIDEVIOKey.DeleteObjectFormKey(privedor.Service._selectedSlot, dobj);
                                }
                                catch (Exception e)
                                {
                                    rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                                    logger.Error(e.ToString());
                                    throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                                }
                                JObject jo = new JObject();
                                jo.Add(sealIDStr, sealID);
                                jo.Add(sealTypeStr, sealType);
                                jo.Add(sealNameStr, sealName);
                                // Unlike SetSealParmWithOutLogOut, this path always writes the
                                // signature key, as an empty string when no signature is given.
                                jo.Add("signature", sealDigital);
                                newsealJArray.Add(jo);
                                flag = true;
                            }
                            catch (Exception e)
                            {
                                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                                logger.Error(e.ToString());
                                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                            }
                            string authStr = "";
                            authStr = JsonConvert.SerializeObject(newsealJArray);

                            if (flag)//判断是否添加成功
                            {
                                List<ObjectAttribute> createAttributes = DoSealParm(authStr, Kid_UTCkey, true);
                                // 将新建对象的属性放在列表里      
                                return Pridevio.Cores.PRIDEVIOKey.CreateObjectToKey(privedor.Service._selectedSlot, createAttributes);
                            }
                            else
                            {

                                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000028));
                                logger.Error(JsonConvert.SerializeObject(rtn));
                                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                            }
                        }
                        catch (Exception e)
                        {
                            rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                            logger.Error(e.ToString());
                            throw new Exception(rtn.Code + "UTCError" + rtn.Message);
                        }
                    }
                }
                //无JSON类型数据，创建配置文件
                if (!EmptySealParm)
                {
                    // No object labelled "0" was found, so a fresh array holding just this entry
                    // is written.
                    return SetSealParmWithOutLogOut(sealID, sealType, sealName, sealDigital);
                }
            }
            catch (Exception e)
            {
                // Coded exceptions from the inner blocks are wrapped again here under E0x03000000.
                rtn = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000000), e);
                logger.Error(e.ToString());
                throw new Exception(rtn.Code + "UTCError" + rtn.Message);
            }
            return false;
        }
    }
}
