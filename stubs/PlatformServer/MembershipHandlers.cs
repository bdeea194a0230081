// Stand-in for the bidding platform's web server: the account requests of the log-in window and
// the main window (register, user photo, QR-code log-in, activity reports).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Accounts are the users records ({"userName","password","userInfo":{..},"orgInfo":{..}}); the
    /// log-in answer is that record less its password, with a new accessToken.
    /// getPhoneCheckCode keeps a new 6-digit code per phone number in checkCodes (this stand-in
    /// sends no SMS: the code is read from the data folder); register needs that code.
    /// getUserLogo / uploadUserLogo read and keep the photo of the token's user in files/.
    /// getQRCodeContent opens a qrCodes record {TId, PId, QRCodeType, isScaned, userName} and answers
    /// its QR image; the phone's scan is the record's isScaned set to "01" (and userName to the scanning
    /// account, if it is bound): getQRCodeIsScaned and getQRCodeLoginInfo answer from it
    /// (loginStatusCode "01" logged in, "02" scanned by an unbound account, "00" not yet);
    /// connectUserInfo binds an account to a scanned TId and logs it in.
    /// getIpContent (the log-in's address look-up, IpContentUrl of the settings): data {ip, location},
    /// the address the request came from; no place is known for it here.
    /// </summary>
    public static class MembershipHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => Reply.Ok(new JObject { ["ip"] = request.RemoteAddress, ["location"] = "" }), "getIpContent");

            server.Register(request =>
            {
                string code = new Random().Next(0, 1000000).ToString("D6");
                string phone = request.Param("phoneNumber");
                store.Update("checkCodes", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "phoneNumber") == phone).ToList()) item.Remove();
                    items.Add(new JObject { ["phoneNumber"] = phone, ["checkCode"] = code });
                });
                return Reply.Envelope("0", "验证码已发送", "", null);
            }, "getPhoneCheckCode");

            server.Register(request =>
            {
                string userName = request.Param("userName");
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(request.Param("password")))
                    return Reply.Fail("1", "用户名和密码不能为空");
                if (store.Find("users", "userName", userName) != null)
                    return Reply.Fail("1", "用户名已存在");
                JObject code = store.Find("checkCodes", "phoneNumber", request.Param("telphone"));
                if (code == null || DataStore.Text(code, "checkCode") != request.Param("checkCode"))
                    return Reply.Fail("1", "验证码错误");
                store.Add("users", new JObject
                {
                    ["userName"] = userName,
                    ["password"] = request.Param("password"),
                    ["userInfo"] = new JObject
                    {
                        ["userName"] = userName,
                        ["name"] = request.Param("linker"),
                        ["email"] = request.Param("email"),
                        ["phoneNumber"] = request.Param("telphone")
                    },
                    ["orgInfo"] = new JObject()
                });
                return Reply.Envelope("0", "注册成功", "", null);
            }, "register");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                string fileId = user == null ? null : DataStore.Text(user, "logoFileId");
                string path = fileId == null ? null : Path.Combine(store.FilesFolder, fileId);
                if (path == null || !File.Exists(path))
                    return new Reply { StatusCode = 404 };
                return new Reply { ContentType = "image/png", Body = File.ReadAllBytes(path) };
            }, "getUserLogo");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                byte[] file = MultipartFile(request);
                if (file == null)
                    return Reply.Fail("1", "没有上传文件");
                string fileId = Guid.NewGuid().ToString("N");
                File.WriteAllBytes(Path.Combine(store.FilesFolder, fileId), file);
                string userName = DataStore.Text(user, "userName");
                store.Update("users", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == userName)) item["logoFileId"] = fileId;
                });
                return Reply.Envelope("0", "头像设置成功", "", null);
            }, "uploadUserLogo");

            server.Register(request =>
            {
                string tid = Guid.NewGuid().ToString("N");
                string pid = Guid.NewGuid().ToString("N");
                store.Add("qrCodes", new JObject { ["TId"] = tid, ["PId"] = pid, ["QRCodeType"] = request.Param("QRCodeType"), ["isScaned"] = "00", ["userName"] = "" });
                return Reply.Ok(new JObject
                {
                    ["TId"] = tid,
                    ["PId"] = pid,
                    ["QRCodeType"] = request.Param("QRCodeType"),
                    ["QRCodeImageBase64Str"] = QRCodeImage("TId=" + tid)
                });
            }, "getQRCodeContent");

            server.Register(request =>
            {
                JObject code = store.Find("qrCodes", "TId", request.Param("TId"));
                // Clients that name the QR-code type read the bare status; the others (bid opening,
                // sign services) read data.isScaned of a TId they made themselves, which is kept.
                if (request.Param("QRCodeType") == "")
                {
                    if (code == null)
                        store.Add("qrCodes", code = new JObject { ["TId"] = request.Param("TId"), ["actionType"] = request.Param("actionType"), ["isScaned"] = "00", ["userName"] = "" });
                    return Reply.Ok(new JObject { ["isScaned"] = DataStore.Text(code, "isScaned") == "01" ? "01" : "00" });
                }
                if (code == null)
                    return Reply.Fail("1", "二维码不存在");
                return Reply.Ok(DataStore.Text(code, "isScaned") == "01" ? "01" : "00");
            }, "getQRCodeIsScaned");

            server.Register(request =>
            {
                JObject code = store.Find("qrCodes", "TId", request.Param("TId"));
                if (code == null)
                    return Reply.Fail("1", "二维码不存在");
                if (DataStore.Text(code, "isScaned") != "01")
                    return Reply.Ok(new JObject { ["loginStatusCode"] = "00", ["userInfo"] = new JObject(), ["orgInfo"] = new JObject() });
                JObject user = store.Find("users", "userName", DataStore.Text(code, "userName") ?? "");
                if (user == null)
                    return Reply.Ok(new JObject { ["loginStatusCode"] = "02", ["userInfo"] = new JObject(), ["orgInfo"] = new JObject() });
                JObject data = LogIn(store, user);
                data["loginStatusCode"] = "01";
                return Reply.Ok(data);
            }, "getQRCodeLoginInfo");

            server.Register(request =>
            {
                string tid = request.Param("TId");
                JObject code = store.Find("qrCodes", "TId", tid);
                if (code == null || DataStore.Text(code, "isScaned") != "01")
                    return Reply.Fail("1", "二维码未扫描");
                JObject user = store.Find("users", "userName", request.Param("userName"));
                if (user == null || DataStore.Text(user, "password") != request.Param("password"))
                    return Reply.Fail("1", "用户名或密码错误");
                store.Update("qrCodes", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "TId") == tid)) item["userName"] = DataStore.Text(user, "userName");
                });
                JObject data = LogIn(store, user);
                data["loginStatusCode"] = "01";
                return Reply.Ok(data);
            }, "connectUserInfo");

            // Activity reports (on line, off line, log-in): kept, answered with success.
            server.Register(request =>
            {
                store.Add("activities", new JObject
                {
                    ["userName"] = request.Param("userName"),
                    ["activityType"] = request.Param("activityType") + request.Param("infoType"),
                    ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Ok(null);
            }, "userLoginOrLogout", "appActivityLog");

            // Feedback (pSubmitFeedback): kept in feedbacks, answered with success.
            server.Register(request =>
            {
                store.Add("feedbacks", new JObject
                {
                    ["userCode"] = request.Param("userCode"),
                    ["content"] = request.Param("content"),
                    ["contact"] = request.Param("contact"),
                    ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Envelope("0", "反馈提交成功", "", null);
            }, "pSubmitFeedback");
        }

        /// <summary>
        /// The log-in answer for a users record: the record less its password, with a new token.
        /// </summary>
        public static JObject LogIn(DataStore store, JObject user)
        {
            string token = Guid.NewGuid().ToString("N");
            store.Add("tokens", new JObject { ["accessToken"] = token, ["userName"] = DataStore.Text(user, "userName") });
            JObject data = (JObject)user.DeepClone();
            data.Remove("password");
            data["accessToken"] = token;
            return data;
        }

        private static JObject UserOfToken(DataStore store, string token)
        {
            JObject item = string.IsNullOrEmpty(token) ? null : store.Find("tokens", "accessToken", token);
            return item == null ? null : store.Find("users", "userName", DataStore.Text(item, "userName"));
        }

        /// <summary>
        /// The bytes of the first file part of a multipart/form-data body, or null.
        /// </summary>
        private static byte[] MultipartFile(Request request)
        {
            string contentType = request.Headers["Content-Type"] ?? "";
            int at = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0) return null;
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + contentType.Substring(at + 9).Trim('"'));
            byte[] body = request.Body;
            int start = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), 0);
            if (start < 0) return null;
            start += 4;
            int end = IndexOf(body, boundary, start);
            if (end < 0) return null;
            byte[] file = new byte[end - start];
            Array.Copy(body, start, file, 0, file.Length);
            return file;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        /// <summary>
        /// A PNG of the QR code of the text, as base64.
        /// </summary>
        private static string QRCodeImage(string text)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions { Width = 200, Height = 200, Margin = 1 }
            };
            using (Bitmap bitmap = writer.Write(text))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
