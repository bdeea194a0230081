/*
 * Reads seal images and an authorization record from a PKCS#11 token and returns them as JSON
 * strings built from Return or PridevioResult envelopes, with Code "0" on success or a UTCENUM
 * error code otherwise. Most paths first call GetKeyInfoWithOutLogout, which returns a list
 * holding the token's data objects at index 0 and its token info at index 1. Each wanted object is
 * exported through _selectedSlot and decrypted with a key made from the token serial number plus
 * UTCKEYTAG.utckey. Seal objects are turned into base64 images and joined with the seal parameter
 * record in AnaSealStr, while the object labelled "10" is split into authorization fields. Methods
 * named WithOutLogout leave the session open, so the wrappers that call them log out and dispose
 * the library in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mime;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Management;
using System.Security.Cryptography;
using Pridevio.Entities;
using Pridevio.Cores;
using TorbeRio;
using Pridevio.Utils;
using System.IO.Compression;
using Net.Pkcs11Admin;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using System.Runtime.Remoting.Contexts;
using System.Resources;
using System.Security.Principal;
using System.Windows;
using System.Transactions;
using System.Xml.Schema;
using System.Security.AccessControl;
using System.Diagnostics.Eventing.Reader;
using System.Security.Authentication;
using System.Linq.Expressions;
using Org.BouncyCastle.Security;
using UTCCrypt;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// 返回特定印章图片信息
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="picID">图片ID</param>
        /// <returns></returns>
        public string GetSealByIdWithOutLogout(string pin, string picID)
        {
            List<SealValue> json = new List<SealValue>();
            PRIDEVIOServices us = new PRIDEVIOServices();
            Return result = new Return();

            try
            {
                // The session opened here stays open after this method returns, so the caller must
                // log out and dispose the library afterwards. Index 0 is cast to the data object
                // list and index 1 to the token info; a wrong type throws and is handled by the
                // catch below.
                List<object> GetKeyInfoWithOutLogoutListall = GetKeyInfoWithOutLogout(pin);
                logger.Error("listall:" + GetKeyInfoWithOutLogoutListall.ToString());
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)GetKeyInfoWithOutLogoutListall[0];
                // A null data object list is reported as E0x03000001 and a null token info as
                // E0x03000035, before any object is exported.
                if (p11doi == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)GetKeyInfoWithOutLogoutListall[1];
                if (p11ti == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }

                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo p11di in p11doi)
                {
                    string ckaLabel = "";
                    ckaLabel = p11di.CkaLabel;
                    logger.Info("CkaApplication:" + p11di.CkaApplication + "，CkaLabel：" + ckaLabel);

                    // Labels are compared raw here, without stripping NUL characters, so picID
                    // must match the stored label exactly. For example, a stored "12\0" does not
                    // match a picID of "12". The "10" object is never returned by this method.
                    if (!ckaLabel.Equals("10\0") && !ckaLabel.Equals("10"))
                    {
                        if (ckaLabel.Equals(picID))
                        {
                            string name = null;
                            byte[] content = null;

                            #region GetSealByIdWithOutLogout 新版方法

                            // The export works through the slot that GetKeyInfoWithOutLogout
                            // selected, so it depends on that call's logged-in session still being
                            // open.
                            _selectedSlot.ExportDataObject(p11di, out name, out content);
                            // The stored bytes are turned into the ciphertext string with
                            // Encoding.Default, and that string is the input UTCDecryptString
                            // expects.
                            string data = System.Text.Encoding.Default.GetString(content);
                            logger.Error("元数据：" + data);
                            logger.Info("content长度统计：" + content.Length);
                            // The decryption key depends on the token's serial number, so content
                            // can only be read with the token it belongs to.
                            string sealKey = p11ti.SerialNumber + UTCKEYTAG.utckey;

                            //解密
                            byte[] content2 = UTCEnDe.UTCDecryptString(data, sealKey);

                            // Label "12" may hold ink stroke text starting with "utcink" or
                            // "zycink", checked without regard to case. When StreamIn accepts that
                            // text, a drawn image from ink.draw(100) is returned. Otherwise, and
                            // for every other label, the decrypted bytes are returned as base64.
                            // AnaSealStr repeats this branch, so a change to it must be made in
                            // both places.
                            if (ckaLabel.Equals("12"))
                            {
                                string content3 = System.Text.Encoding.Default.GetString(content2);
                                if (content3.ToLower().StartsWith("utcink") || content3.ToLower().StartsWith("zycink"))
                                {//thumb
                                    UTCInk ink = new UTCInk();
                                    if (ink.StreamIn(content3))
                                    {//发送缩略图
                                        data = Convert.ToBase64String(ink.draw(100));
                                    }
                                    else
                                    {
                                        data = Convert.ToBase64String(content2);
                                    }
                                }
                                else
                                {
                                    data = Convert.ToBase64String(content2);
                                }
                            }
                            else
                            {
                                data = Convert.ToBase64String(content2);
                            }

                            // The first object whose label matches is returned at once, and later
                            // objects with the same label are never read.
                            result.Result = data;
                            result.Code = "0";
                            return JsonConvert.SerializeObject(result);
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // HandleException turns any failure, including a bad cast of the key info list,
                // into the JSON error string that is returned.
                return us.HandleException(ex, out result);
            }


            // Reached only when no object label equals picID or "10" was the only match. The
            // serialized Return then carries no code set by this method.
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// 输入口令，且保持整个UKey口令同时输入
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string GetAllSealWithOutLouOut(string pin)
        {
            PRIDEVIOServices us = new PRIDEVIOServices();
            List<SealValue> json = new List<SealValue>();
            List<SealValueNT> json2 = new List<SealValueNT>();
            Return result = new Return();
            // lastrv is used only to build log text through us.index.
            CKR lastrv = (CKR)Enum.Parse(typeof(CKR), "1000");
            // A null or empty PIN is rejected with E0x03000001 before the token is touched.
            if (pin == null || pin.Equals(""))
            {
                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(result);
            }

            try
            {
                #region GetAllSealWithOutLouOut 新版方法

                List<Object> listall = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listall[0];
                if (p11doi == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listall[1];
                if (p11ti == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                string name = null;
                byte[] content = null;
                try
                {
                    logger.Info("p11doi的元素个数" + p11doi.Count);
                    foreach (Pkcs11DataObjectInfo p11di in p11doi)
                    {
                        string ckaLabel = "";
                        ckaLabel = p11di.CkaLabel;
                        // NUL characters are removed first, so "12\0" becomes "12". After this
                        // step the plain comparisons below decide the filter.
                        if (ckaLabel.Contains("\0"))
                        {
                            ckaLabel = ckaLabel.Replace("\0", "");
                        }
                        logger.Error("CkaApplication:" + p11di.CkaApplication + "，CkaLabel：" + ckaLabel);
                        if (p11di != null && ckaLabel != null)
                        {
                            // Keeps labels other than "10" and "0" that have fewer than five
                            // characters. For example, "11" and "12" pass, while "10", "0" and
                            // "12345" are skipped.
                            if (!ckaLabel.Equals("10\0") && !ckaLabel.Equals("10") && !ckaLabel.Equals("0\0") && !ckaLabel.Equals("0") && ckaLabel.Length < 5) //7-31：支持k3新签字区域
                            {
                                content = null;
                                try
                                {
                                    // A failed export is logged and sets E0x03000007, but the loop
                                    // goes on to the next object with content still null.
                                    _selectedSlot.ExportDataObject(p11di, out name, out content);
                                    logger.Error("name:" + name);
                                }
                                catch (System.Exception ex)
                                {
                                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                    logger.Error("第" + name + "个数据发生异常：||" + us.index(lastrv) + "||读出印章图片byte[]时抛出异常||" + ex.ToString());
                                }
                                // Only exported content is parsed. An object with no content sets
                                // E0x03000002, and that result is later overwritten with Code "0",
                                // so the object is simply left out of the list.
                                if (content != null && !content.Equals(""))
                                {
                                    //更新jsonResult
                                    try
                                    {
                                        // Any failure while decoding one seal or reading its
                                        // parameters ends the whole call with an error, and seals
                                        // collected so far are dropped.
                                        json = AnaSealStr(ckaLabel, p11doi, p11ti, json, content);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        return us.HandleException(ex, out result);
                                    }
                                }
                                else
                                {
                                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                }
                            }

                        }
                    }
                    // i counts only entries whose value or id is empty, so NT becomes true only
                    // when every entry is empty. For example, with three seals that all lack a
                    // value, i reaches 3 and the SealValueNT list is returned. If one of the three
                    // has a value, i stops at 2 and the SealValue list is returned. An empty json
                    // list skips the loop and is returned with Code "0".
                    bool NT = false;
                    int i = 0;
                    foreach (SealValue sealValue in json)
                    {
                        string sealVal = sealValue.value.ToString();
                        string sealID = sealValue.id;
                        if (String.IsNullOrEmpty(sealVal) || String.IsNullOrEmpty(sealID))
                        {
                            SealValueNT sealValueNT = new SealValueNT();
                            sealValueNT.id = sealID;
                            sealValueNT.name = sealValue.name;
                            sealValueNT.value = sealVal;
                            json2.Add(sealValueNT);
                            i++;
                            if (json.Count == i)
                            {
                                NT = true;
                                break;
                            }
                        }
                    }
                    // The SealValueNT list is returned only in the all-empty case. In every other
                    // case the full SealValue entries are returned.
                    if (NT)
                    {
                        result.Result = json2;
                    }
                    else
                    {
                        result.Result = json;
                    }
                    result.Code = "0";
                    string ss = JsonConvert.SerializeObject(result);
                    // The whole serialized result, including the base64 images, goes to the error
                    // log.
                    logger.Error("印章信息记录：" + ss);
                    return ss;
                    #endregion
                }
                catch (System.Exception ex)
                {
                    // Both the inner and outer catch hand errors to HandleException in the same
                    // way.
                    return us.HandleException(ex, out result);
                }
            }
            catch (System.Exception ex)
            {
                return us.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Appends one decoded seal to the given list and returns that same list. Errors are logged
        /// and thrown again to the caller.
        /// </summary>
        internal List<SealValue> AnaSealStr(string ckaLabel, List<Pkcs11DataObjectInfo> p11doi, Pkcs11TokenInfo p11ti, List<SealValue> json, byte[] content)
        {
            try
            {
                json.Add(AnaSealStr(ckaLabel, p11doi, p11ti, content));
                return json;
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// content编码内容
        /// </summary>
        /// <param name="ckaLabel"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        internal SealValue AnaSealStr(string ckaLabel, List<Pkcs11DataObjectInfo> p11doi, Pkcs11TokenInfo p11ti, byte[] content)
        {
            Return result = new Return();
            SealValue sealValue = new SealValue();
            logger.Error("content的长度" + content.Length);
            string ss = System.Text.Encoding.Default.GetString(content);
            logger.Error("元数据：" + ss);
            logger.Info("content长度统计：" + content.Length);
            // The key is built the same way as in GetSealByIdWithOutLogout: the token serial
            // number followed by UTCKEYTAG.utckey.
            string sealKey = p11ti.SerialNumber + UTCKEYTAG.utckey;

            //解密
            byte[] content2 = UTCEnDe.UTCDecryptString(ss, sealKey);

            // This is the same label "12" ink handling as in GetSealByIdWithOutLogout. Ink data
            // that StreamIn accepts becomes a drawn thumbnail, and everything else is the
            // decrypted bytes in base64.
            if (ckaLabel.Equals("12"))
            {
                string content3 = System.Text.Encoding.Default.GetString(content2);
                if (content3.ToLower().StartsWith("utcink") || content3.ToLower().StartsWith("zycink"))
                {//thumb
                    UTCInk ink = new UTCInk();
                    if (ink.StreamIn(content3))
                    {//发送缩略图
                        ss = Convert.ToBase64String(ink.draw(100));
                    }
                    else
                    {
                        ss = Convert.ToBase64String(content2);
                    }
                }
                else
                {
                    ss = Convert.ToBase64String(content2);
                }
            }
            else
            {
                ss = Convert.ToBase64String(content2);
            }

            string sealstr = string.Empty;
            try
            {
                try
                {
                    // The parameter record is read again for every seal. Its Result is a JSON list
                    // of PridevioESealParm matched on SealId. When the code is not valid or no entry
                    // matches, name, type and signature stay unset, while id and value are still
                    // filled.
                    string p11blue = GetSealParmWithOutLogOut(p11doi, p11ti);
                    logger.Error(p11blue);
                    PridevioResult<string> j1 = UTCFn.DeserializeJson<PridevioResult<string>>(p11blue);

                    //根据ID筛选结果
                    sealValue.id = ckaLabel;
                    // Name, type and signature are copied only when the parameter call's code
                    // passes UTCFn.ValidRetCode.
                    if (UTCFn.ValidRetCode(j1.Code))
                    {
                        // Find returns the first parameter entry whose SealId equals the
                        // NUL-stripped label.
                        PridevioESealParm find_mod = UTCFn.DeserializeJson<List<PridevioESealParm>>(j1.Result).Find((p) => p.SealId == ckaLabel);
                        if (find_mod != null)
                        {
                            sealValue.name = find_mod.SealName; sealValue.type = find_mod.SealType; sealValue.signature = find_mod.Signature;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                // value is set only after the parameter lookup succeeds. A failure in that lookup
                // throws before a SealValue is returned.
                sealValue.value = ss;

                return sealValue;
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                throw e;
            }

        }

        /// <summary>
        /// 返回钥匙里所有印章信息
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string GetAllSeal(string pin)
        {
            // All reading, decoding and session handling for this overload happens inside
            // PRIDEVIOSeal.GetSealImage, using the NoEncSealStr sign type.
            PRIDEVIOSeal us = new PRIDEVIOSeal(Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr);
            return us.GetSealImage(pin);
        }


        /// <summary>
        /// 返回钥匙里所有印章信息
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string GetAllSeal(string pin,string proID)
        {
            // This overload is the same as the one above but passes proID through to GetSealImage.
            PRIDEVIOSeal us = new PRIDEVIOSeal(Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr);
            return us.GetSealImage(pin,proID);
        }

        /// <summary>
        /// 返回钥匙里所有印章信息
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        [Obsolete]
        public string GetAllSealOLD(string pin)
        {
            Return result = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            try
            {
                // The finally block runs after the return value is built. It clears
                // PRIDEVIOEntity, logs out and disposes the library, which closes the session
                // GetAllSealWithOutLouOut left open.
                return GetAllSealWithOutLouOut(pin);
            }
            catch (System.Exception ex)
            {
                return us.HandleException(ex, out result);
            }
            finally
            {
                PRIDEVIOEntity.CleanEntity();
                LogOutFromSlot();
                DisposeLibrary();
            }
        }



        /// <summary>
        /// This overload loads key info with proID and uses the same label filter as
        /// GetAllSealWithOutLouOut. It returns the SealValue list directly, without the all-empty
        /// SealValueNT case, and cleans up the session in finally.
        /// </summary>
        [Obsolete]
        public string GetAllSealOLD(string pin, string proID)
        {
            List<SealValue> json = new List<SealValue>();
            Return result = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            CKR lastrv = (CKR)Enum.Parse(typeof(CKR), "1000");
            if (pin == null || pin.Equals(""))
            {
                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(result);
            }

            try
            {
                // The proID overload of GetKeyInfoWithOutLogout is used here, and its list is read
                // the same way: data objects at index 0, token info at index 1.
                List<Object> listall = GetKeyInfoWithOutLogout(pin, proID);

                logger.Info("listall集合元素：" + listall.Count);


                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listall[0];

                if (p11doi == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listall[1];
                if (p11ti == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                string name = null;
                byte[] content = null;
                try
                {
                    logger.Info("p11doi的元素个数" + p11doi.Count);
                    foreach (Pkcs11DataObjectInfo p11di in p11doi)
                    {
                        string ckaLabel = "";
                        #region 筛选印章图片
                        ckaLabel = p11di.CkaLabel;
                        // NUL characters are stripped before filtering, so the label filter and
                        // the ids in the result use the clean form.
                        if (ckaLabel.Contains("\0"))
                        {
                            ckaLabel = ckaLabel.Replace("\0", "");
                        }
                        {
                            logger.Info("CkaApplication:" + p11di.CkaApplication + "，CkaLabel：" + ckaLabel);
                            if (p11di != null && ckaLabel != null)
                            {
                                if (!ckaLabel.Equals("10\0") && !ckaLabel.Equals("10") && !ckaLabel.Equals("0\0") && !ckaLabel.Equals("0") && ckaLabel.Length < 5) //7-31：支持k3新签字区域
                                {
                                    content = null;
                                    try
                                    {
                                        // A failed export is logged and the loop continues, so
                                        // that object is simply missing from the returned list.
                                        _selectedSlot.ExportDataObject(p11di, out name, out content);
                                    }
                                    catch (Exception e)
                                    {
                                        result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                        logger.Error(us.index(lastrv) + "||读出印章图片byte[]时抛出异常||" + e.ToString());
                                    }
                                    if (content != null && !content.Equals(""))
                                    {
                                        //更新jsonResult
                                        try
                                        {
                                            // Any decoding or parameter failure for one seal
                                            // returns an error for the whole call. The finally
                                            // block still cleans up the session.
                                            json = AnaSealStr(ckaLabel, p11doi, p11ti, json, content);
                                        }
                                        catch (System.Exception ex)
                                        {
                                            return us.HandleException(ex, out result);
                                        }
                                    }
                                    else
                                    {
                                        result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                    }
                                }

                            }
                        }
                        #endregion
                    }


                    // Code is forced to "0" here even if an object failed earlier, so per-object
                    // error codes are not returned.
                    result.Result = json;
                    result.Code = "0";
                    return JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    return us.HandleException(ex, out result);
                }
            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out result);
            }
            finally
            {
                // These calls run on every exit path, including the early error returns above.
                PRIDEVIOEntity.CleanEntity();
                LogOutFromSlot();
                DisposeLibrary();
            }
        }

        /// <summary>
        /// Gets all seals through GetAllSeal, takes the one with id "12" and returns it as two
        /// images: one resized to xPercent by yPercent and one at 100 by 100.
        /// </summary>
        public string GetZoomSealImage(string pin, int xPercent = 44, int yPercent = 44)
        {
            string result = GetAllSeal(pin);
            Return result2 = new Return();

            // The 44 defaults are replaced by the parameters straight away. picidid fixes "12" as
            // the only seal this method looks up.
            int width = 44;
            int height = 44;
            string picidid = "12";
            width = xPercent;
            height = yPercent;

            var jObj = (JObject)JsonConvert.DeserializeObject(result);
            // If the devVer profile value contains "yes", the images are encoded with AndStrToPic;
            // otherwise GetBase64FromImage is used.
            string xml = UTCENUM.readEncProfile("verInfo", "devVer");

            List<PridevioESeal> list = new List<PridevioESeal>();
            var retJsonObj = UTCFn.DeserializeJson<PridevioResult<List<PridevioESeal>>>(result);
            PRIDEVIOServices us = new PRIDEVIOServices();
            string code = retJsonObj.Code;
            string picvalue = "";
            // If GetAllSeal returned any code other than "0", its JSON is passed back unchanged.
            if (code.Equals("0"))
            {
                try
                {
                    PridevioESeal find_mod = retJsonObj.Result.Find((p) => p.Id == picidid);
                    // A missing seal "12", or one with an empty value, is reported as E0x03000002.
                    if (find_mod == null)
                    {
                        result2 = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                        logger.Error("钥匙中查找不到签子图片");
                        return UTCFn.SerializeToJson(result2);
                    }
                    else
                    {
                        picvalue = find_mod.Value;
                        if (picvalue == null || picvalue.Equals(""))
                        {
                            result2 = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                            logger.Error("有签字所属区域，但是没数据");
                            return UTCFn.SerializeToJson(result2);
                        }
                        else
                        {
                            // Both resized bitmaps are made from this one decoded stream of the
                            // seal "12" image.
                            MemoryStream ms = new MemoryStream(Convert.FromBase64String(picvalue));
                            Bitmap bitmap = UTConvert.ZoomBitMap(ms, width, height);
                            Bitmap bitmap2 = UTConvert.ZoomBitMap(ms, 100, 100);
                            string input1 = string.Empty;
                            string input2 = string.Empty;
                            if (xml.Contains("yes"))
                            {
                                input1 = UTConvert.AndStrToPic(bitmap);
                                input2 = UTConvert.AndStrToPic(bitmap2);
                            }
                            else
                            {
                                input1 = UTConvert.GetBase64FromImage(bitmap);
                                input2 = UTConvert.GetBase64FromImage(bitmap2);
                            }
                            // The bitmaps and the stream are disposed once their encoded strings
                            // have been made, before the result list is built.
                            bitmap.Dispose();
                            bitmap2.Dispose();
                            ms.Dispose();
                            // The 100 by 100 image (input2) is returned under id "12". The image
                            // sized by xPercent and yPercent (input1) is returned under id "11".
                            // Entry "12" comes first in the list.
                            PridevioESeal list3 = new PridevioESeal() { Id = "12", Name = "签字二", Value = input2 };
                            PridevioESeal list4 = new PridevioESeal() { Id = "11", Name = "签字一", Value = input1 };
                            list.Add(list3);
                            list.Add(list4);

                            return UTCFn.SerializeToJson(new PridevioResult<List<PridevioESeal>>() { Result = list, Code = "0" });
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                    return us.HandleException(e, out result2);
                }
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// 返回钥匙里的授权书
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string getKeyAuthorization(string pin)
        {
            // Calls GetKeyAuthWithOutLogOut and always logs out and disposes the library
            // afterwards. An exception is only logged, and the empty string is returned.
            string picvalue = "";
            try
            {
                picvalue = GetKeyAuthWithOutLogOut(pin);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
            return picvalue;
        }

        /// <summary>
        /// Opens the session and loads key info, then passes the list to the parsing overload. The
        /// PIN is checked only in that overload, after it has already been used here.
        /// </summary>
        public string GetKeyAuthWithOutLogOut(string pin)
        {
            Return result = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            List<Object> listall = new List<Object>();
            try
            {
                listall = GetKeyInfoWithOutLogout(pin);
            }
            catch (Exception e)
            {
                return us.HandleException(e, out result);
            }
            return GetKeyAuthWithOutLogOut(pin, listall);
        }



        /// <summary>
        /// 返回钥匙里的授权书
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string TestGetKeyAuthorization(string pin)
        {
            // Has the same logout and dispose wrapping as getKeyAuthorization. On success it
            // returns the raw decrypted authorization text, not parsed JSON.
            string picvalue = "";
            try
            {
                picvalue = TestGetKeyAuthWithOutLogOut(pin);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
            return picvalue;
        }
        /// <summary>
        /// 返回钥匙里的授权书
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        internal string TestGetKeyAuthWithOutLogOut(string pin)
        {
            Return result = new Return();
            PRIDEVIOServices us = new PRIDEVIOServices();
            List<Object> listall = new List<Object>();
            try
            {
                // A failure while loading key info is returned as a HandleException JSON string,
                // and the second overload is never reached.
                listall = GetKeyInfoWithOutLogout(pin);
            }
            catch (Exception e)
            {
                return us.HandleException(e, out result);
            }
            return TestGetKeyAuthWithOutLogOut(pin, listall);
        }

        /// <summary>
        /// Takes a list already loaded by GetKeyInfoWithOutLogout, with the session still open. It
        /// finds the object labelled "10", decrypts it and returns its time and name fields as
        /// JSON.
        /// </summary>
        public string GetKeyAuthWithOutLogOut(string pin, List<Object> listall)
        {
            Return result = new Return();
            CKR lastrv = (CKR)Enum.Parse(typeof(CKR), "1000");
            PRIDEVIOServices us = new PRIDEVIOServices();
            if (pin == null || pin.Equals(""))
            {
                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(result);
            }
            try
            {

                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listall[0];
                if (p11doi == null)
                {
                    // In this method a null data object list is reported as E0x03000036. The seal
                    // methods use E0x03000001 for the same case.
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000036));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listall[1];
                if (p11ti == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                string name = null;
                byte[] content = null;
                bool flg = false;

                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo p11di in p11doi)
                {
                    string ckaLabel = "";
                    #region 筛选印章图片
                    ckaLabel = p11di.CkaLabel;
                    logger.Info("CkaApplication:" + p11di.CkaApplication + "，CkaLabel：" + ckaLabel);
                    if (p11di != null && ckaLabel != null)
                    {
                        // Only the label "10", with or without a trailing NUL, is processed, and
                        // the first such object decides the result.
                        if (ckaLabel.Equals("10\0") || ckaLabel.Equals("10"))
                        {
                            flg = true;
                            try
                            {
                                // Any export failure ends the call at once with E0x03000007.
                                _selectedSlot.ExportDataObject(p11di, out name, out content);
                            }
                            catch (Exception e)
                            {
                                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                logger.Error(us.index(lastrv) + "||" + e.ToString());
                                return JsonConvert.SerializeObject(result);
                            }
                            if (content != null && !content.Equals(""))
                            {
                                //byte[]转换为结果
                                string p11blue = Encoding.UTF8.GetString(content);

                                string sealKey = p11ti.SerialNumber + UTCKEYTAG.utckey;

                                byte[] cc = UTCEnDe.UTCDecryptString(p11blue, sealKey);
                                p11blue = System.Text.Encoding.Default.GetString(cc);
                                logger.Error(p11blue.ToString());

                                // CR LF pairs are removed before splitting, so the fields do not
                                // carry line breaks.
                                p11blue = p11blue.Replace("\r\n", "");

                                string[] ptt = StringOperator.split(p11blue, "--END--", true);

                                // Only 9, 11 or 12 fields are accepted; any other count returns
                                // E0x03000040. Every accepted count covers indexes 4, 5 and 7, and
                                // index 10 is read only when there are 12 fields.
                                if (ptt.Length != 11 && ptt.Length != 9 && ptt.Length != 12)
                                {
                                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000040));

                                    return JsonConvert.SerializeObject(result);
                                }

                                JObject json = new JObject();

                                string ss = "";
                                string ss2 = "";
                                // Fields 4 and 5 are the start and end times, joined as
                                // "start|end". If both contain "-" they are used as they are.
                                // Otherwise both go through Time2DateS, even when only one of them
                                // lacks a "-". If either field is empty, authTime is an empty
                                // string.
                                if (!ptt[4].Equals("") && !ptt[5].Equals(""))
                                {
                                    if (ptt[4].Contains("-") && ptt[5].Contains("-"))
                                    {
                                        ss = ptt[4];
                                        ss2 = ptt[5];
                                        json.Add("authTime", ss + "|" + ss2);
                                    }
                                    else
                                    {
                                        ss = StringOperator.Time2DateS(ptt[4]);
                                        ss2 = StringOperator.Time2DateS(ptt[5]);
                                        json.Add("authTime", ss + "|" + ss2);
                                    }
                                }
                                else
                                {
                                    json.Add("authTime", "");
                                }

                                // With 12 fields, authName is field 7 and field 10 joined by "|".
                                // With 9 or 11 fields, it is field 7 alone.
                                if (ptt.Length >= 12)
                                {
                                    json.Add("authName", ptt[7] + "|" + ptt[10]);
                                }
                                else
                                {
                                    json.Add("authName", ptt[7]);
                                }
                                result.Result = json;
                                result.Code = "0";
                                result.Message = null;
                                return JsonConvert.SerializeObject(result);
                            }
                            else
                            {
                                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                return JsonConvert.SerializeObject(result);
                            }
                        }
                    }
                    #endregion
                }
                // flg stays false only when no object is labelled "10", which gives E0x03000024.
                if (!flg)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000024));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }



            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out result);
            }
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// 返回钥匙里的授权书
        /// 注意只能按顺序使用，静态类
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        internal string TestGetKeyAuthWithOutLogOut(string pin, List<Object> listall)
        {
            // Finds and decrypts the same label "10" object as GetKeyAuthWithOutLogOut but skips
            // the field checks. It returns the plaintext, with CR LF pairs removed, directly,
            // while errors still come back as JSON.
            PRIDEVIOServices us = new PRIDEVIOServices();
            Return result = new Return();
            CKR lastrv = (CKR)Enum.Parse(typeof(CKR), "1000");
            if (pin == null || pin.Equals(""))
            {
                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(result);
            }
            try
            {
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)listall[0];
                if (p11doi == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000036));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                Pkcs11TokenInfo p11ti = (Pkcs11TokenInfo)listall[1];
                if (p11ti == null)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }
                string name = null;
                byte[] content = null;
                bool flg = false;

                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo p11di in p11doi)
                {
                    string ckaLabel = "";
                    #region 筛选印章图片
                    ckaLabel = p11di.CkaLabel;
                    logger.Info("CkaApplication:" + p11di.CkaApplication + "，CkaLabel：" + ckaLabel);
                    if (p11di != null && ckaLabel != null)
                    {
                        // As in GetKeyAuthWithOutLogOut, the first object labelled "10", with or
                        // without a NUL, is the only one read.
                        if (ckaLabel.Equals("10\0") || ckaLabel.Equals("10"))
                        {
                            flg = true;
                            try
                            {
                                _selectedSlot.ExportDataObject(p11di, out name, out content);
                            }
                            catch (Exception e)
                            {
                                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                                logger.Error(us.index(lastrv) + "||" + e.ToString());
                                return JsonConvert.SerializeObject(result);
                            }
                            if (content != null && !content.Equals(""))
                            {
                                //byte[]转换为结果
                                string p11blue = Encoding.UTF8.GetString(content);

                                string sealKey = p11ti.SerialNumber + UTCKEYTAG.utckey;

                                // The content is read as UTF-8 and decrypted with the serial-based
                                // key. The result is turned into text with Encoding.Default, the
                                // same steps GetKeyAuthWithOutLogOut uses.
                                byte[] cc = UTCEnDe.UTCDecryptString(p11blue, sealKey);
                                p11blue = System.Text.Encoding.Default.GetString(cc);

                                p11blue = p11blue.Replace("\r\n", "");
                                logger.Error("+++++++++++:");
                                logger.Error(p11blue);
                                logger.Error("+++++++++++");
                                // The decrypted text is returned as it is, not as a JSON envelope,
                                // so callers must expect plain text on success and JSON on error.
                                return p11blue;
                            }
                            else
                            {
                                result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                                return JsonConvert.SerializeObject(result);
                            }
                        }
                    }
                    #endregion
                }
                // When no object is labelled "10", the error E0x03000024 is returned as JSON.
                if (!flg)
                {
                    result = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000024));
                    logger.Error(JsonConvert.SerializeObject(result));
                    return JsonConvert.SerializeObject(result);
                }



            }
            catch (Exception ex)
            {
                return us.HandleException(ex, out result);
            }
            return JsonConvert.SerializeObject(result);
        }
    }
}
