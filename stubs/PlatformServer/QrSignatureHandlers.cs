// Stand-in for the bidding platform's web server: the QR-code signature service of the public
// bidding-information publisher (235, through 137: tSSignatureController.do). The phone app that
// signs is not here: what it does (sign a hash) is what a try or a test writes into the data folder.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// isOpenSignatureService: the account's record of signatureServices ({userName, certificateInfo}),
    /// answered as certificateInfo; none: not opened (no certificateInfo). getSealList: the account's
    /// userSeals ({userName, sealName, sealImg (base64), sealBelong "01" personal / "02" company, caId})
    /// as userSealList. getUserSignatureTimes: the account's signatureTimes record ({userName, personal,
    /// company}, none: 0 and 0, nothing bought) as "signatureTimes": ",personal,,,company" (the client
    /// reads the second and fifth field). getQRCode (hashCode, sealBelong, caid): a sign task, a qrCodes
    /// record with a new TId (the QR code's content) and the hash, userName, sealBelong, caid; answers
    /// {"QRCode": TId}. The phone's signature is the task's signatureValue, which getSignatureValue
    /// (SweepCodeHandlers, the task found by its hashCode) answers. subtractTimes (hashCode, noticeId,
    /// noticeName, noticeType, sealBelong): refused unless the task of the hash is signed and the
    /// account has a signing left of the seal's kind; then one is taken off.
    /// </summary>
    public static class QrSignatureHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject service = store.Find("signatureServices", "userName", request.Param("userName"));
                return Reply.Ok(service == null ? new JObject() : new JObject { ["certificateInfo"] = service["certificateInfo"] });
            }, "isOpenSignatureService");

            server.Register(request => Reply.Ok(new JObject
            {
                ["userSealList"] = new JArray(store.Load("userSeals").OfType<JObject>().Where(s => DataStore.Text(s, "userName") == request.Param("userName")))
            }), "getSealList");

            server.Register(request =>
            {
                JObject times = store.Find("signatureTimes", "userName", request.Param("userName"));
                return Reply.Ok(new JObject { ["signatureTimes"] = "," + Times(times, "personal") + ",,," + Times(times, "company") });
            }, "getUserSignatureTimes");

            server.Register(request =>
            {
                string tid = Guid.NewGuid().ToString("N");
                store.Add("qrCodes", new JObject
                {
                    ["TId"] = tid, ["isScaned"] = "00", ["userName"] = request.Param("userName"), ["hashCode"] = request.Param("hashCode"),
                    ["sealBelong"] = request.Param("sealBelong"), ["caid"] = request.Param("caid")
                });
                return Reply.Ok(new JObject { ["QRCode"] = tid });
            }, "getQRCode");

            server.Register(request =>
            {
                string userName = request.Param("userName");
                JObject task = store.Load("qrCodes").OfType<JObject>().LastOrDefault(t => DataStore.Text(t, "hashCode") == request.Param("hashCode") && DataStore.Text(t, "userName") == userName);
                if (task == null || string.IsNullOrEmpty(DataStore.Text(task, "signatureValue")))
                    return Reply.Fail("1", "签章未完成");
                string kind = request.Param("sealBelong") == "01" ? "personal" : "company";
                bool taken = false;
                store.Update("signatureTimes", items =>
                {
                    JObject times = items.OfType<JObject>().FirstOrDefault(t => DataStore.Text(t, "userName") == userName);
                    if (times == null || Times(times, kind) <= 0)
                        return;
                    times[kind] = (Times(times, kind) - 1).ToString();
                    taken = true;
                });
                return taken ? Reply.Ok(new JObject()) : Reply.Fail("1", "电子签章可使用次数为0");
            }, "subtractTimes");
        }

        private static int Times(JObject times, string kind)
        {
            int count;
            return times != null && int.TryParse(DataStore.Text(times, kind), out count) ? count : 0;
        }
    }
}
