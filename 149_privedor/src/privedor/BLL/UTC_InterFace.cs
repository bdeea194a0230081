/*
 * Exposes key, certificate, seal and license operations as string-in, string-out methods. Most of
 * them parse the request text parmStr with UTConvert.DeserializeStrToDictionary, test the required
 * keys with UTCFn.checkParams, and pass the values to privedor.Service or to a helper such as
 * UTCert, UTCSetLicCert, UTChangeCert, PRIDEVIOKey or UTCResetKey. The helper's reply string is
 * usually returned untouched. A failed key check becomes a serialized E0x03000001 PridevioResult,
 * and a thrown exception is logged and turned into a reply by PRIDEVIOServices.HandleException.
 * Most calls build their own Service and PRIDEVIOServices objects, so state that outlives a call
 * sits in static members: the logger, IsNeedCheckAuthorizeOn, privedor.Service._selectedSlot and
 * PridevioECfg.obJson. The import, change and renewal methods fill PridevioECfg.obJson just before
 * starting a thread that records the request data.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.IO;
using Pridevio.Entities;
using Pridevio.Cores;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using Pridevio.BLL;
using System.Web;

namespace PriveDor.BLL
{
    /// <summary>
    /// Has no instance fields, so every call keeps its working state in locals and only the two
    /// static fields below persist between calls. Each public method takes the whole request as one
    /// JSON string and returns a string. The shape of that reply is decided by the service or
    /// helper it calls, or by the error paths in each method.
    /// </summary>
    public class UTC_InterFace
    {
        /// <summary>
        /// One logger shared by all calls. Each catch block writes a short operation label followed
        /// by the exception to it. Joining the exception to a string calls its ToString, so the
        /// stack trace is logged too.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();
        /// <summary>
        /// Read only by GetSealImage and GetZoomSealImage. It is private and nothing in this class
        /// assigns it, so it stays false and GetSealImage takes its pin-only path, calling
        /// GetAllSeal without a proID.
        /// </summary>
        private static bool IsNeedCheckAuthorizeOn = false;


        public string ChkKeyPin(string parmStr)
        {
            string rtrn = string.Empty;
            // A fresh Service is built for each request, so nothing held by one call's instance
            // reaches the next call. Anything shared has to go through static members such as
            // Service._selectedSlot.
            privedor.Service service = new privedor.Service();
            string[] parms = null;
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            try
            {

                parms = new string[] { "pin" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                // The dictionary indexer calls below rely on checkParams having accepted every
                // name in parms. If a listed key were absent, the indexer would throw
                // KeyNotFoundException and the request would end in the catch rather than in the
                // parameter error branch.
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    // The service's string is returned without being parsed, so this method never
                    // inspects or alters the Code it carries. For example, {"pin":"1234"} forwards
                    // "1234" and hands back whatever CheckKeyPin produced.
                    return service.CheckKeyPin(pin);
                }
                else
                {
                    // E0x03000001 with an empty message is the reply every method in this class
                    // gives when the parameter check fails. It is serialized here, so the caller
                    // receives text in the same form as a normal reply.
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }

            }
            catch (Exception ex)
            {
                // The label in this log line is specific to the PIN check. Other methods reuse
                // their labels, so a log line alone does not always identify the method.
                logger.Error("检查PIN：" + ex);
                // HandleException fills result through its out parameter and returns the reply
                // string itself. The local result is not read again after this call.
                return utcS.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Ignores parmStr and has no try/catch. Any exception from Service.GetKeyID therefore
        /// reaches the caller instead of being turned into an error reply.
        /// </summary>
        public string GetKeyID(string parmStr)
        {
            string resTrn = string.Empty;
            privedor.Service service = new privedor.Service();
            return service.GetKeyID();
        }
        /// <summary>
        /// Like GetKeyID, this ignores parmStr and lets exceptions from Service.GetKeyHWInfos
        /// propagate to the caller unconverted.
        /// </summary>
        public string GetKeyHWInfos(string parmStr)
        {
            string resTrn = string.Empty;
            privedor.Service service = new privedor.Service();
            return service.GetKeyHWInfos();
        }
        /// <summary>
        /// Follows the ChkKeyPin pattern: it requires pin, forwards it to
        /// Service.getKeyAuthorization and returns that string unchanged. Parsing, lookup and
        /// service exceptions all go to the single catch.
        /// </summary>
        public string GetKeyAuthorization(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            string resTrn = string.Empty;
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string,string>(parmStr); 
                parms = new string[] { "pin"};
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    return service.getKeyAuthorization(pin);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                // This log label is also used by ChkEkey, ChangePin, GetZoomSealImage,
                // GetLocalCertDn, SetAuthInfo and SetLisence. Matching entries have to be told
                // apart by the stack trace that the logged exception carries.
                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Takes nothing from parmStr. The DN list comes from Service.GetAllCertDNs, and the try
        /// only turns that call's exceptions into a HandleException reply.
        /// </summary>
        public string GetCertDn(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            string resTrn = string.Empty;
            PridevioResult result = new PridevioResult();
            try
            {
                return service.GetAllCertDNs();
            }
            catch (Exception ex)
            {
                logger.Error("获取证书：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        
        /// <summary>
        /// Takes {"pin"}. The check goes through the static PRIDEVIOKey, not the service instance.
        /// </summary>
        public string ChkEkey(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string,string>(parmStr); 
                parms = new string[] { "pin" };
                if (UTCFn.checkParams(dc, parms))
                {
                    // The PIN text is passed as received, and the string from PRIDEVIOKey.ChkEkey
                    // is returned without being parsed or wrapped.
                    return PRIDEVIOKey.ChkEkey(dc["pin"].ToString());
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Requires oPin and nPin. The oPin value is read into domain and the nPin value into
        /// swiKey, and those two go to Service.ChangePin as its first and second arguments. For
        /// example, {"oPin":"1111","nPin":"2222"} calls ChangePin("1111","2222"); reordering the
        /// lookups would reorder the arguments.
        /// </summary>
        public string ChangePin(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                parms = new string[] { "oPin","nPin"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string domain = dc["oPin"].ToString();
                    string swiKey = dc["nPin"].ToString();
                    return service.ChangePin(domain,swiKey);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Ignores parmStr and forwards to Service.GetCertValidDate. The try only turns a service
        /// exception into a HandleException reply.
        /// </summary>
        public string GetCertValidDate(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            try
            {
                return service.GetCertValidDate();
            }
            catch (Exception ex)
            {
                logger.Error("获取证书：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Returns the seals that Service.GetAllSeal reads for a PIN. Usually the service's string
        /// goes back unchanged. Only when the readEncProfile check below matches and the service
        /// reports Code "0" is the reply rebuilt, with each seal image decoded, redrawn and encoded
        /// again by UTCFn.AndStrToPic.
        /// </summary>
        public string GetSealImage(string parmStr)
        {

            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string res = "";
            string[] parms = null;
            // The required keys are chosen before parsing: pin and proID when
            // IsNeedCheckAuthorizeOn is set, otherwise pin alone. The same flag picks the
            // GetAllSeal overload further down, so the key list and the overload choice must stay
            // in step.
            if (IsNeedCheckAuthorizeOn)
            {
                parms = new string[] { "pin", "proID" };
            }
            else
            {
                parms = new string[] { "pin" };
            }
            
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = string.Empty;
                    string proID = string.Empty;
                    
                    if (IsNeedCheckAuthorizeOn)
                    {
                        pin = dc["pin"].ToString();
                        proID = dc["proID"].ToString();
                        // Every '@' and every space in proID becomes '+'. This restores a value
                        // whose plus signs were sent as '@' or were decoded to spaces, as URL form
                        // decoding does with '+'. For example, "Ab c@d" becomes "Ab+c+d". A
                        // genuine space or '@' in the value does not survive this step, and the
                        // same two replacements are applied to proID and certInfo throughout this
                        // class.
                        proID = proID.Replace("@", "+");
                        proID = proID.Replace(" ", "+");
                        res = service.GetAllSeal(pin, proID);
                    }
                    else
                    {
                        pin = dc["pin"].ToString();
                        res = service.GetAllSeal(pin);
                    }

                    // readEncProfile("verInfo","devVer") is read on every call, and the rebuild
                    // happens only if that text contains "yes". For example, "yes" and "yes,1"
                    // match, while "Yes" or an empty value do not, because Contains is
                    // case-sensitive; in those cases res is returned as the service produced it.
                    if (TorbeRio.UTCENUM.readEncProfile("verInfo", "devVer").Contains("yes"))
                    {
                        // res is parsed into a loose dictionary so that Code and Result can be
                        // read. A reply lacking a Code key throws at the indexer on the next line,
                        // and that exception is handled by the outer catch, since the inner try
                        // begins only after the Code test.
                        Dictionary<string, object> dic = UTConvert.DeserializeStrToDictionary<string, object>(res);
                        string code = dic["Code"].ToString();
                        string value = "";
                        // Only a success code is rebuilt. Any other code returns the service's
                        // reply as it stands, so error details from GetAllSeal reach the caller
                        // unchanged.
                        if (code.Equals("0"))
                        {
                            try
                            {
                                // Result holds JSON text for a list of objects, and each entry is
                                // read for its value, id and name keys. An entry lacking one of
                                // the keys read below throws KeyNotFoundException into the inner
                                // catch.
                                List<Dictionary<string, string>> listCA = UTConvert.DeserializeStrToDictionaryList<string, string>(dic["Result"].ToString());
                                List<privedor.SealValue> val = new List<privedor.SealValue>();
                                foreach (Dictionary<string, string> da in listCA)
                                {
                                    value = da["value"].ToString();
                                    // Entries with an empty value are dropped rather than copied,
                                    // so the rebuilt list can be shorter than the service's. For
                                    // example, three seals where one has value "" give two
                                    // SealValue items.
                                    if (value != null && !value.Equals(""))
                                    {
                                        // Convert.FromBase64String throws FormatException on text
                                        // that is not valid Base64, and Bitmap throws
                                        // ArgumentException when the bytes are not a readable
                                        // image. Either one goes to the inner catch, so one bad
                                        // seal makes the whole call reply with an error.
                                        System.Drawing.Bitmap srcSeal = new System.Drawing.Bitmap(new MemoryStream(Convert.FromBase64String(value)));
                                        // new Bitmap(width, height) creates a 32 bits per pixel
                                        // ARGB surface of the same size. Drawing the source onto
                                        // it converts whatever pixel format the source had,
                                        // including indexed palettes, into that format.
                                        System.Drawing.Bitmap m_DestSealBitmap = new System.Drawing.Bitmap(srcSeal.Width, srcSeal.Height);
                                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(m_DestSealBitmap))
                                        {
                                            // The source and destination rectangles are both (0,
                                            // 0, Width, Height) in GraphicsUnit.Pixel, so the copy
                                            // is one to one without scaling or cropping. For
                                            // example, a 200x160 seal stays 200x160.
                                            Rectangle _DesRect = new Rectangle(0, 0, srcSeal.Width, srcSeal.Height);
                                            Rectangle _SrcRect = new Rectangle(0, 0, srcSeal.Width, srcSeal.Height);
                                            g.DrawImage(srcSeal, _DesRect, _SrcRect, System.Drawing.GraphicsUnit.Pixel);
                                            g.Dispose();
                                        }
                                        // AndStrToPic turns the redrawn bitmap back into the
                                        // string stored as the seal's value. The id and name are
                                        // copied from the service entry unchanged, and the list
                                        // keeps the service's order minus the dropped entries.
                                        String new_value = UTCFn.AndStrToPic(m_DestSealBitmap);
                                        privedor.SealValue dics = new privedor.SealValue();
                                        dics.id = da["id"].ToString();
                                        dics.name = da["name"].ToString();
                                        dics.value = new_value;
                                        val.Add(dics);
                                    }
                                }
                                // The reply is a new PridevioResult with Code "0" and Result set
                                // to the rebuilt list, serialized here. Other fields of the
                                // service's original reply are not carried over.
                                result.Code = "0";
                                result.Result = val;
                                return UTCFn.SerializeToJson(result);
                            }
                            catch (Exception ex)
                            {
                                // The inner catch covers only the rebuild. It logs under its own
                                // label but replies through HandleException just as the outer
                                // catch does, so callers see the same kind of error either way.
                                logger.Error("获取印章信息：" + ex);
                                return utcS.HandleException(ex, out result);
                            }
                        }
                        else
                        {
                            return res;
                        }
                    }
                    else
                    {
                        return res;
                    }
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {

                logger.Error("获取电子印章：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Passes the PIN and two integer percentages to Service.GetZoomSealImage and returns its
        /// string. For example, {"pin":"1234","xPercent":"50","yPercent":"80"} calls it with 50 and
        /// 80.
        /// </summary>
        public string GetZoomSealImage(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            if (IsNeedCheckAuthorizeOn)
            {
                parms = new string[] { "pin","xPercent","yPercent" };
            }
            else
            {
                parms = new string[] {
                    "pin","xPercent","yPercent"
                };
            }
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                parms = new string[] { "pin"};
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = string.Empty;
                    string proID = string.Empty;
                    pin = dc["pin"].ToString();
                    // If xPercent or yPercent is missing, the indexer throws KeyNotFoundException
                    // into the catch. Text that Convert.ToInt32 cannot read, such as "50%" or
                    // "12.5", throws FormatException and ends there too.
                    string xPercent = dc["xPercent"].ToString();
                    string yPercent = dc["yPercent"].ToString();
                    return service.GetZoomSealImage(pin, Convert.ToInt32(xPercent), Convert.ToInt32(yPercent));
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {

                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Ignores parmStr and forwards to Service.GetLocalCertDn. GetCertDn, by contrast, asks the
        /// service for all DNs through GetAllCertDNs.
        /// </summary>
        public string GetLocalCertDn(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            string resTrn = string.Empty;
            PridevioResult result = new PridevioResult();
            try
            {
                return service.GetLocalCertDn();
            }
            catch (Exception ex)
            {

                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Requires pin, type and term, all passed as text to Service.SetAuthInfo in that order.
        /// This method checks only that the keys are present and does not convert or validate type
        /// or term.
        /// </summary>
        public string SetAuthInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                parms = new string[] { "pin", "type", "term" };
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string type = dc["type"].ToString();
                    string term = dc["term"].ToString();
                    return service.SetAuthInfo(pin, type, term);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Requires only pin, which is forwarded to Service.SetLisence; that method's reply string
        /// is returned unchanged.
        /// </summary>
        public string SetLisence(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                parms = new string[] { "pin"};
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    return service.SetLisence(pin);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// startTime and endTime are passed to Service.SetLisenceTime as the raw request strings.
        /// No date parsing happens here, so any format problem can only be reported by the service.
        /// </summary>
        public string SetLisenceTime(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string,string>(parmStr);
                parms = new string[] { "pin","startTime","endTime" };
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    return service.SetLisenceTime(pin,startTime,endTime);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取授权时间：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Requires pin and proID. proID gets the same '+' restoration as in GetSealImage before
        /// Service.SetProInfo receives it.
        /// </summary>
        public string SetProInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try 
            {

                parms = new string[] { "pin", "proID"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string proID = dc["proID"].ToString();
                    proID = proID.Replace("@", "+");
                    proID = proID.Replace(" ", "+");
                    return service.SetProInfo(pin, proID);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }

            }
            catch (Exception ex)
            {
                logger.Error("设置授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }

        }
        /// <summary>
        /// Same keys and proID restoration as SetProInfo, but the values go to Service.AddProInfo.
        /// </summary>
        public string AddProInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {

                parms = new string[] { "pin", "proID"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string proID = dc["proID"].ToString();
                    proID = proID.Replace("@", "+");
                    proID = proID.Replace(" ", "+");
                    return service.AddProInfo(pin, proID);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }

            }
            catch (Exception ex)
            {
                logger.Error("添加授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }

        }
        /// <summary>
        /// Same keys and proID restoration as SetProInfo, but the values go to Service.DelProInfo.
        /// </summary>
        public string DelProInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {

                parms = new string[] { "pin", "proID"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string proID = dc["proID"].ToString();
                    proID = proID.Replace("@", "+");
                    proID = proID.Replace(" ", "+");
                    return service.DelProInfo(pin, proID);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }

            }
            catch (Exception ex)
            {
                logger.Error("删除授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }

        }
        /// <summary>
        /// Requires only pin and forwards it to Service.DelAuthInfo, returning that string
        /// unchanged.
        /// </summary>
        public string DelAuthInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                parms = new string[] { "pin" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    return service.DelAuthInfo(pin);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("删除授权信息：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Takes {"pin"}. InitKeyPin returns a PridevioResult, which is serialized here rather than
        /// passed through as a string.
        /// </summary>
        public string ResetPwd(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            try
            {
                parms = new string[] { "pin" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    // If InitKeyPin throws, result keeps its initial empty value and the catch
                    // replies through HandleException instead of serializing it.
                    result = UTCResetKey.InitKeyPin(dc["pin"].ToString());
                    return UTCFn.SerializeToJson(result);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }

            catch (Exception ex)
            {
                logger.Error("密码重置：" + ex);
                return utcS.HandleException(ex, out result);
            }
            
        }
        /// <summary>
        /// Writes one seal through PRIDEVIOSeal rather than through the service. The request's
        /// sealName, data and sealType become the name, value and type of a single-entry list, and
        /// the boolean outcome is turned into a success or failure reply here.
        /// </summary>
        public string SetSealInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            // The seal writer is constructed with NoEncSealStr, so every seal written by this
            // method uses that sign type. SetLicCertSeal, by contrast, lets the request choose.
            PRIDEVIOSeal utcSeal = new PRIDEVIOSeal(Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr);
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string data = string.Empty;
            try
            {
                parms = new string[] { "pin", "num", "data", "sealName", "sealType" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string num = dc["num"].ToString();
                    string valData = dc["data"].ToString();
                    string sealName = dc["sealName"].ToString();
                    string sealType = dc["sealType"].ToString();
                    // For example,
                    // {"pin":"1234","num":"1","data":"X","sealName":"A","sealType":"0"} becomes
                    // the list [{"name":"A","value":"X","type":"0"}].
                    List<Dictionary<string, string>> listData = new List<Dictionary<string, string>>();
                    Dictionary<string, string> dicData = new Dictionary<string, string>();
                    dicData.Add("name", sealName);
                    dicData.Add("value", valData);
                    dicData.Add("type", sealType);
                    listData.Add(dicData);
                    // GetSelectedSlot resolves the slot for this PIN, and the result is stored in
                    // the static privedor.Service._selectedSlot before SetSealOrSign runs. Because
                    // the field is static, the value is shared by every Service instance and stays
                    // set after this method returns.
                    privedor.Service._selectedSlot=utcS.GetSelectedSlot(pin);
                    // A true return gives the ToSuccessRet reply built from "Success" and
                    // "Success". A false return gives E0x03000000 with a fixed message, a
                    // different code from the E0x03000001 used for missing parameters.
                    if (utcSeal.SetSealOrSign(listData, false) == true)
                    {
                        result = UTConvert.ToSuccessRet("Success", "Success");
                        return UTCFn.SerializeToJson(result);
                    }
                    else
                    {
                        result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "导入数据失败了");
                        return UTCFn.SerializeToJson(result);
                    }
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("导入印章：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Requires pin and num, both forwarded to Service.DelSealInfo as strings. num is not
        /// parsed here, so a non-numeric value is left to the service to handle.
        /// </summary>
        public string DelSealInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string data = string.Empty;
            try
            {
                parms = new string[] { "pin", "num" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string num = dc["num"].ToString();
                    return service.DelSealInfo(pin, num);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("删除印章：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// The request keys are length, csp and alg, passed on as length, cspName and keyAlgorithm.
        /// A caller must therefore send csp and alg here, not the cspName and keyAlgorithm keys
        /// that GetPKCS10 and the import methods expect.
        /// </summary>
        public string GetCertCon(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string data = string.Empty;
            try
            {
                parms = new string[] { "length", "csp", "alg"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string length = dc["length"].ToString();
                    string cspName = dc["csp"].ToString();
                    string keyAlgorithm = dc["alg"].ToString();
                    return service.GetCertCon(length, cspName, keyAlgorithm);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取容器名字：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }

        /// <summary>
        /// Requires six keys and accepts an optional keyPin. certType and keyLength go through
        /// Convert.ToInt32, so "2048" becomes 2048 while "2048bits" throws FormatException into the
        /// outer catch. Both the UTCert result and the parameter error are serialized with
        /// JsonUtil.Serialize rather than UTCFn.SerializeToJson.
        /// </summary>
        public string GetPKCS10(string parmStr)
        {
            UTCert utcert = new UTCert();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string data = string.Empty;
            try
            {
                parms = new string[] { "certType", "dn", "cspName", "keyLength", "keyAlgorithm", "hashAlg"};
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string, string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    int certType = Convert.ToInt32( dc["certType"].ToString());
                    string dn = dc["dn"].ToString();
                    string cspName = dc["cspName"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    string hashAlg = dc["hashAlg"].ToString();
                    string pin = string.Empty;
                    // keyPin is optional. When it is absent, the indexer throws
                    // KeyNotFoundException, the empty catch swallows it, and pin stays
                    // string.Empty for UTCert.GetPKCS10.
                    try
                    {
                         pin = dc["keyPin"].ToString();
                    }
                    catch
                    {
                        
                    }
                    return JsonUtil.Serialize(utcert.GetPKCS10(certType, dn, cspName, keyLength, keyAlgorithm, hashAlg, pin));
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return JsonUtil.Serialize(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("获取P10："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Parses parmStr with object values, and each value is turned back into text with ToString
        /// before use. certInfo gets the '+' restoration, certType and keyLength become ints, and
        /// recordData is parsed again with JsonUtil into a string dictionary for
        /// Service.SetCertInfo. Unlike SetLicCert, no recording thread is started here.
        /// </summary>
        public string SetCertInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string data = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "recordData" };
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string, object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength =Convert.ToInt32( dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                   // Any exception while recordData is parsed again lands in the catch before
                   // Service.SetCertInfo is called, so the service is never reached with a
                   // half-read request.
                   Dictionary<string, string> recordData=JsonUtil.Deserialize<Dictionary<string, string>>(dc["recordData"].ToString());
                    return service.SetCertInfo(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType , recordData);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("导入证书："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Imports a certificate, license times, proID and seals in one call through UTCSetLicCert.
        /// Twelve keys are required, and sealSignType and interfaceType are optional. The helper's
        /// JSON reply is parsed, and on Code "0" the record data is handed to a new thread running
        /// UTCFn.RecordDataToSer; the helper's reply is returned unchanged either way.
        /// </summary>
        public string SetLicCertSeal(string parmStr)
        {
            UTCSetLicCert utcSet = new UTCSetLicCert();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "startTime", "endTime","proID","keyPin", "sealInfos", "recordData" };
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string, object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    string proID = dc["proID"].ToString();
                    proID = proID.Replace("@", "+");
                    proID = proID.Replace(" ", "+");
                    string interFaceType = string.Empty;
                    string keyPin = dc["keyPin"].ToString();
                    // sealInfos must be a JSON array of objects with string values. It is parsed
                    // into a list of dictionaries and passed to the helper without being inspected
                    // here, and a parse failure ends in the outer catch before any import starts.
                    List<Dictionary<string, string>> sealInfo = JsonUtil.Deserialize<List<Dictionary<string, string>>>(dc["sealInfos"].ToString());
                    string recordData = dc["recordData"].ToString();

                    // recordData is kept in two forms: parsed as recordD for the helper, and as
                    // raw text that is parsed again into PridevioECfg.obJson only if the import
                    // succeeds.
                    Dictionary<string, string> recordD=JsonUtil.Deserialize<Dictionary<string, string>>(recordData);

                    string sealSignType = string.Empty;
                    try
                    {
                        // The default is "2" when the key is absent. If the key is present with a
                        // null value, ToString throws NullReferenceException, and the catch logs
                        // it and applies the same default.
                        if (dc.ContainsKey("sealSignType"))
                        {
                            sealSignType = dc["sealSignType"].ToString();
                        }
                        else
                        {
                            sealSignType = "2";
                        }
                    }
                    catch(Exception ex)
                    {
                        logger.Error("无此参数" + ex);
                        sealSignType = "2";
                    }
                    try
                    {
                        // interfaceType defaults to "1" under the same rules. The chosen text then
                        // goes through Convert.ToInt32 and is cast to UtcEnums.InterFaceType, so
                        // "1" becomes the member with value 1. Non-numeric text throws into the
                        // outer catch, and an integer cast to an enum is not checked against its
                        // members.
                        if (dc.ContainsKey("interfaceType"))
                        {
                            interFaceType = dc["interfaceType"].ToString();
                        }
                        else
                        {
                            interFaceType = "1";
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("无此参数" + ex);
                        interFaceType = "1";
                    }
                    // The sign type is compared as text: "2" selects NoEncSealStr and "1" selects
                    // EncSealStr. These are digit codes, whereas AlterLicSealCert compares against
                    // the enum member names.
                    string noenc = "2";
                    string enc = "1";
                    if (sealSignType == noenc)
                    {
                        rtrn = utcSet.SetLicCertSeal(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, startTime, endTime, proID, keyPin, sealInfo, recordD, UtcEnums.SealSignType.NoEncSealStr, (UtcEnums.InterFaceType)Convert.ToInt32(interFaceType));
                    }
                    else if (sealSignType == enc)
                    {
                        rtrn = utcSet.SetLicCertSeal(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, startTime, endTime, proID, keyPin, sealInfo, recordD, Pridevio.Entities.UtcEnums.SealSignType.EncSealStr, (UtcEnums.InterFaceType)Convert.ToInt32(interFaceType));
                    }
                    result = UTCFn.DeserializeJson<PridevioResult>(rtrn);
                    // Recording starts only when the parsed Code is exactly "0". rtrn is returned
                    // in every case, whether or not the thread could be started, since a thread
                    // failure is only logged.
                    if (result.Code.Equals("0"))
                    {
                        try
                        {
                            
                            try
                            {
                                // PridevioECfg.obJson is a static field, and RecordDataToSer takes no
                                // arguments, so this assignment is how the record reaches the
                                // thread. It must come before thread.Start(). Each success
                                // overwrites the field for whichever thread reads it next.
                                PridevioECfg.obJson = UTConvert.DeserializeStrToDictionary<string, string>(recordData);
                                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UTCFn.RecordDataToSer));
                                // Start returns at once, and the method neither waits for the
                                // thread nor joins it, so the reply can reach the caller before
                                // recording ends. A thread created this way is a foreground thread
                                // and keeps the process alive until it finishes.
                                thread.Start();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error( ex.ToString());
                        }
                    }
                    return rtrn;
                  
                
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error( "导入授权，证书，印章："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Works like SetLicCertSeal without seals. It has eleven required keys and no optional
        /// ones, and the import goes through Service.SetLicCertSeal with the parsed recordD rather
        /// than through UTCSetLicCert. On Code "0", the same RecordDataToSer thread is started.
        /// </summary>
        public string SetLicCert(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "startTime", "endTime", "proID", "keyPin", "recordData"};
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string,object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    string proID = dc["proID"].ToString();
                    proID = proID.Replace("@", "+");
                    proID = proID.Replace(" ", "+");
                    string keyPin = dc["keyPin"].ToString();
                    string recordData = dc["recordData"].ToString();
                    Dictionary<string, string> recordD = JsonUtil.Deserialize<Dictionary<string, string>>(recordData);
                    // This Service overload takes eleven arguments, with no seal list and no sign
                    // type. Its reply is parsed only to read Code and is then returned as
                    // received.
                    rtrn = service.SetLicCertSeal(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, startTime, endTime, proID, keyPin, recordD);
                    result = UTCFn.DeserializeJson<PridevioResult>(rtrn);
                    if (result.Code.Equals("0"))
                    {
                        try
                        { 
                            try
                            {
                                // Same handoff as in SetLicCertSeal. The record is parsed once
                                // into recordD for the service and again into PridevioECfg.obJson for
                                // the upload thread.
                                PridevioECfg.obJson = UTConvert.DeserializeStrToDictionary<string, string>(recordData);
                                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UTCFn.RecordDataToSer));
                                thread.Start();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                        }
                    }
                    return rtrn;
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("导入授权，证书："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Requires dn and pin. Service.DelCertInfo receives pin first and dn second, the reverse
        /// of the order in the key list.
        /// </summary>
        public string DelCertInfo(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "dn", "pin" };
                Dictionary<string, string> dc = UTConvert.DeserializeStrToDictionary<string,string>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string pin = dc["pin"].ToString();
                    string dn = dc["dn"].ToString();
                    return service.DelCertInfo(pin,dn);
                }
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("删除证书：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Needs eleven keys: the certificate fields as in SetCertInfo plus dn, pin, startTime and
        /// endTime. The work goes to Service.AlterCert. On Code "0", the record data is handed to a
        /// thread running UTCFn.RecordDataToSerRenew rather than the RecordDataToSer used by the
        /// import methods.
        /// </summary>
        public string AlterCert(string parmStr)
        {

            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "recordData", "dn", "pin", "startTime", "endTime" };
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string, object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                    string recordData = dc["recordData"].ToString();
                    Dictionary<string, string> recordD = JsonUtil.Deserialize<Dictionary<string, string>>(recordData);
                    string pin = dc["pin"].ToString();
                    string dn = dc["dn"].ToString();
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    rtrn = service.AlterCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordD, dn, pin, startTime, endTime);
                    result = UTCFn.DeserializeJson<PridevioResult>(rtrn);
                    if (result.Code.Equals("0"))
                    {
                        try
                        {
                            try
                            {
                                // Uses the same static handoff as the import methods:
                                // PridevioECfg.obJson must be set before Start, because the thread
                                // entry takes no arguments and reads the record from there.
                                PridevioECfg.obJson = UTConvert.DeserializeStrToDictionary<string, string>(recordData);
                                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UTCFn.RecordDataToSerRenew));
                                thread.Start();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                        }
                    }
                    return rtrn; 
                }
 
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                // This catch uses the same log label as DelCertInfo, and so do AlterLicSealCert
                // and RenewCert. Entries from these four methods are told apart only by their
                // stack traces.
                logger.Error("删除证书："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Extends AlterCert with seals. It needs twelve keys, including sealInfo (sealInfos in
        /// SetLicCertSeal), accepts an optional sealSignType, and does the work in
        /// UTChangeCert.AlterLicSealCert. Recording then follows AlterCert, through
        /// RecordDataToSerRenew on Code "0".
        /// </summary>
        public string AlterLicSealCert(string parmStr)
        {
            UTChangeCert utcChange = new UTChangeCert();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "recordData", "dn", "pin", "startTime", "endTime","sealInfo" };
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string, object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                    string recordData = dc["recordData"].ToString();
                    Dictionary<string, string> recordD = JsonUtil.Deserialize<Dictionary<string, string>>(recordData);
                    string pin = dc["pin"].ToString();
                    string dn = dc["dn"].ToString();
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    List<Dictionary<string, string>> listSealInfo = JsonUtil.Deserialize<List<Dictionary<string, string>>>(dc["sealInfo"].ToString());
                    string sealSignType = string.Empty;
                    try
                    {
                        // A missing sealSignType makes the indexer throw KeyNotFoundException,
                        // which the catch logs before defaulting to the name of NoEncSealStr.
                        // Values are compared with the member names produced by ToString, so a
                        // request must send a name such as "EncSealStr" rather than the digit
                        // codes SetLicCertSeal reads.
                        sealSignType = dc["sealSignType"].ToString();
                    }
                    catch(Exception ex)
                    {
                        logger.Error("无此参数" + ex);
                        sealSignType = Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr.ToString();
                    }
                    if (sealSignType == Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr.ToString())
                    {
                        rtrn = utcChange.AlterLicSealCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordD, dn, pin, startTime, endTime,
                            listSealInfo, Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr);
                    }
                    else if(sealSignType == Pridevio.Entities.UtcEnums.SealSignType.EncSealStr.ToString())
                    {
                        rtrn = utcChange.AlterLicSealCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordD, dn, pin, startTime, endTime,
                            listSealInfo, Pridevio.Entities.UtcEnums.SealSignType.EncSealStr);
                    }
                    result = UTCFn.DeserializeJson<PridevioResult>(rtrn);
                    if (result.Code.Equals("0"))
                    {
                        try
                        {

                            try
                            {
                                // Uses the same handoff as AlterCert: PridevioECfg.obJson is
                                // filled from the raw recordData text first, then a thread runs
                                // RecordDataToSerRenew.
                                PridevioECfg.obJson = UTConvert.DeserializeStrToDictionary<string, string>(recordData);
                                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UTCFn.RecordDataToSerRenew));
                                thread.Start();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                        }
                    }
                    return rtrn;
                }

                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error("删除证书：" + ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Takes the same key list and follows the same flow as AlterCert, but the certificate work
        /// is done by Service.RenewCert. The service's reply is returned unchanged whether or not
        /// the recording thread starts.
        /// </summary>
        public string RenewCert(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            string[] parms = null;
            string rtrn = string.Empty;
            try
            {
                parms = new string[] { "certInfo", "cspName", "keyAlgorithm", "keyLength", "containerName", "certType", "recordData", "dn", "pin", "startTime", "endTime" };
                Dictionary<string, object> dc = UTConvert.DeserializeStrToDictionary<string,object>(parmStr);
                if (UTCFn.checkParams(dc, parms))
                {
                    string certInfo = dc["certInfo"].ToString();
                    certInfo = certInfo.Replace("@", "+");
                    certInfo = certInfo.Replace(" ", "+");
                    string cspName = dc["cspName"].ToString();
                    string keyAlgorithm = dc["keyAlgorithm"].ToString();
                    int keyLength = Convert.ToInt32(dc["keyLength"].ToString());
                    string containerName = dc["containerName"].ToString();
                    int certType = Convert.ToInt32(dc["certType"].ToString());
                    string recordData = dc["recordData"].ToString();
                    Dictionary<string, string> recordD = JsonUtil.Deserialize<Dictionary<string, string>> (recordData);
                    string pin = dc["pin"].ToString();
                    string dn = dc["dn"].ToString();
                    string startTime = dc["startTime"].ToString();
                    string endTime = dc["endTime"].ToString();
                    rtrn = service.RenewCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordD, dn, pin, startTime, endTime);
                    result = UTCFn.DeserializeJson<PridevioResult>(rtrn);
                    if (result.Code.Equals("0"))
                    {
                        try
                        {
                            
                            try
                            {
                                // As in AlterCert, the record reaches the renewal upload only
                                // through PridevioECfg.obJson, and only after Code "0".
                                PridevioECfg.obJson = UTConvert.DeserializeStrToDictionary<string, string>(recordData);
                                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(UTCFn.RecordDataToSerRenew));
                                thread.Start();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                        }
                    }
                return rtrn; 
                }
 
                else
                {
                    result = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                    return UTCFn.SerializeToJson(result);
                }
            }
            catch (Exception ex)
            {
                logger.Error( "删除证书："+ex);
                return utcS.HandleException(ex, out result);
            }
        }
        /// <summary>
        /// Ignores parmStr and, like GetKeyID, has no try/catch, so any exception from
        /// Service.GetKeyCount reaches the caller rather than being converted into an error reply.
        /// </summary>
        public string GetKeyCount(string parmStr)
        {
            privedor.Service service = new privedor.Service();
            PRIDEVIOServices utcS = new PRIDEVIOServices();
            PridevioResult result = new PridevioResult();
            return service.GetKeyCount();
        }
    }
}
