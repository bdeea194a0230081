/*
 * Reads and rewrites records on a PKCS#11 token: one encrypted authorization record whose data
 * object carries the label "10", and seal data objects labelled with a seal number. SetProInfo and
 * AddProInfo RSA-decrypt a "province|city" pair, open the token with GetKeyInfoWithOutLogout(pin),
 * and decrypt any existing authorization record with a key built from the token serial number.
 * They then pass it to DoAuthStr, which rebuilds the plaintext, re-encrypts it, deletes the old
 * object and returns attributes that CreateObjectToKey writes back. DelAuthInfo removes the
 * authorization object, and SetSealInfo replaces a seal object and registers its parameters. Every
 * public method returns a JSON-serialized Return, and once the token is opened the finally blocks
 * log out of the slot and dispose the library.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using System.Data;
using System.Collections;
using Pridevio.Cores;
using TorbeRio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace privedor
{
    using UTCCrypt;

    using Pridevio.Utils;

    #region WRAPPER Service

    public partial class Service
    {
        /// <summary>
        /// Replaces the province list in the token's authorization record with the decrypted
        /// province and stores the city as the record's trailing field, or creates a new record if
        /// the token has none. proID must be null-free; an empty proID is accepted and yields empty
        /// province and city.
        /// </summary>
        public string SetProInfo(string pin, string proID)
        {
            // Used only for HandleException, which turns a caught exception into the serialized
            // result and fills r.
            PRIDEVIOServices services = new PRIDEVIOServices();
            string province = string.Empty;
            string city = string.Empty;
             Return r = new TorbeRio.Return();
            // Only a null proID is rejected here; an empty one passes and leads to the else
            // branch, which leaves province and city empty.
            if (pin == null || pin.Equals("") || proID == null)
            {
                 r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(r);

            }
             try
                {    if (!proID.Equals("") && proID != null)
                    {
                        logger.Error(proID);
                        // Decrypts proID with the RSA key held in the application resources. The
                        // plaintext must look like "province|city", for example "11|1101", which
                        // gives province "11" and city "1101"; any parts after the second are
                        // ignored.
                        string deProID = UTCCrypt.RSADecrypt(
                            proID,
                            global::PriveDor.Properties.Resources.test,
                            "<rsa-key-password>",
                            false);
                        logger.Info("解密后的proID" + deProID);
                        // Without a '|' the Split(...)[1] below would throw, so this case is
                        // reported as E0x03000030 before splitting.
                        if (!deProID.Contains("|"))
                        {
                             r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000030));
                            return JsonConvert.SerializeObject(r);
                        }

                        province = deProID.Split(new char[] { '|' })[0];
                        city = deProID.Split(new char[] { '|' })[1];

                    }
                    else
                    {
                        province = "";
                        city = "";
                    }
                }
                catch (Exception ex)
                {
                     // Any failure while decrypting or splitting is reported as E0x03000023. This
                     // happens before the token is opened, so no logout is needed on this path.
                     r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000023));

                    logger.Error(ex.ToString());
                    return JsonConvert.SerializeObject(r);
                }

            

            try
            {
                // GetKeyInfoWithOutLogout returns a two-item list: item 0 is the token's data
                // objects and item 1 is its token info. The casts depend on that order.
                List<object> listObject =  this.GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listObject[0];
               
                    if (p11doi == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }

                    Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listObject[1];
                    if (p11ti == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000035));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }
                    // The per-token key is the serial number followed by the fixed
                    // UTCKEYTAG.utckey suffix. The same key decrypts the existing record and,
                    // inside DoAuthStr, encrypts its replacement, so a record only opens on the
                    // token that wrote it.
                    string skeyID = p11ti.SerialNumber;
                    string utckey = skeyID + TorbeRio.UTCKEYTAG.utckey;
                    bool isGetIt1 = false;
                    logger.Info("p11doi的元素个数" + p11doi.Count);
                    // Looks for the authorization record by label, either "10" or "10\0" as it can
                    // come back with a trailing NUL, or a null label. The method returns inside
                    // the branch, so at most one matching object is rewritten.
                    foreach (Pkcs11DataObjectInfo pdi in p11doi)
                    {
                        string CkaLabel = " ";

                        CkaLabel = pdi.CkaLabel;
  
                        logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + CkaLabel);
                        if ((isGetIt1 && pdi == null)
                        || (CkaLabel == null
                        || CkaLabel.Equals("10\0")
                        || CkaLabel.Equals("10")))
                        {
                            // 如果有设备中第一次保存的授权标识  ID改为10
                            isGetIt1 = true;
                            try
                            {
                                string label;
                                byte[] o1;
                                // _selectedSlot is the slot opened by GetKeyInfoWithOutLogout; the
                                // object's raw value comes back in o1.
                                _selectedSlot.ExportDataObject(
                                    pdi,
                                    out label,
                                    out o1);
                                // The stored value is the encrypted text kept as UTF-8 bytes.
                                // After decryption the plaintext is read with Encoding.Default,
                                // the same encoding DoAuthStr uses when it encrypts.
                                string objectvalue = System.Text.Encoding.UTF8.GetString(o1);
                                byte[] deObjectvalue = TorbeRio.UTCEnDe.UTCDecryptString(
                                    objectvalue,
                                    utckey); //授权原
                                objectvalue = System.Text.Encoding.Default.GetString(
                                    deObjectvalue);
                                // DoAuthStr writes every field and every "--END--" separator
                                // followed by CRLF. Removing the CRLFs leaves fields separated
                                // only by "--END--", which is how DoAuthStr splits them.
                                objectvalue = objectvalue.Replace("\r\n", "");
                                List<ObjectAttribute> ous = null;

                                // Keeps the existing record (isNotEmptyAuth true) and sets
                                // needReset with province, so field 7 becomes exactly the new
                                // province. It also sets needRetNew with city, so the trailing
                                // field becomes the city. DoAuthStr deletes pdi before it returns.
                                ous = this.DoAuthStr(
                                    pdi,
                                    skeyID,
                                    objectvalue,
                                    utckey,
                                    true,
                                    false,
                                    "",
                                    "",
                                    false,
                                    "",
                                    false,
                                    "",
                                    true,
                                    province,
                                    false,
                                    "",
                                    true,
                                    city);
                                // Writes the rebuilt record as a new object. Success and failure
                                // both return Code "0": success sets Result "true" and failure
                                // sets Message "false".
                                bool isOK2 = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, ous);
                                if (isOK2)
                                {
                                    r.Code = "0";
                                    r.Result = "true";
                                }
                                else
                                {
                                    r.Code = "0";
                                    r.Message = "false";
                                }

                                return JsonConvert.SerializeObject(r);
                                }
                            catch (Exception ex)
                            {
                                 // A failure during export, decryption, rebuild or write is
                                 // converted by HandleException. The outer finally still logs out
                                 // and disposes the library.
                                 return services.HandleException(ex, out r);
                            }
                        }

                    }
                    // No object carried label "10" or a null label, so a fresh record is built
                    // from empty authorization text with province as the list and city as the
                    // trailing field.
                    if (!isGetIt1)
                    {
                    

                        // With pdi null and isNotEmptyAuth false, DoAuthStr deletes nothing and
                        // only builds attributes for a new object.
                        List<ObjectAttribute> attrs = this.DoAuthStr(
                            null,
                            skeyID,
                            "",
                            utckey,
                            false,
                            false,
                            "",
                            "",
                            false,
                            "",
                            false,
                            "",
                            true,
                            province,
                            false,
                            "",
                            true,
                            city);
                        bool isOK1 = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attrs);
                        if (isOK1)
                        {
                            r.Code = "0";
                            r.Result = "true";
                        }
                        else
                        {
                            r.Code = "0";
                            r.Message = "false";
                        }

                        return JsonConvert.SerializeObject(r);
                    }
            }
            catch (Exception ex)
            {
                 
                return services.HandleException(ex, out r);
            }
            finally
            {
                
                // Runs on every exit from the second try, including the early error returns and
                // handled exceptions, so the token session opened by GetKeyInfoWithOutLogout is
                // closed and the library released.
                LogOutFromSlot();

                this.DisposeLibrary();
            }

            return JsonConvert.SerializeObject(r);
        }

         /// <summary>
         /// Same flow as SetProInfo, but the decrypted province is added to the record's existing
         /// province list instead of replacing it; the city is still written as the trailing field.
         /// </summary>
         public string AddProInfo(string pin, string proID)
        {
            string province = "";
            string city = ""; 
            Return r = new TorbeRio.Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            if (pin == null || pin.Equals("") || proID == null)
            {
                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(r);
            }
            
            
                try
                {   
                    // An empty proID skips decryption and leaves province and city empty.
                    // DoAuthStr then adds nothing to the list but still writes an empty trailing
                    // field.
                    if (!proID.Equals("") && proID != null)
                    {
                        logger.Error(proID);
                        // Expects "province|city" after RSA decryption; text after a second '|' is
                        // dropped.
                        string proID1 = UTCCrypt.RSADecrypt(proID, global::PriveDor.Properties.Resources.test, "<rsa-key-password>", false);
                        logger.Info("解密后的proID" + proID1);
                        if (!proID1.Contains("|"))
                        {
                            r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000030));
                            return JsonConvert.SerializeObject(r);
                        }
                        province = proID1.Split(new char[] { '|' })[0];
                        city = proID1.Split(new char[] { '|' })[1];
                    }
                    else
                    {
                        province = "";
                        city = "";
                    }

                }
                catch (Exception ex)
                {
                    // Decryption or split failures return E0x03000023 before any token access.
                    r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000023));

                    logger.Error(ex.ToString());
                    return JsonConvert.SerializeObject(r);
                }
            try
            {
                
                // Item 0 is the list of data objects and item 1 is the token info, as in
                // SetProInfo.
                List<object> listObject = this.GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listObject[0];
                
                    if (p11doi == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }

                    Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listObject[1];
                    if (p11ti == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000035));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }
                    string skeyID = p11ti.SerialNumber;
                    // The serial number plus the UTCKEYTAG suffix forms the key for both
                    // decrypting the old record and encrypting the new one.
                    string utckey = skeyID + TorbeRio.UTCKEYTAG.utckey;
                    bool isGetIt1 = false;
                    logger.Info("p11doi的元素个数" + p11doi.Count);
                    // The first object labelled "10", "10\0" or null is taken as the authorization
                    // record; the method returns after handling it.
                    foreach (Pkcs11DataObjectInfo pdi in p11doi)
                    {
                        string CkaLabel = " ";


                        CkaLabel = pdi.CkaLabel;
 
                        logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + CkaLabel);
                        if ((isGetIt1 && pdi == null)
                            || (CkaLabel == null
                            || CkaLabel.Equals("10\0")
                            || CkaLabel.Equals("10")))
                        {
                            // 如果有设备中第一次保存的授权标识  ID改为10
                            isGetIt1 = true;
                            try
                            {
                                string label;
                                byte[] o1;
                                _selectedSlot.ExportDataObject(
                                    pdi,
                                    out label,
                                    out o1);
                                // Reverses the storage path: UTF-8 bytes give the ciphertext
                                // string, which is decrypted with utckey and then decoded with
                                // Encoding.Default.
                                string objectvalue = System.Text.Encoding.UTF8.GetString(o1);
                                byte[] deObjectvalue = TorbeRio.UTCEnDe.UTCDecryptString(
                                    objectvalue,
                                    utckey); //授权原
                                objectvalue = System.Text.Encoding.Default.GetString(
                                    deObjectvalue);
                                // Strips the CRLFs that DoAuthStr appended after each field and
                                // separator, so splitting on "--END--" gives clean field values.
                                objectvalue=objectvalue.Replace("\r\n", "");
                                List<ObjectAttribute> ous = null;
                                      
                                
                                
                                // Sets needAdd with province, so the province is appended to field
                                // 7 and duplicates are removed. needReset is off, so the other
                                // provinces stay. needRetNew with city replaces the trailing
                                // field.
                                ous = this.DoAuthStr(
                                    pdi,
                                    skeyID,
                                    objectvalue,
                                    utckey,
                                    true,
                                    false,
                                    "",
                                    "",
                                    false,
                                    "",
                                    true,
                                    province,
                                    false,
                                    "", 
                                    false,
                                    "",
                                    true,
                                    city);
                                // Both outcomes carry Code "0"; only Result "true" or Message
                                // "false" tells them apart.
                                bool isOK2 = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, ous);
                                if (isOK2)
                                {
                                    r.Code = "0";
                                    r.Result = "true";
                                }
                                else
                                {
                                    r.Code = "0";
                                    r.Message = "false";
                                }

                                    return JsonConvert.SerializeObject(r);
                                }
                            catch (Exception ex)
                            {
                                return services.HandleException(ex, out r);
                            }
                        }
                    }
                    // No existing authorization object was found, so a fresh record is created
                    // whose province list holds only this province.
                    if (!isGetIt1)
                    {
                        // In the empty-record branch needAdd copies addProID into the province
                        // field when it is not empty.
                        List<ObjectAttribute> attrs = this.DoAuthStr(
                            null,
                            skeyID,
                            "",
                            utckey,
                            false,
                            false,
                            "",
                            "",
                            false,
                            "",
                            true,
                            province,
                            false,
                            "",
                            false,
                            "",
                            true,
                            city);
                        bool isOK1 = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, attrs);
                        if (isOK1)
                        {
                            r.Code = "0";
                            r.Result = "true";
                        }
                        else
                        {
                            r.Code = "0";
                            r.Message = "false";
                        }
                        return JsonConvert.SerializeObject(r);
                    }
            }
            catch (Exception ex)
            {
                return services.HandleException(ex, out r);
            }
            finally
            {

                
                // Closes the token session and releases the library for every exit from the second
                // try.
                LogOutFromSlot();

                this.DisposeLibrary();
            }

             return JsonConvert.SerializeObject(r);
        }


        /// <summary>
        /// Builds the attribute list for a new authorization data object. When isNotEmptyAuth is
        /// true it edits the fields of the existing decrypted record, encrypts the rebuilt text
        /// with KidAndUTCkey and deletes the old object pdi. Otherwise it builds a fresh record
        /// from defaults. The caller must pass the returned list to CreateObjectToKey, or the token
        /// is left without an authorization object.
        /// </summary>
        [Obsolete]
        public List<ObjectAttribute> DoAuthStr(
            Pkcs11DataObjectInfo pdi,
            string keyID,
            string authStr,
            string KidAndUTCkey,
            bool isNotEmptyAuth,
            bool addTime,
            string startTime,
            string endTime,
            bool needDel,
            string delProID,
            bool needAdd,
            string addProID,
            bool needReset,
            string reSetProID,
            bool needDelNew,
            string delNewProID,
            bool needRetNew,
            string retNewProID)
        {
            // The defaults below are used only by the fresh-record branch: valid "1", time "ALL",
            // count "0" and requireTime "0", with empty times, province list and trailing field
            // unless the flags supply them.
            string[] authStr1 = null;
            StringBuilder authTempPlainStr = new StringBuilder();
            string authEncStr = "";
            string valid = "1";
            string time = "ALL";
            string startTime1 = "";
            string endTime1 = "";
            string num = "0";
            string proID = "";
            string ckeckBufSize = "";
            string requireTime = "0";
            string retNewProID1 = string.Empty;
            // 序列号     重置授权      开始授权            开始时间       结束时间  次数次数  省份编码 
            // 城市编码   效验串长度    授权时的时间
            // 添加授权   次数设置成功            保留位
            // 备份新授权   备份新授权编码                 删除新授权     备份编码
            if (isNotEmptyAuth)
            {
                // Splits the CRLF-free record on "--END--" and accepts only 9, 11 or 12 pieces;
                // any other count throws, asking for the old authorization to be deleted and
                // authorized again. With 9 pieces, index 10 is read only when neither needRetNew
                // nor needDelNew is set.
                authStr1 = StringOperator.split(authStr, "--END--", true);
                if (authStr1.Length != 11)
                {
                    if (authStr1.Length != 9)
                    {
                        if (authStr1.Length != 12)
                        {
                            throw new Exception("请先删除原来的授权，并重新授权");
                        }
                    }
                }

                // Fields 4 and 5 hold the start and end time, which the caller's values replace
                // only when addTime is set.
                if (addTime)
                {
                    authStr1[4] = startTime;
                    authStr1[5] = endTime;
                }

                // Removes every province in delProID from the '|'-separated list in field 7,
                // keeping order. For example, field "11|12|13" with delProID "12" becomes "11|13".
                // An empty field 7 is left untouched.
                if (needDel)
                {
                    if (authStr1[7] != null && !authStr1[7].Equals(""))
                    {
                        string[] provideIds = authStr1[7].Split(new char[] { '|' });
                        string[] temp = delProID.Split(new char[] { '|' });
                        ArrayList tempList = new ArrayList();
                        for (int i = 0; i < provideIds.Length; i++)
                        {
                            bool add = false;
                            for (int j = 0; j < temp.Length; j++)
                            {
                                if (provideIds[i].Equals(temp[j]))
                                {
                                    add = true;
                                    break;
                                }
                            }

                            if (!add)
                            {
                                tempList.Add(provideIds[i]);
                            }
                        }

                        authStr1[7] = String.Join("|", (string[])tempList.ToArray(typeof(string)));
                    }
                }

                // Appends addProID and then removes duplicates, keeping each value's first
                // position. For example, "11|12" plus "12" gives "11|12|12" and then "11|12". An
                // empty list gives "|12", which splits to "" and "12", is joined as "|12|", and is
                // trimmed at both ends to "12".
                if (needAdd)
                {
                    if (!addProID.Equals(""))
                    {
                        authStr1[7] = authStr1[7] + "|" + addProID;
                    }
                    try{
                    if (authStr1[7].Contains("|"))
                    {
                        String[] temp2 = authStr1[7].Split('|');
                        List<string> temp2Temp = new List<string>();
                        foreach (string s in temp2)
                        {
                            if (!temp2Temp.Contains(s))
                            {
                                temp2Temp.Add(s);
                            }
                        }

                        string result = "";
                        foreach (string s in temp2Temp)
                        {
                            result = result + s + "|";
                        }

                        if (result.EndsWith("|"))
                        {
                            result = result.Substring(0, result.Length - 1);
                        }

                        if (result.StartsWith("|"))
                        {
                            result = result.Substring(1, result.Length - 1);
                        }

                        authStr1[7] = result;
                    }
                    }
                     catch(Exception e2)
                    {
                        throw e2;
                    }
                }

                // Reset runs after delete and add, so when it is set field 7 ends up exactly
                // reSetProID whatever those steps did.
                if (needReset)
                {
                    authStr1[7] = reSetProID;
                }

                // Rebuilds the record in its fixed order: a constant header line, then this
                // token's keyID in field 1 and a forced "1" in field 2. Fields 3 to 8 are copied
                // from the edited array, field 9 is always written as "0", and each field is
                // followed by an "--END--" line.
                authTempPlainStr.Append("示例电子签章系统 - Example Author - 2004\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(keyID + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append("1" + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[3] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[4] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[5] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[6] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[7] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(authStr1[8] + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                try
                {
                    authTempPlainStr.Append(0 + "\r\n");
                }
                catch (Exception e1)
                {
                    authTempPlainStr.Append("0" + "\r\n");
                    logger.Error("没有第【9】个元素,新加了一个：" + e1.ToString());
                }

                authTempPlainStr.Append("--END--\r\n");
                // Resetting and deleting the trailing value at the same time is refused with an
                // exception, after the other fields have been built but before anything is
                // encrypted or deleted.
                if (needReset & needDelNew)
                {
                    throw new Exception("cannot reset new pro when del new pro");
                }

                // Chooses the trailing field: needRetNew writes retNewProID, needDelNew writes an
                // empty value, and with neither set the old field 10 is copied. If both are set,
                // two trailing fields are written.
                if (needRetNew)
                {
                    authTempPlainStr.Append(retNewProID + "\r\n");
                    authTempPlainStr.Append("--END--\r\n");
                }

                if (needDelNew)
                {
                    authTempPlainStr.Append("" + "\r\n");
                    authTempPlainStr.Append("--END--\r\n");
                }

                if (!needRetNew & !needDelNew)
                {
                    authTempPlainStr.Append(authStr1[10] + "\r\n");
                    authTempPlainStr.Append("--END--\r\n");
                }

                // Encrypts the Encoding.Default bytes of the plaintext with KidAndUTCkey; the
                // callers decrypt with the same key and encoding.
                authEncStr = UTCEnDe.UTCEncryptString(
                    System.Text.Encoding.Default.GetBytes(authTempPlainStr.ToString()),
                    KidAndUTCkey);
                // Deletes the old object before the replacement exists. The caller's
                // CreateObjectToKey writes the new one, so a failure between the two leaves the
                // token with no authorization object.
                PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, pdi);
            }
            else if (!isNotEmptyAuth)
            {
                // Builds a new record from defaults. needReset is applied after needAdd, so
                // reSetProID wins when both are set, and an empty addProID leaves the province
                // list empty.
                if (addTime)
                {
                    startTime1 = startTime;
                    endTime1 = endTime;
                }

                if (needAdd)
                {
                    if (!addProID.Equals(""))
                    {
                        proID = addProID;
                    }
                }

                if (needReset)
                {
                    proID = reSetProID;
                }

                if (needRetNew)
                {
                    retNewProID1 = retNewProID;
                }

                // Writes the eleven fields in the same order the edit branch reads them: header,
                // keyID, valid, time, start, end, count, province list, check length, request time
                // and trailing field.
                authTempPlainStr.Append("示例电子签章系统 - Example Author - 2004\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(keyID + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(valid + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(time + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(startTime1 + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(endTime1 + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(num + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(proID + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(ckeckBufSize + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(requireTime + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authTempPlainStr.Append(retNewProID1 + "\r\n");
                authTempPlainStr.Append("--END--\r\n");
                authEncStr = UTCEnDe.UTCEncryptString(
                    System.Text.Encoding.Default.GetBytes(authTempPlainStr.ToString()),
                    KidAndUTCkey);
            }

            

            // Builds the attributes by walking the configured common data-object attributes in
            // order and pairing each with the value at the same position in values. This relies on
            // CommonAttributes having no more than eight entries, listed in that order.
            List<ObjectAttribute> attrs2 = new List<ObjectAttribute>();
            Net.Pkcs11Admin.Configuration.ClassAttributesDefinition classAttrDef2 = Net
                .Pkcs11Admin.Pkcs11Admin.Instance.Config.DataObjectAttributes;
            string attrName1 = null;
            string attrValue1 = null;
            // Positional values: the fifth gives the label "10" that the callers search for, and
            // the last carries the encrypted record. An empty string marks an attribute to leave
            // out.
            object[] values = new object[]
                                  {
                                      "CKO_DATA",
                                      "True",
                                      true,
                                      "False",
                                      "10",
                                      "PRIDEVIOAuth",
                                      "",
                                      authEncStr
                                  };
            int i1 = 0;
            // The CKA_APPLICATION attribute always gets these fixed bytes rather than the
            // positional value.
            byte[] PRIDEVIOAuth = System.Text.Encoding.UTF8.GetBytes("PRIDEVIOAuth".ToString());
            foreach (Net.Pkcs11Admin.Configuration.ClassAttribute classAttr in classAttrDef2
                .CommonAttributes)
            {
                // Starts from the library's default attribute for this type and reads back its
                // name, so the checks below can override it by name.
                ObjectAttribute newAttr = Net.Pkcs11Admin.Configuration.StringUtils
                    .GetDefaultAttribute(
                        classAttr.Value,
                        classAttr.CreateDefaultValue);
                Net.Pkcs11Admin.Configuration.StringUtils.GetAttributeNameAndValue(
                    newAttr,
                    out attrName1,
                    out attrValue1);

                // The positional value turned into Encoding.Default bytes, used for CKA_LABEL and
                // CKA_VALUE. For the bool entry, ToString gives "True".
                byte[] value = System.Text.Encoding.Default.GetBytes(values[i1].ToString());
                // The object is stored on the token, private to the logged-in user and not
                // modifiable, whatever the positional values say.
                if ("CKA_TOKEN".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, true);
                }

                if ("CKA_PRIVATE".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, true);
                }

                if ("CKA_MODIFIABLE".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, false);
                }

                if ("CKA_LABEL".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, value);
                }

                if ("CKA_VALUE".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, value);
                }

                if ("CKA_APPLICATION".Equals(attrName1))
                {
                    newAttr = new ObjectAttribute(newAttr.Type, PRIDEVIOAuth);
                }

                // Any attribute whose positional value is the empty string is left out of the
                // template entirely rather than written empty.
                if (!"".Equals(values[i1]))
                {
                    attrs2.Add(newAttr);
                }

                i1++;
            }
            // attrs2 is created at the start of the method and only added to, so the list is
            // returned here even when it is empty.
            if (attrs2 != null)
            {
                return attrs2;
            }

           
            return null;
        }

        /// <summary>
        /// Deletes the token's authorization object, found by the same label test as SetProInfo
        /// (null, "10" or "10\0"). It returns after the first match; if no object matches, it falls
        /// through and returns the Return object as initialized.
        /// </summary>
        public string DelAuthInfo(string pin)
        {
            PRIDEVIOServices services = new PRIDEVIOServices();
            // Starting value for the delete result; it is overwritten by DeleteObjectFormKey
            // before it is read.
            CKR rv = (CKR)1000;

             Return r = new TorbeRio.Return();
            if (pin == null || pin.Equals(""))
            {
                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(r);

            }
            try
            {

                // Only item 0, the data objects, is needed; token info is not read because nothing
                // is decrypted here.
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)this.GetKeyInfoWithOutLogout(
                    pin)[0];

                if (p11doi == null)
                {

                    r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(r));
                    return JsonConvert.SerializeObject(r);

                }
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo pdi in p11doi)
                {
                    string CkaLabel = " ";
                    CkaLabel = pdi.CkaLabel;
                    logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + CkaLabel);
                    // Same label test as the callers of DoAuthStr, so this removes the record they
                    // would have rewritten.
                    if (pdi == null || CkaLabel == null || CkaLabel.Equals("10\0")
                        || CkaLabel.Equals("10"))
                    {
                        rv = PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, pdi);
                        try
                        {
                            // CKR_OK gives Result "success"; any other return value becomes
                            // E0x03000014 and is logged with the CKR code.
                            if (rv.Equals(CKR.CKR_OK))
                            {
                                r.Code = "0";
                                r.Result = "success";

                            }
                            else
                            {
                                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000014));
                                logger.Error(rv.ToString() + "删除签章数据失败");
                            }

                            return JsonConvert.SerializeObject(r);
                        }
                        catch (Exception ex)
                        {
                            return services.HandleException(ex, out r);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                return services.HandleException(ex,out r);
            }
            finally
            {

               
                // Closes the session and releases the library on every exit from the try,
                // including the first-match return.
                LogOutFromSlot();
                this.DisposeLibrary();
            }
         
            return JsonConvert.SerializeObject(r);

        }

        /// <summary>
        /// Replaces the seal data object labelled num with the encrypted base64 content in data and
        /// registers the seal's type, name and optional signature through AddSealParmWithOutLogOut.
        /// pin, num, data and sealType must be non-empty; sealName is not checked.
        /// </summary>
        public string SetSealInfo(string pin, string num, string data, string sealName,string sealType)
        {
            Return r = new TorbeRio.Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            if (pin == null || pin.Equals("") || num == null || num.Equals("") || data == null
                || data.Equals("") || sealType == null || sealType.Equals(""))
            {
                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(r);

            }
            
                try
                {
                    List<object> listObject = GetKeyInfoWithOutLogout(pin);
                    List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listObject[0];
                    if (p11doi == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000001));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }

                    Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listObject[1];

                    if (p11ti == null)
                    {
                        r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000035));
                        logger.Error(JsonConvert.SerializeObject(r));
                        return JsonConvert.SerializeObject(r);

                    }

                    logger.Info("p11doi的元素个数" + p11doi.Count);
                    // Deletes every existing object labelled num or num + "\0", so the new seal
                    // replaces rather than duplicates the old one. Objects with other labels,
                    // including the authorization record "10", are kept unless num is "10".
                    foreach (Pkcs11DataObjectInfo pdi in p11doi)
                    {
                        string CkaLabel = " ";
                        CkaLabel = pdi.CkaLabel;
                        logger.Info("CkaApplication:" + pdi.CkaApplication + "，CkaLabel：" + CkaLabel);
                        if (pdi != null && CkaLabel != null
                            && (CkaLabel.Equals(num) || CkaLabel.Equals(num + "\0")))
                        {
                            PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, pdi);
                        }
                    }

                    // Reads the token info again after the deletions so that FreePrivateMemory
                    // reflects the space they freed. If it comes back null nothing is written and
                    // the Return object is returned as initialized.
                    p11ti = _selectedSlot.ReadTokenInfo();
                    if (p11ti != null)
                    {
                        // Same per-token key as the authorization record: the serial number
                        // followed by the UTCKEYTAG suffix.
                        string utckey = p11ti.SerialNumber + TorbeRio.UTCKEYTAG.utckey;
                        // Maps '@' and spaces back to '+' so that Convert.FromBase64String accepts
                        // the text. A '+' sent in a URL-encoded form arrives as a space.
                        data = data.Replace("@", "+");
                        data = data.Replace(" ", "+");
                        // Encrypts the decoded seal bytes; the resulting string is what gets
                        // stored, and its Encoding.Default length is checked against free memory.
                        string encodeData = TorbeRio.UTCEnDe.UTCEncryptString(
                                Convert.FromBase64String(data),
                                utckey);
                        byte[] valueBuf = System.Text.Encoding.Default.GetBytes(encodeData);
                        ulong freePrivateMemory = p11ti.FreePrivateMemory;
                        // Requires strictly more free private memory than the stored value's
                        // length. Otherwise E0x03000015 is returned with the free amount in KB,
                        // for example 2048 bytes reported as "2".
                        if (freePrivateMemory > (ulong)valueBuf.Length)
                        {
                            try
                            {
                                List<ObjectAttribute> attrs = new List<ObjectAttribute>();

                                // 得到所有对象的定义文件
                                Net.Pkcs11Admin.Configuration.ClassAttributesDefinition scad =
                                    Net.Pkcs11Admin.Pkcs11Admin.Instance.Config
                                        .DataObjectAttributes;

                                string attrName = null;
                                string attrValue = null;
                                // Positional values matched against CommonAttributes in order, as
                                // in DoAuthStr, except that the label is the seal number and the
                                // application is "utc".
                                object[] values = new object[]
                                                      {
                                                          "CKO_DATA", 
                                                          "True", 
                                                          true, 
                                                          "False",
                                                          num, 
                                                          "utc", 
                                                          "", 
                                                          encodeData
                                                      };
                                int i = 0;

                                // 每一个对象，公共属性.
                                foreach (Net.Pkcs11Admin.Configuration.ClassAttribute classAttr in scad
                                    .CommonAttributes)
                                {

                                    // 属性的名称和值.
                                    ObjectAttribute newAttr = Net
                                        .Pkcs11Admin.Configuration.StringUtils.GetDefaultAttribute(
                                            classAttr.Value,
                                            classAttr.CreateDefaultValue);

                                    Net.Pkcs11Admin.Configuration.StringUtils.GetAttributeNameAndValue(
                                        newAttr,
                                        out attrName,
                                        out attrValue);

                                    byte[] value = System.Text.Encoding.Default.GetBytes(
                                        values[i].ToString());
                                    // Forces the seal object to be a private, non-modifiable token
                                    // object, like the authorization object.
                                    if ("CKA_TOKEN".Equals(attrName))
                                    {
                                        newAttr = new ObjectAttribute(
                                            newAttr.Type,
                                            Boolean.Parse(true.ToString()));
                                    }

                                    if ("CKA_PRIVATE".Equals(attrName))
                                    {
                                        newAttr = new ObjectAttribute(
                                            newAttr.Type,
                                            Boolean.Parse(true.ToString()));
                                    }

                                    if ("CKA_MODIFIABLE".Equals(attrName))
                                    {
                                        newAttr = new ObjectAttribute(
                                            newAttr.Type,
                                            Boolean.Parse(false.ToString()));
                                    }

                                    if ("CKA_LABEL".Equals(attrName))
                                    {
                                        newAttr = new ObjectAttribute(newAttr.Type, value);
                                    }

                                    if ("CKA_VALUE".Equals(attrName))
                                    {
                                        // Unlike DoAuthStr, the value is passed as the encrypted
                                        // string itself, not as pre-encoded bytes.
                                        newAttr = new ObjectAttribute(newAttr.Type, encodeData);
                                    }

                                    if ("CKA_APPLICATION".Equals(attrName))
                                    {
                                        newAttr = new ObjectAttribute(
                                            newAttr.Type,
                                            "utc");
                                    }

                                    if (!"".Equals(values[i]))
                                    {
                                        attrs.Add(newAttr);
                                    }

                                    i++;
                                }
                                // The create result is kept but acted on only after the seal
                                // parameters are registered, so a registration error is returned
                                // even if the object was written.
                                bool isCreateSuccess = PRIDEVIOKey.CreateObjectToKey(
                                        _selectedSlot,
                                        attrs);

                                string p11objInfo2 = string.Empty;
                                try
                                {
                                    string hash = String.Empty;

                                    // A signature hash over the base64 data is computed only for
                                    // seal numbers that AreSealWithDigital accepts; otherwise an
                                    // empty hash is registered.
                                    if (Pridevio.Cores.PRIDEVIOSeal.AreSealWithDigital(num))
                                    {
                                        hash = Pridevio.Utils.UTCFn.GetMsgSign(data, "");
                                    }

                                    // Registers the seal parameters within the same open session;
                                    // the logout happens once, in the outer finally.
                                    p11objInfo2 = this.AddSealParmWithOutLogOut(
                                        pin,
                                        num,
                                        sealType,
                                        sealName,
                                        hash);
                                    // Parses the JSON returned by AddSealParmWithOutLogOut and
                                    // returns it unchanged when its Code is not "0".
                                    if (!((string)((JObject)JsonConvert.DeserializeObject(p11objInfo2))["Code"]).ToString()
                                        .Equals("0"))
                                    {
                                        return p11objInfo2;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    return services.HandleException(ex, out r);
                                }
                                // Unlike the authorization methods, a failed create is reported
                                // with Code "-1" and Message "fail".
                                if (isCreateSuccess)
                                {
                                    r.Code = "0";
                                    r.Result = "success";
                                }
                                else
                                {
                                    r.Code = "-1";
                                    r.Message = "fail";
                                }

                            }
                            catch (Exception ex)
                            {
                                return services.HandleException(ex, out r);
                            }
                        }
                       else
                        {
                            // The message argument is the free private memory in KB as a float,
                            // for example 1536 bytes shown as "1.5".
                            r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(TorbeRio.CODECLA.E0x03000015),
                               (freePrivateMemory / 1024.0f).ToString());
                            logger.Error("内存不足");
                            return JsonConvert.SerializeObject(r);
                           
                        }
                    }

                   
                }
                catch (Exception ex)
                {
                    return services.HandleException(ex, out r);
                }
                finally
                {
                    
                    // Logs out and disposes the library on every exit from the outer try,
                    // including the memory and registration error returns.
                    LogOutFromSlot();
                    this.DisposeLibrary();
                }

            // Reached after a successful or failed create with r filled in, or, when the re-read
            // token info was null, with r as initialized.
            return JsonConvert.SerializeObject(r);
        }

        
    }

    #endregion
}
