/*
 * Builds JSON request strings for a set of security operations, sends each over a new WebSocket to
 * a local service on port 9002 through ProcessMsg, and returns the service's JSON reply text. The
 * operations are echo, certificate enumeration, login, PIN change, signing, verifying, encryption
 * and decryption of messages and files, and symmetric operations. SignEx, SignFileEx and the
 * Encrypt/Decrypt Ex variants parse that reply. On a specific errcode they open PassDlg so the
 * user can log in, then resend the identical request once. P7EncryptMsgEx and P7DecryptMsgEx first
 * enumerate certificates to pick a device key. They share one text format that joins ciphertext
 * and cipher key with six ampersands.
 */
using System;
using System.Linq;
using WebSocketSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace daltalor
{
    /// <summary>
    /// Holds no fields, so calls are independent of each other and each request opens and disposes
    /// its own connection.
    /// </summary>
    public class CEvtavelSecApp
    {
        // 处理请求函数
        private String ProcessMsg(String strMsg)
        {
            // Blocks the calling thread until a reply arrives or the connection errors or closes.
            // It returns either the reply text or a fixed conn-fail JSON, which has the same
            // msg_type and msg_body shape as service replies.
            string result = "";
            // Cleared by the error and close handlers; the wait loop below treats false as
            // failure.
            bool bIsConn = true;

            // The using block disposes the socket once the loop exits, so every request pays for
            // its own handshake.
            using (var ws = new WebSocket("ws://127.0.0.1:9002"))
            {
                // Sending from OnOpen makes the request go out only after the handshake has
                // completed.
                ws.OnOpen += (sender, e) =>
                    ws.Send(strMsg);

                // Each incoming message overwrites result; the loop stops at the first non-empty
                // value it observes.
                ws.OnMessage += (sender, e) =>
                    result = e.Data;

                // An error ends the wait the same way a close does, so a refused connection yields
                // the conn-fail JSON rather than an endless wait.
                ws.OnError += (sender, e) =>
               {
                   bIsConn = false;
                   ws.Close();
               };
                ws.OnClose += (sender, e) =>
                {
                    bIsConn = false;
                    ws.Close();
                };

                // Connect performs the handshake, which raises OnOpen and so sends the request;
                // the handlers are attached beforehand so none of these events is missed.
                ws.Connect(); // 连接到指定主机

                // 确保响应被接收后退出，主函数会继续往下走，导致最终将函数结果返回之前主函数就退出了
                while (true)
                {
                    // Failure is tested before the reply, so once bIsConn is false the conn-fail
                    // JSON is returned even if result already holds data.
                    if (  bIsConn == false )
                    {
                        // P7EncryptMsgEx and P7DecryptMsgEx recognise this reply by its msg_type.
                        result = "{\"msg_type\" : \"msg_type_conn_fail\", \"msg_body\" : \"conn fail\"}";
                        break;
                    }
                    else if ( result.Length > 0)
                    {
                        if (!String.IsNullOrEmpty(result))
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }

        // 将字符串转为 JSON 字符串内容（不含两侧引号）
        private static String JsonEscape(String value)
        {
            // Null becomes an empty string, so the quotes supplied by the format string still
            // produce a valid empty JSON string.
            if (value == null)
            {
                return "";
            }
            // JsonConvert.ToString returns a quoted JSON literal with quotes, backslashes and
            // control characters escaped. Its first and last characters are dropped because every
            // template supplies its own quotes. Example: input ab"c gives "ab\"c", which trims to
            // ab\"c.
            String quoted = JsonConvert.ToString(value);
            return quoted.Substring(1, quoted.Length - 2);
        }

        // 回环响应函数
        public String EchoFun(String indata)
        {
            // Doubled braces are literal braces for String.Format, and only {0} is replaced. Most
            // public methods below follow this pattern: fill a fixed template, escaping strings
            // with JsonEscape and inserting integers as bare numbers, then hand the text to
            // ProcessMsg.
            String requireFmt = "{{\"msg_type\" : \"msg_type_echo_req\", \"msg_body\" : \"{0}\"}}";
            String requireMsg = String.Format(requireFmt, JsonEscape(indata));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 证书枚举函数
        public String EnumCerts(int certType)
        {
            // cert_type goes in as a bare JSON number, so it needs no escaping.
            String requireFmt = "{{\"msg_type\" : \"msg_type_enum_certs_req\", \"msg_body\" : {{ \"cert_type\" : {0} }} }}";
            String requireMsg = String.Format(requireFmt, certType);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 登录函数
        public String LoginApp(String devName, String appName, String appPass)
        {
            // PassDlg calls this to check a PIN, and the reply's errcode and retry_count drive
            // that dialog's behaviour.
            String requireFmt = "{{\"msg_type\" : \"msg_type_login_app_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"app_pass\" : \"{2}\"  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(appPass));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 修改证书密码函数
        public String ChangeAppPin(String devName, String appName, String appOldPass, String appNewPass)
        {
            // Old and new PINs are escaped separately; the reply is returned without inspection.
            String requireFmt = "{{\"msg_type\" : \"msg_type_change_app_pin_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"app_old_pass\" : \"{2}\", \"app_new_pass\" : \"{3}\"  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(appOldPass), JsonEscape(appNewPass));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 签名函数
        public String Sign(String devName, String appName, String kc, String indata, int indataLen)
        {
            // indataLen is passed through as given; nothing here derives it from indata.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sign_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 签名函数
        public String SignEx(String devName, String appName, String kc, String indata, int indataLen)
        {
            // Builds the same msg_type_sign_req message as Sign; only the handling of the reply
            // differs.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sign_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            String signRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            JObject joSignRet = null;
            // The lookups below expect a reply object whose msg_body is an object holding errcode;
            // a reply without these makes them throw.
            joSignRet = JObject.Parse(signRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            // Only errcode "0x4" leads to the PIN prompt; any other errcode, including success,
            // returns the first reply as is.
            if ( errcode == "0x4" )
            {
                // devName and appName must be set before ShowDialog because the dialog's OK button
                // logs in with them.
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                // ShowDialog blocks until the dialog hides itself, and only then is bCheckPin
                // read.
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    // The unchanged requireMsg is sent once more, and its reply is returned
                    // without checking errcode again.
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    // Returned both on cancel and on a locked PIN, since PassDlg leaves bCheckPin
                    // false in both cases; P7EncryptMsgEx tests for this msg_type.
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return signRetJson;
            }
        }

        // 验签函数
        public String Verify(String devName, String appName, String kc, String indata, int indataLen, String signValue, int signValueLen)
        {
            // Input and signature are escaped strings, while their two lengths are inserted as
            // bare numbers.
            String requireFmt = "{{\"msg_type\" : \"msg_type_verify_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}, \"sign_value\" : \"{5}\", \"sign_value_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen, JsonEscape(signValue), signValueLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 文件签名函数
        public String SignFile(String devName, String appName, String kc, String indata, int indataLen)
        {
            // Same fields as Sign under msg_type_sign_file_req.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sign_file_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 文件签名函数
        public String SignFileEx(String devName, String appName, String kc, String indata, int indataLen)
        {
            // Same PIN-retry flow as SignEx, keyed on errcode "0x4", around the file-sign request.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sign_file_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            String signRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            JObject joSignRet = null;
            joSignRet = JObject.Parse(signRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            if (errcode == "0x4")
            {
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return signRetJson;
            }
        }

        // 验签函数
        public String VerifyFile(String devName, String appName, String kc, String indata, int indataLen, String signValue, int signValueLen)
        {
            // Same fields as Verify under msg_type_verify_file_req.
            String requireFmt = "{{\"msg_type\" : \"msg_type_verify_file_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}, \"sign_value\" : \"{5}\", \"sign_value_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen, JsonEscape(signValue), signValueLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 加密函数
        public String Encrypt(String devName, String appName, String kc, String indata, int indataLen)
        {
            // The reply is returned as is; EncryptEx adds the PIN step.
            String requireFmt = "{{\"msg_type\" : \"msg_type_encrypt_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 加密函数
        public String EncryptEx(String devName, String appName, String kc, String indata, int indataLen)
        {
            // Same PIN-retry flow as SignEx, but the dialog is triggered by errcode "0x5" instead
            // of "0x4".
            String requireFmt = "{{\"msg_type\" : \"msg_type_encrypt_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"indata\" : \"{3}\", \"indata_len\" : {4}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            String encryptRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            // P7EncryptMsgEx relies on a successful reply carrying msg_body.result and
            // msg_body.cipher_key.
            JObject joSignRet = null;
            joSignRet = JObject.Parse(encryptRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            if (errcode == "0x5")
            {
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return encryptRetJson;
            }
        }

        // 解密函数
        public String Decrypt(String devName, String appName, String kc, String cipherValue, int cipherValueLen, String cipherKey, int cipherKeyLen)
        {
            // cipher_value and cipher_key are separate escaped strings, each with its own length.
            // P7DecryptMsgEx fills them from the two halves of its input.
            String requireFmt = "{{\"msg_type\" : \"msg_type_decrypt_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"cipher_value\" : \"{3}\", \"cipher_value_len\" : {4}, \"cipher_key\" : \"{5}\", \"cipher_key_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(cipherValue), cipherValueLen, JsonEscape(cipherKey), cipherKeyLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 解密函数
        public String DecryptEx(String devName, String appName, String kc, String cipherValue, int cipherValueLen, String cipherKey, int cipherKeyLen)
        {
            // Repeats the errcode "0x5" PIN-retry flow of EncryptEx around the decrypt request.
            String requireFmt = "{{\"msg_type\" : \"msg_type_decrypt_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"cipher_value\" : \"{3}\", \"cipher_value_len\" : {4}, \"cipher_key\" : \"{5}\", \"cipher_key_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(cipherValue), cipherValueLen, JsonEscape(cipherKey), cipherKeyLen);  // 构造请求请求数据结构

            String decryptRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            JObject joSignRet = null;
            joSignRet = JObject.Parse(decryptRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            if (errcode == "0x5")
            {
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return decryptRetJson;
            }
        }
        
        // 加密文件函数
        public String EncryptFile(String devName, String appName, String kc, String inFileName, String outFileName)
        {
            // Only file names are sent, as escaped strings; this template omits the spaces the
            // others use, which JSON ignores.
            String requireFmt = "{{\"msg_type\":\"msg_type_encrypt_file_req\",\"msg_body\":{{\"dev_name\":\"{0}\",\"app_name\":\"{1}\",\"kc\":\"{2}\",\"in_file_name\":\"{3}\",\"out_file_name\": \"{4}\"}}}}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(inFileName), JsonEscape(outFileName));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 加密文件函数
        public String EncryptFileEx(String devName, String appName, String kc, String inFileName, String outFileName)
        {
            // Same errcode "0x5" PIN-retry flow as EncryptEx around the file-encrypt request.
            String requireFmt = "{{\"msg_type\":\"msg_type_encrypt_file_req\",\"msg_body\":{{\"dev_name\":\"{0}\",\"app_name\":\"{1}\",\"kc\":\"{2}\",\"in_file_name\":\"{3}\",\"out_file_name\": \"{4}\"}}}}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(inFileName), JsonEscape(outFileName));  // 构造请求请求数据结构

            String encryptFileRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            JObject joSignRet = null;
            joSignRet = JObject.Parse(encryptFileRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            if (errcode == "0x5")
            {
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return encryptFileRetJson;
            }
        }

        // 解密文件函数
        public String DecryptFile(String devName, String appName, String kc, String inFileName, String outFileName, String cipherKey, int cipherKeyLen)
        {
            // The cipher key is sent as an escaped string alongside the two file names.
            String requireFmt = "{{\"msg_type\" : \"msg_type_decrypt_file_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"in_file_name\" : \"{3}\", \"out_file_name\" : \"{4}\", \"cipher_key\" : \"{5}\", \"cipher_key_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(inFileName), JsonEscape(outFileName), JsonEscape(cipherKey), cipherKeyLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 解密文件函数
        public String DecryptFileEx(String devName, String appName, String kc, String inFileName, String outFileName, String cipherKey, int cipherKeyLen)
        {
            // Same errcode "0x5" PIN-retry flow as DecryptEx around the file-decrypt request.
            String requireFmt = "{{\"msg_type\" : \"msg_type_decrypt_file_req\", \"msg_body\" : {{ \"dev_name\" : \"{0}\", \"app_name\" : \"{1}\", \"kc\" : \"{2}\", \"in_file_name\" : \"{3}\", \"out_file_name\" : \"{4}\", \"cipher_key\" : \"{5}\", \"cipher_key_len\" : {6}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(devName), JsonEscape(appName), JsonEscape(kc), JsonEscape(inFileName), JsonEscape(outFileName), JsonEscape(cipherKey), cipherKeyLen);  // 构造请求请求数据结构

            String decryptFileRetJson = ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket

            JObject joSignRet = null;
            joSignRet = JObject.Parse(decryptFileRetJson);
            String errcode = joSignRet["msg_body"]["errcode"].ToString();
            if (errcode == "0x5")
            {
                PassDlg pfrm = new PassDlg();
                pfrm.devName = devName;
                pfrm.appName = appName;
                pfrm.ShowDialog();  // 弹出认证窗口，进行数字证书认证操作

                // 根据认证窗口获取认证结果，用户取消认证或者认证成功，如果认证成功，则再调用一次签名函数
                if (pfrm.bCheckPin == true)
                {   // 签名非常频繁的请求，可以考虑用户每输入一次PIN码，允许多次操作，目前做一次操作
                    return ProcessMsg(requireMsg);  // 将用户设定参数再次传递到websocket
                }
                else
                {
                    return "{\"msg_type\" : \"msg_type_user_cancel_pin_or_pin_lock\", \"msg_body\" : \"msg_type_user_cancel_pin_or_pin_lock\"}";
                }
            }
            else
            {
                return decryptFileRetJson;
            }
        }

        // 生成对称密钥函数
        public String GenSecretKey(int secretKeyLen)
        {
            // secret_key_len is the only field; no device or app name is sent.
            String requireFmt = "{{\"msg_type\" : \"msg_type_gen_secret_key_req\", \"msg_body\" : {{ \"secret_key_len\" : {0} }} }}";
            String requireMsg = String.Format(requireFmt, secretKeyLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 对称加密消息
        public String SymEncryptMsg(String secretKey, int secretKeyLen, String indata, int indataLen)
        {
            // The key travels inside the request instead of naming a device and app, and no PIN
            // step exists for this or the other Sym methods.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sym_encrypt_msg_req\", \"msg_body\" : {{ \"secret_key\" : \"{0}\", \"secret_key_len\" : {1}, \"indata\" : \"{2}\", \"indata_len\" : {3}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(secretKey), secretKeyLen, JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }
        
        // 对称解密消息
        public String SymDecryptMsg(String secretKey, int secretKeyLen, String indata, int indataLen)
        {
            // Mirror of SymEncryptMsg with msg_type_sym_decrypt_msg_req.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sym_decrypt_msg_req\", \"msg_body\" : {{ \"secret_key\" : \"{0}\", \"secret_key_len\" : {1}, \"indata\" : \"{2}\", \"indata_len\" : {3}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(secretKey), secretKeyLen, JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 对称加密文件
        public String SymEncryptFile(String secretKey, int secretKeyLen, String inFileName, String outFileName)
        {
            // Same key fields as SymEncryptMsg, with file names in place of data.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sym_encrypt_file_req\", \"msg_body\" : {{ \"secret_key\" : \"{0}\", \"secret_key_len\" : {1}, \"in_file_name\" : \"{2}\", \"out_file_name\" : \"{3}\"  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(secretKey), secretKeyLen, JsonEscape(inFileName), JsonEscape(outFileName));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 对称解密文件
        public String SymDecryptFile(String secretKey, int secretKeyLen, String inFileName, String outFileName)
        {
            // Mirror of SymEncryptFile with msg_type_sym_decrypt_file_req.
            String requireFmt = "{{\"msg_type\" : \"msg_type_sym_decrypt_file_req\", \"msg_body\" : {{ \"secret_key\" : \"{0}\", \"secret_key_len\" : {1}, \"in_file_name\" : \"{2}\", \"out_file_name\" : \"{3}\"  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(secretKey), secretKeyLen, JsonEscape(inFileName), JsonEscape(outFileName));  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }
        
        // 数字信封加密消息
        public String P7EncryptMsg(String encCert, int encCertLen, String indata, int indataLen)
        {
            // Also the fallback of P7EncryptMsgEx when no enumerated certificate matches; encCert
            // is sent as given, with its line breaks escaped.
            String requireFmt = "{{\"msg_type\" : \"msg_type_p7_encrypt_msg_req\", \"msg_body\" : {{ \"enc_cert\" : \"{0}\", \"enc_cert_len\" : {1}, \"indata\" : \"{2}\", \"indata_len\" : {3}  }} }}";
            String requireMsg = String.Format(requireFmt, JsonEscape(encCert), encCertLen, JsonEscape(indata), indataLen);  // 构造请求请求数据结构

            return ProcessMsg(requireMsg);  // 将用户设定参数传递到websocket
        }

        // 外部证书查找开发加密设备或者软加密构件里面的能Decrypt的证书，如果找到了，则采用此证书进行加密，外部使用证书加密的要展示和用户交互
        public String P7EncryptMsgEx(String encCert, int encCertLen, String indata, int indataLen)
        {
            String encRetJsonStr;
            String encRetJsonStr1;

            // Each enumerated entry supplies b64cert, keyspec, dev_name, app_name and kc, which
            // the loop below reads.
            encRetJsonStr = EnumCerts(3);

            JObject joRet = null;
            joRet = JObject.Parse(encRetJsonStr);
            // A conn-fail reply has a string msg_body, so it is caught here before msg_body.certs
            // is read.
            if (joRet["msg_type"].ToString() == "msg_type_conn_fail")
            {
                System.Windows.Forms.MessageBox.Show("插件未安装，请安装插件。");
                return encRetJsonStr;
            }

            // 去掉回车换行符和BEGIN CERTIFICATE和END CERTIFICATE
            String encCertB64 = encCert.Replace("\r\n", "");
            // Removing the PEM header and footer leaves the Base64 body, which is compared as text
            // with each b64cert. Only CRLF pairs were removed above, so a match needs otherwise
            // identical text.
            encCertB64 = encCertB64.Replace("-----BEGIN CERTIFICATE-----", "");
            encCertB64 = encCertB64.Replace("-----END CERTIFICATE-----", "");

            // Count() is the LINQ extension over the certs array's child tokens, which is why
            // System.Linq is imported.
            int itemCount = joRet["msg_body"]["certs"].Count();
            for (int i = 0; i < itemCount; i++)
            {
                // An entry qualifies only when its Base64 text matches and its keyspec is "1"; the
                // first such entry is used, and the method returns from inside the loop.
                if ((encCertB64 == joRet["msg_body"]["certs"][i]["b64cert"].ToString()) && (joRet["msg_body"]["certs"][i]["keyspec"].ToString() == "1"))  // 找到一个匹配的加密证书，调用此证书加密传输数据，数据采用对称加密，对称密钥采用证书加密传输
                {
                    String devName = joRet["msg_body"]["certs"][i]["dev_name"].ToString();
                    String appName = joRet["msg_body"]["certs"][i]["app_name"].ToString();
                    String kc = joRet["msg_body"]["certs"][i]["kc"].ToString();

                    // EncryptEx may show PassDlg, and its cancel reply is checked right after.
                    encRetJsonStr1 = EncryptEx(devName, appName, kc, indata, indataLen);

                    joRet = JObject.Parse(encRetJsonStr1);
                    // Only this msg_type is intercepted here; the user also gets a message box
                    // before the reply is returned.
                    if (joRet["msg_type"].ToString() == "msg_type_user_cancel_pin_or_pin_lock")
                    {
                        System.Windows.Forms.MessageBox.Show("用户取消输入PIN码或者pin码锁住。");
                        return encRetJsonStr1;
                    }
                    // result becomes the old result, six ampersands, then cipher_key. Example:
                    // result CT and cipher_key KK give CT&&&&&&KK, the form P7DecryptMsgEx splits.
                    joRet["msg_body"]["result"] = joRet["msg_body"]["result"] + "&&&&&&";
                    joRet["msg_body"]["result"] = joRet["msg_body"]["result"] + joRet["msg_body"]["cipher_key"].ToString();

                    // JObject.ToString re-serializes the modified reply using Newtonsoft's
                    // indented formatting.
                    return joRet.ToString();
                }
            }

            // No device certificate matched, so the caller's certificate itself is sent to the
            // service.
            return P7EncryptMsg(encCert, encCertLen, indata, indataLen);
        }
        
        // 数字信封解密消息
        public String P7DecryptMsgEx(String encCertSN, int encCertSNLen, String indata, int indataLen)
        {
            String p7DecRetJson;

            // Same enumeration and conn-fail check as P7EncryptMsgEx, but matching below uses the
            // sn field.
            p7DecRetJson = EnumCerts(3);

            JObject joRet = null;
            joRet = JObject.Parse(p7DecRetJson);
            if (joRet["msg_type"].ToString() == "msg_type_conn_fail")
            {
                System.Windows.Forms.MessageBox.Show("插件未安装，请安装插件。");
                return p7DecRetJson;
            }

            // Splits at the first six-ampersand separator. Example: AB&&&&&&CD gives index 2,
            // cipherValue AB with length 2, and cipherKey CD taken from index 8. Without a
            // separator IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            int secretkeyStrIndex = indata.IndexOf("&&&&&&");
            String cipherValue = indata.Substring(0,secretkeyStrIndex);
            int cipherValueLen = cipherValue.Length;
            // Adding 6 skips the six-character separator.
            String cipherKey = indata.Substring(secretkeyStrIndex+6);
            int cipherKeyLen = cipherKey.Length;

            int itemCount = joRet["msg_body"]["certs"].Count();
            for (int i = 0; i < itemCount; i++)
            {
                // Matches on serial number text and keyspec "1"; the first match decrypts through
                // DecryptEx, which may prompt for a PIN.
                if ((encCertSN == joRet["msg_body"]["certs"][i]["sn"].ToString()) && (joRet["msg_body"]["certs"][i]["keyspec"].ToString() == "1"))  // 找到一个匹配的解密证书，调用此证书解密传输数据，数据采用对称加密，对称密钥采用证书解密传输
                {
                    String devName = joRet["msg_body"]["certs"][i]["dev_name"].ToString();
                    String appName = joRet["msg_body"]["certs"][i]["app_name"].ToString();
                    String kc = joRet["msg_body"]["certs"][i]["kc"].ToString();

                    return DecryptEx(devName, appName, kc, cipherValue, cipherValueLen, cipherKey, cipherKeyLen);
                }
            }

            // Reached when no enumerated certificate has that serial with keyspec "1"; the reply
            // keeps the msg_type and msg_body shape.
            return "{\"msg_type\" : \"msg_type_user_encrypt_cert_not_find\", \"msg_body\" : \"msg_type_user_encrypt_cert_not_find\"}";
        }
    }
}
