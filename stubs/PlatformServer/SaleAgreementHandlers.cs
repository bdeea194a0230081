// Stand-in for the bidding platform's web server: the product and service sales agreement of an order
// (getSaleAgreementUrl, uploadSignedAgreementUrl, checkAgreementSignedUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// saleAgreements records are the agreements of a user's orders (userName, orderNo, goodsType, fileId: the
    /// agreement PDF in the file store, signedFileRelationId once the signed copy is in).
    /// getAgreementPdf (orderNo, goodsType): downUrl of the agreement (the signed copy once there) and its
    /// fileRelationId, "0" when the order has none. uploadSignedAgreement: a new relation id for the signed
    /// copy's upload. checkAgreementSigned (fileRelationId): true once a file of that relation id was uploaded;
    /// the agreement is then signed.
    /// </summary>
    public static class SaleAgreementHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                JObject agreement = Agreement(store, user, request);
                if (agreement == null)
                    return Reply.Ok(new JObject { ["fileRelationId"] = "0" });
                string signed = DataStore.Text(agreement, "signedFileRelationId");
                JObject signedFile = signed == null ? null : store.Find("files", "fileRelationId", signed);
                string fileId = signedFile != null ? DataStore.Text(signedFile, "fileId") : DataStore.Text(agreement, "fileId");
                return Reply.Ok(new JObject { ["downUrl"] = server.BaseUrl + "download?fileId=" + fileId, ["fileRelationId"] = signed ?? fileId });
            }), "getAgreementPdf");

            server.Register(request => AsUser(store, request, user => Reply.Ok(Guid.NewGuid().ToString("N"))), "uploadSignedAgreement");

            server.Register(request => AsUser(store, request, user =>
            {
                string relationId = request.Param("fileRelationId");
                if (store.Find("files", "fileRelationId", relationId) == null)
                    return Reply.Fail("1", "协议未上传");
                bool found = false;
                store.Update("saleAgreements", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "goodsType") == request.Param("goodsType")
                        && DataStore.Text(o, "signedFileRelationId") == null))
                    {
                        o["signedFileRelationId"] = relationId;
                        found = true;
                        break;
                    }
                });
                return found ? Reply.Ok(true) : Reply.Fail("1", "没有待签的协议");
            }), "checkAgreementSigned");
        }

        private static JObject Agreement(DataStore store, string user, Request request)
        {
            return store.Load("saleAgreements").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user
                && DataStore.Text(o, "orderNo") == request.Param("orderNo") && DataStore.Text(o, "goodsType") == request.Param("goodsType"));
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
