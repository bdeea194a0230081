/*
 * Reads and rewrites seal and authorization records that are stored as encrypted PKCS#11 data
 * objects on a token. Each method except GetSealParmWithOutLogOut gets its data from
 * GetKeyInfoWithOutLogout(pin), which supplies the data objects and the token info. Each method
 * builds a key from the token serial number and UTCKEYTAG.utckey, exports the matching object and
 * decrypts its value. Objects labelled "0" hold a JSON array of seal entries, and edits to it are
 * written back through DoSealParm and CreateObjectToKey. Objects labelled "10" are passed to
 * DoAuthStr. The methods without WithOutLogOut in their name call LogOutFromSlot and then
 * DisposeLibrary in a finally block, while the WithOutLogOut variants leave the session open.
 */
using TorbeRio;
using Pridevio.Cores;
using Pridevio.Utils;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.LowLevelAPI41;
using System;
using System.Collections.Generic;
using System.Text;
using UTCCrypt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pridevio.Utils.NLog;


namespace privedor
{
    /// <summary>
    /// 
    /// 完成出證平台對接控件的業務處理
    /// 
    /// 包括：
    /// 
    ///  1.印章基本設置
    ///  2.數字證書設置
    ///  3.印章授權
    /// </summary>
    public partial class Service
    {
        #region 印章基本設置


        /// <summary>
        /// 獲取印章參數（不登出）
        /// </summary>
        /// <param name="p11doi"></param>
        /// <param name="p11ti"></param>
        /// <returns></returns>
        internal string GetSealParmWithOutLogOut(List<Pkcs11DataObjectInfo> p11doi, Pkcs11TokenInfo p11ti)
        {
            // objretFinal is the Return that gets serialized. If a path reaches the final return
            // without filling it, the empty Return is what the caller receives.
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            #region 參數非空檢查
            // Only null inputs are rejected here. An empty list passes this check, finds no
            // label-"0" object, and ends with error E0x03000038.
            if (p11doi == null || p11doi.Equals("") || p11ti == null || p11ti.Equals(""))
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            #endregion
            try
            {
                // Key used to decrypt the token's records: the token serial number followed by
                // UTCKEYTAG.utckey. Every method in this file builds it the same way, so a record
                // written by one method can be decrypted by the others.
                string Scode = p11ti.SerialNumber + UTCKEYTAG.utckey;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                int index = 0;
                // The first object whose label matches decides the result, because the match
                // branch returns from inside the loop. Later matching objects are never read.
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    // The label test accepts "0" both with and without a trailing NUL character.
                    if (o != null && str != null && (str.Equals("0\0") || str.Equals("0")))
                    {
                        string Label = null;
                        byte[] Value = null;
                        // 導出data參數到byte[]
                        _selectedSlot.ExportDataObject(o, out Label, out Value);
                        // The exported bytes are treated as the encrypted text. They are decoded
                        // as UTF-8 and handed, with the key built above, to UTCDecryptString.
                        string s = System.Text.Encoding.UTF8.GetString(Value);
                        byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                        // The decrypted bytes become text through Encoding.Default, whose code
                        // page depends on the platform. Non-ASCII characters in the record
                        // therefore come out intact only if they were written in that same
                        // encoding.
                        s = System.Text.Encoding.Default.GetString(bytess);
                        index++;        //查找到符合條件的，該標志位置1
                        objretFinal.Code = "0";
                        // On success, Result carries the whole decrypted record as text, without
                        // parsing it.
                        objretFinal.Result = s;
                        return JsonConvert.SerializeObject(objretFinal);
                    }
                }
                // Reached only when the loop ended without a match, because a match returns from
                // inside the loop.
                if (index == 0)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000038));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
            }
            catch (Exception ex)
            {
                // Failures in export or decryption are turned into a serialized error Return by
                // HandleException.
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            return JsonConvert.SerializeObject(objretFinal);
        }
        /// <summary>
        /// 添加印章參數
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        public string AddSealParm(string pin, string sealID, string sealType, string sealName)
        {
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();

            try
            {
                // All the work is delegated to the variant that keeps the session open. This
                // wrapper adds only the cleanup below.
                return AddSealParmWithOutLogOut(pin, sealID, sealType, sealName);

            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            finally
            {
                // Runs on success and on exception alike. The returned string is produced before
                // the session ends. Logout comes before DisposeLibrary because the logout call
                // still needs the loaded library.
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 添加印章參數（不登出）
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <param name="sealDigital"></param>
        /// <returns></returns>
        public string AddSealParmWithOutLogOut(string pin, string sealID, string sealType, string sealName, string sealDigital = "")
        {
            Return objretFinal = new Return();//最終返回結果
            // JSON property names of a single seal entry. The update and delete paths use the same
            // names, so the three methods only work together while the names match.
            string Index_sealID = "sealID";
            string Index_sealType = "sealType";
            string Index_sealName = "sealName";
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            // Set once the old token object has been deleted and the new entry appended. It gates
            // the rewrite further down.
            Boolean Uflag = false;
            #region 參數非空檢查
            // Only the PIN is checked. sealID, sealType and sealName may be null or empty and are
            // stored exactly as passed.
            if (pin == null || pin.Equals(""))
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            #endregion
            try
            {
                // Element 0 of the returned list is cast to the data objects and element 1 to the
                // token info. A list with a different layout makes these casts throw, and the
                // outer catch handles that.
                List<Object> lo = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)lo[0];
                // A null object list is reported with the same code as a missing argument,
                // E0x03000001.
                if (p11doi == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)lo[1];
                if (p11ti == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                string Scode = p11ti.SerialNumber + UTCKEYTAG.utckey;
                Boolean flag = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // Only the first object labelled "0" is handled. Every branch inside the match
                // returns, so the loop never reaches a second matching object.
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    if (o != null && str != null && (str.Equals("0\0") || str.Equals("0")))
                    {
                        // flag records that a seal record exists on the token. Without one, the
                        // seal is created through SetSealParmWithOutLogOut after the loop.
                        flag = true;
                        try
                        {
                            string Label = null;
                            byte[] Value = null;
                            // 導出data參數到byte[]
                            _selectedSlot.ExportDataObject(o, out Label, out Value);
                            string s = System.Text.Encoding.UTF8.GetString(Value);
                            byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                            s = System.Text.Encoding.Default.GetString(bytess);
                            string str2 = string.Empty;
                            JArray c1 = null;
                            JArray sealTypsr = null;
                            try
                            {
                                // The decrypted record must be a JSON array. Any other JSON makes
                                // this cast throw, and the catch around this block returns the
                                // error through HandleException.
                                c1 = (JArray)JsonConvert.DeserializeObject(s);
                                // sealTypsr and c1 refer to the same JArray instance, so the
                                // removal below is visible through both of them.
                                sealTypsr = c1;
                                try
                                {
                                    foreach (JToken o11 in c1.Children())
                                    {
                                        // An entry with no sealID property makes SelectToken
                                        // return null, so ToString throws. That exception is
                                        // caught and returned as an error. The comparison is exact
                                        // and case-sensitive.
                                        if (o11.SelectToken(Index_sealID).ToString().Equals(sealID))
                                        {
                                            // A duplicate sealID sets error E0x03000029 and logs
                                            // it, but the method does not stop. The old entry is
                                            // removed and the new one appended below, and the
                                            // success path then sets Code and Result on this same
                                            // Return.
                                            objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000029));
                                            logger.Error(JsonConvert.SerializeObject(objretFinal));
                                            // Removing an entry changes the array being
                                            // enumerated, so the loop breaks straight away and at
                                            // most one entry is removed. Example: with entries [A,
                                            // B, A] and sealID A, the first A is removed and the
                                            // second A stays.
                                            c1.Remove(o11);
                                            sealTypsr = c1;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                }
                                try
                                {
                                    //刪除舊對象
                                    try
                                    {
                                        // The existing token object is deleted here. The updated
                                        // list is then written as a brand-new object rather than
                                        // changing the old one in place.
                                        PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, o);
                                    }
                                    catch (Exception ex)
                                    {
                                        return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                    }
                                    //添加新的行
                                    JObject o11 = new JObject();
                                    o11.Add(Index_sealID, sealID);
                                    o11.Add(Index_sealType, sealType);
                                    o11.Add(Index_sealName, sealName);
                                    o11.Add("signature", sealDigital);
                                    // The entry is appended at the end, so a replaced seal moves
                                    // from its old position to the last place in the array.
                                    sealTypsr.Add(o11);
                                    Uflag = true;
                                }
                                catch (Exception ex)
                                {
                                    return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                }
                            }
                            catch (Exception ex)
                            {
                                return PRIDEVIOServices.HandleException(ex, out objretFinal);
                            }
                            // The whole array, including the new entry, is serialized back to one
                            // JSON string. DoSealParm turns that string and the key Scode into the
                            // attribute list for the replacement object.
                            s = JsonConvert.SerializeObject(sealTypsr);

                            if (Uflag)
                            {
                                //重新寫入對象
                                List<ObjectAttribute> objectAttributes = DoSealParm(s, Scode, true);

                                // CreateObjectToKey reports failure as false rather than by
                                // throwing. Both outcomes return Code "0": success puts "true" in
                                // Result, failure puts "false" in Message. Code alone therefore
                                // does not show whether the write happened.
                                if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes))
                                {
                                    objretFinal.Code = "0";
                                    objretFinal.Result = "true";
                                }
                                else
                                {
                                    objretFinal.Code = "0";
                                    objretFinal.Message = "false";
                                }
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                            else
                            {
                                //未找到對應印章ID
                                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000028));
                                logger.Error(JsonConvert.SerializeObject(objretFinal));
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                        }
                        catch (Exception ex)
                        {
                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                        }
                    }
                }
                // There is no seal record on the token yet, so creation is left to
                // SetSealParmWithOutLogOut. sealDigital is not passed to it, so any signature
                // given here is not forwarded.
                if (!flag)
                {
                    return SetSealParmWithOutLogOut(pin, sealID, sealType, sealName);
                }
            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            return JsonConvert.SerializeObject(objretFinal);

        }
        /// <summary>
        /// 更新印章參數
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        public string UpdateSealParm(string pin, string sealID, string sealType, string sealName)
        {
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();

            try
            {
                // The work is done by SetSealParmWithOutLogOut, not by UpdateSealParmWithOutLogOut
                // below. This wrapper only adds the logout and the library release.
                return SetSealParmWithOutLogOut(pin, sealID, sealType, sealName);

            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            finally
            {
                // Same cleanup order as in AddSealParm, on every exit from the try: logout first,
                // then the library release.
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 更新印章參數（不登出）
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <param name="sealType"></param>
        /// <param name="sealName"></param>
        /// <returns></returns>
        internal string UpdateSealParmWithOutLogOut(string pin, string sealID, string sealType, string sealName)
        {
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            string Index_sealID = "sealID";
            string Index_sealType = "sealType";
            string Index_sealName = "sealName";
            // Set only after a matching entry has been replaced and the old token object deleted.
            Boolean Uflag = false;
            #region 參數非空檢查
            // As in the add path, only the PIN is validated. The seal fields are stored as passed.
            if (pin == null || pin.Equals(""))
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            #endregion
            try
            {
                List<Object> lo = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)lo[0];
                if (p11doi == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)lo[1];
                if (p11ti == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                // Built the same way as in the add and read paths, so the rewritten record stays
                // readable by them.
                string Scode = p11ti.SerialNumber + UTCKEYTAG.utckey;
                Boolean flag = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // As in the add path, the first "0"-labelled object decides the outcome, because
                // every branch inside the match returns.
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    if (o != null && str != null && (str.Equals("0\0") || str.Equals("0")))
                    {
                        flag = true;
                        try
                        {
                            string Label = null;
                            byte[] Value = null;
                            // 導出data參數到byte[]
                            _selectedSlot.ExportDataObject(o, out Label, out Value);
                            string s = System.Text.Encoding.UTF8.GetString(Value);
                            byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                            s = System.Text.Encoding.Default.GetString(bytess);
                            // index counts matched entries. It stays 0 when no entry carries the
                            // requested sealID, and that case returns E0x03000039.
                            int index = 0;
                            string str2 = string.Empty;
                            // This parse sits outside the inner try. A record that is not a JSON
                            // array therefore fails in the cast and is reported by the catch that
                            // closes this block.
                            JArray c1 = (JArray)JsonConvert.DeserializeObject(s);
                            try
                            {
                                foreach (JToken o11 in c1.Children())
                                {
                                    // The sealID text must match exactly, with case-sensitive
                                    // comparison.
                                    if (o11.SelectToken(Index_sealID).ToString().Equals(sealID))
                                    {
                                        index++;        //查找到符合條件的，該標志位置1
                                        // The old entry is removed before its replacement is
                                        // built. The removed token can still be read, which is
                                        // what lets its signature be copied below.
                                        c1.Remove(o11);

                                        JObject o11s = new JObject();
                                        o11s.Add(Index_sealID, sealID);
                                        o11s.Add(Index_sealType, sealType);
                                        o11s.Add(Index_sealName, sealName);
                                        // Only the signature is carried over from the old entry.
                                        // Any other properties of that entry are dropped, and an
                                        // entry without a signature gets none in the replacement.
                                        JToken sig = o11.SelectToken("signature");
                                        if (sig != null)
                                        {
                                            o11s.Add("signature", sig);
                                        }
                                        // The replacement goes to the end of the array. Example:
                                        // with entries [A, B, C] and sealID B, the rewritten array
                                        // is [A, C, B'], where B' holds the new type and name.
                                        c1.Add(o11s);
                                        // The new record text is serialized before the old token
                                        // object is deleted, so the content to write is ready by
                                        // then.
                                        s = JsonConvert.SerializeObject(c1);

                                        try
                                        {
                                            // Deleting the old object and breaking ends the
                                            // enumeration right after the array changed. Uflag
                                            // then marks that the rewrite must follow.
                                            PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, o);
                                            Uflag = true;
                                            break;
                                        }
                                        catch (Exception ex)
                                        {
                                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                        }
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                return PRIDEVIOServices.HandleException(ex, out objretFinal);
                            }
                            // When nothing matched, the token object was never deleted, so the
                            // stored record stays untouched.
                            if (index == 0)
                            {
                                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000039));
                                logger.Error(JsonConvert.SerializeObject(objretFinal));
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                            if (Uflag)
                            {
                                //重新寫入對象
                                List<ObjectAttribute> objectAttributes = DoSealParm(s, Scode, true);
                                // Same result convention as the add path. Success gives Result
                                // "true"; a false from CreateObjectToKey gives Message "false";
                                // both keep Code "0".
                                if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes))
                                {
                                    objretFinal.Code = "0";
                                    objretFinal.Result = "true";
                                }
                                else
                                {
                                    objretFinal.Code = "0";
                                    objretFinal.Message = "false";
                                }
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                            else
                            {
                                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000028));
                                logger.Error(JsonConvert.SerializeObject(objretFinal));
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                        }
                        catch (Exception ex)
                        {
                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                        }
                    }
                }
                // No "0"-labelled object exists at all. Unlike the add path, the update does not
                // create one and returns E0x03000038.
                if (!flag)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000038));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            return JsonConvert.SerializeObject(objretFinal);
        }

        /// <summary>
        /// 按印章ID刪除印章信息
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <returns></returns>
        public string DelSealParm(string pin, string sealID)
        {
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            string Index_sealID = "sealID";
            #region 參數非空檢查
            if (pin == null || pin.Equals(""))
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            #endregion
            try
            {
                List<Object> lo = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)lo[0];
                if (p11doi == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)lo[1];
                if (p11ti == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                // pinCode holds the token serial number, not the PIN argument. It forms the key
                // exactly as in the other methods.
                string pinCode = p11ti.SerialNumber;
                string Scode = pinCode + UTCKEYTAG.utckey;
                Boolean flag = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    // ferq records the chosen action. It is 1 when the whole token object was
                    // deleted and 2 when the array was shortened and must be rewritten. It stays 0
                    // when no entry matched.
                    int ferq = 0;//1刪除  2修改
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    // As in the other seal methods, the first "0"-labelled object decides the
                    // outcome, because every branch inside the match returns.
                    if (o != null && str != null && (str.Equals("0\0") || str.Equals("0")))
                    {
                        flag = true;
                        try
                        {
                            string Label = null;
                            byte[] Value = null;
                            // 導出data參數到byte[]
                            _selectedSlot.ExportDataObject(o, out Label, out Value);
                            string s = System.Text.Encoding.UTF8.GetString(Value);
                            byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                            s = System.Text.Encoding.Default.GetString(bytess);
                            int index = 0;
                            string str2 = string.Empty;
                            JArray c1 = (JArray)JsonConvert.DeserializeObject(s);
                            try
                            {
                                foreach (JToken o11 in c1.Children())
                                {
                                    if (o11.SelectToken(Index_sealID).ToString().Equals(sealID))
                                    {
                                        // When the matching entry is the only one, the token
                                        // object is deleted outright instead of an empty array
                                        // being written back. Example: [A] with sealID A leaves no
                                        // "0" object at all, while [A, B] leaves [B].
                                        if (c1.Count == 1)
                                        {
                                            try
                                            {
                                                PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, o);
                                                ferq = 1;
                                                index++;        //查找到符合條件的，該標志位置1
                                                break;
                                            }
                                            catch (Exception ex)
                                            {
                                                return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                            }
                                        }
                                        else
                                        {
                                            index++;        //查找到符合條件的，該標志位置1
                                            // Removing, re-serializing and breaking in one step
                                            // keeps the enumeration from running over the changed
                                            // array. Only the first entry with that sealID is
                                            // removed.
                                            c1.Remove(o11);
                                            s = JsonConvert.SerializeObject(c1);
                                            ferq = 2;
                                            break;
                                        }
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                return PRIDEVIOServices.HandleException(ex, out objretFinal);
                            }
                            // No entry matched, so the token is left unchanged and E0x03000039 is
                            // returned.
                            if (index == 0)
                            {
                                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000039));
                                logger.Error(JsonConvert.SerializeObject(objretFinal));
                                return JsonConvert.SerializeObject(objretFinal);
                            }
                            Boolean lastflag = false;
                            // In the single-entry case the object is already gone, so success is
                            // reported without any write.
                            if (ferq == 1)
                            {
                                lastflag = true;
                            }
                            else if (ferq == 2)
                            {
                                //重新寫入對象
                                List<ObjectAttribute> objectAttributes = DoSealParm(s, Scode, true);
                                try
                                {
                                    // In this path the attribute list is built before the old
                                    // object is deleted, and the new object is created only after
                                    // that delete succeeds.
                                    PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, o);
                                }
                                catch (Exception ex)
                                {
                                    return PRIDEVIOServices.HandleException(ex, out objretFinal);
                                }
                                // lastflag takes the create result, which feeds the same
                                // Result/Message convention used by the other methods.
                                lastflag = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes);
                            }
                            if (lastflag)
                            {
                                objretFinal.Code = "0";
                                objretFinal.Result = "true";
                            }
                            else
                            {
                                objretFinal.Code = "0";
                                objretFinal.Message = "false";
                            }
                            return JsonConvert.SerializeObject(objretFinal);

                        }
                        catch (Exception ex)
                        {
                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                        }
                    }
                }
                // No seal record at all gives E0x03000038, as in the update path.
                if (!flag)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000038));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            finally
            {
                // Unlike the WithOutLogOut variants, this method cleans up after itself. Logout
                // and library release run on every exit after the PIN check.
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(objretFinal);
        }
        #endregion


        #region 印章授權
        /**
        * 設置印章有效期
        * 
        * @param pin
        * @param startTime
        * @param endTime
        * @return
        */
        public string SetLisenceTime(string pin, string startTime, string endTime)
        {
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            // v is the required length of a time value. Shorter values are rejected with
            // E0x03000057, and longer ones are cut to their first 10 characters. Example: a
            // 19-character value keeps characters 0 to 9, while an 8-character value is rejected.
            int v = 10; //時間規定長度
            // These early returns happen before the try, so the logout and library release in the
            // finally do not run for them.
            if (string.IsNullOrEmpty(pin) || string.IsNullOrEmpty(startTime) || string.IsNullOrEmpty(endTime))
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            if (startTime.Length < v || endTime.Length < v)
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000057));
                return UTCFn.SerializeToJson(objretFinal);
            }
            if (startTime.Length > v)
            {
                startTime = startTime.Substring(0, v);
            }
            if (endTime.Length > v)
            {
                endTime = endTime.Substring(0, v);
            }
            try
            {
                List<Object> lo = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)lo[0];
                if (p11doi == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)lo[1];
                if (p11ti == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                // index_Pin holds the token serial number. It is passed to DoAuthStr and also
                // forms the prefix of the key.
                string index_Pin = p11ti.SerialNumber;
                string Scode = index_Pin + UTCKEYTAG.utckey;
                Boolean flag = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                // The first object that passes the label test below is rewritten, and the method
                // returns from inside the loop.
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    if (flag && o == null || str == null || str.Equals("10\0") || str.Equals("10"))
                    {
                        flag = true;
                        try
                        {
                            string Label = null;
                            byte[] Value = null;
                            // 導出data參數到byte[]
                            _selectedSlot.ExportDataObject(o, out Label, out Value);
                            string s = System.Text.Encoding.UTF8.GetString(Value);
                            byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                            s = System.Text.Encoding.Default.GetString(bytess);
                            // Only CRLF pairs are removed from the decrypted text. Lone CR or LF
                            // characters stay in it.
                            s = s.Replace("\r\n", "");
                            // DoAuthStr receives the existing object, the serial number, the
                            // cleaned record text and the key. The existence flag is true, the
                            // time flag is true with the new start and end times, and every other
                            // flag/value pair is passed as false with an empty string.
                            List<ObjectAttribute> objectAttributes = DoAuthStr(o, index_Pin, s, Scode, true, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");

                            // The new object is created from the attributes DoAuthStr returned.
                            // This method itself calls no delete before the create.
                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes))
                            {
                                objretFinal.Code = "0";
                                objretFinal.Result = "true";
                            }
                            else
                            {
                                objretFinal.Code = "0";
                                objretFinal.Message = "false";
                            }
                            return JsonConvert.SerializeObject(objretFinal);
                        }
                        catch (Exception ex)
                        {
                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                        }
                    }
                }
                // With no matching object, DoAuthStr is called with a null object, empty text and
                // the existence flag false. Its result is then written as a new object.
                if (!flag)
                {
                    List<ObjectAttribute> objectAttributes = DoAuthStr(null, index_Pin, "", Scode, false, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");

                    if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes))
                    {
                        objretFinal.Code = "0";
                        objretFinal.Result = "true";
                    }
                    else
                    {
                        objretFinal.Code = "0";
                        objretFinal.Message = "false";
                    }
                    return JsonConvert.SerializeObject(objretFinal);
                }
            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            finally
            {
                // Cleanup runs on every exit from the try, including the returns from inside the
                // loop.
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(objretFinal);
        }
        /**
        * 刪除項目授權信息，proID為加密的“項目編號|工號”，為空時兩者皆為空
        * 
        * @param pin
        * @param proID
        * @return
        */
        public string DelProInfo(string pin, string proID)
        {
            // code and workNum are the two parts of the decrypted proID. Both stay empty when
            // proID is empty.
            string code = "";
            string workNum = "";
            Return objretFinal = new Return();//最終返回結果
            PRIDEVIOServices PRIDEVIOServices = new PRIDEVIOServices();
            #region 參數非空檢查
            // proID may be empty but not null. An empty proID sends empty strings for both parts
            // to DoAuthStr.
            if (pin == null || pin.Equals("") || proID == null)
            {
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(objretFinal);
            }
            #endregion
            try
            {
                if (!proID.Equals("") && proID != null)
                {
                    logger.Error(proID);
                    // proID is decrypted with UTCCrypt.RSADecrypt, using key material taken from
                    // the project resources.
                    string resultData = UTCCrypt.UTCCrypt.RSADecrypt(proID, PriveDor.Properties.Resources.test, "<KEY_PASSWORD>", false);

                    logger.Info("解密后的proID" + resultData);
                    // The decrypted text must contain a '|' separator. Otherwise E0x03000030 is
                    // returned before the token is touched.
                    if (!resultData.Contains("|"))
                    {
                        objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000030));
                        return JsonConvert.SerializeObject(objretFinal);
                    }

                    // Only the first two '|' parts are used. Example: "P1|W1" gives code "P1" and
                    // workNum "W1", while "P1|W1|X" drops "X".
                    code = resultData.Split('|')[0];
                    workNum = resultData.Split('|')[1];
                }
                else
                {
                    code = "";
                    workNum = "";
                }
            }
            catch (Exception ex)
            {
                // Any decryption failure maps to E0x03000023, with the exception logged. This
                // catch comes before the token is opened, so the finally further down does not run
                // for it.
                objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000023));
                logger.Error(ex.ToString());
                return JsonConvert.SerializeObject(objretFinal);
            }
            try
            {
                List<Object> lo = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)lo[0];
                if (p11doi == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)lo[1];
                if (p11ti == null)
                {
                    objretFinal = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(objretFinal));
                    return JsonConvert.SerializeObject(objretFinal);
                }
                string index_Pin = p11ti.SerialNumber;
                string Scode = index_Pin + UTCKEYTAG.utckey;
                Boolean flag = false;
                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo o in p11doi)
                {
                    string str = "";
                    str = o.CkaLabel;
                    logger.Info("CkaApplication:" + o.CkaApplication + "，CkaLabel：" + str);

                    // Only an existing authorization object is updated. Unlike SetLisenceTime, no
                    // new object is created when none matches.
                    if (flag && o == null || str == null || str.Equals("10\0") || str.Equals("10"))
                    {
                        flag = true;
                        try
                        {
                            string Label = null;
                            byte[] Value = null;
                            // 導出data參數到byte[]
                            _selectedSlot.ExportDataObject(o, out Label, out Value);
                            string s = System.Text.Encoding.UTF8.GetString(Value);
                            byte[] bytess = UTCEnDe.UTCDecryptString(s, Scode);
                            s = System.Text.Encoding.Default.GetString(bytess);
                            // Same CRLF stripping as in SetLisenceTime, so DoAuthStr sees the
                            // record in the same form from both methods.
                            s = s.Replace("\r\n", "");

                            // The time pair is false with empty strings. The first flag/value pair
                            // after it carries code and the fourth carries workNum, both flagged
                            // true. The remaining pairs are false with empty strings.
                            List<ObjectAttribute> objectAttributes = DoAuthStr(o, index_Pin, s, Scode, true, false, "", "", true, code, false, "", false, "", true, workNum, false, "");
                            // Same result convention as the seal methods: Result "true" on
                            // success, Message "false" when the create fails, Code "0" in both
                            // cases.
                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, objectAttributes))
                            {
                                objretFinal.Code = "0";
                                objretFinal.Result = "true";
                            }
                            else
                            {
                                objretFinal.Code = "0";
                                objretFinal.Message = "false";
                            }
                            return JsonConvert.SerializeObject(objretFinal);
                        }
                        catch (Exception ex)
                        {
                            return PRIDEVIOServices.HandleException(ex, out objretFinal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return PRIDEVIOServices.HandleException(ex, out objretFinal);
            }
            finally
            {
                // Logout and library release run for every exit from the second try, including the
                // returns inside the loop.
                LogOutFromSlot();
                DisposeLibrary();
            }
            // Reached when no object matched. The Return created at the start is serialized
            // unchanged.
            return JsonConvert.SerializeObject(objretFinal);
        }
        #endregion

    }
}
