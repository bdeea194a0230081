// Stand-in for the bidding platform's web server: a bidder's registrations of a bulletin and the
// virtual accounts of a tender (q18).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getApplyInfoListByBulletinId: data.applyInfoList is the user's records of the applyInfos
    /// collection (the registration forms' ApplyInfo: bulletinId, userName, auditStatus, linker,
    /// packInfoList ...) for the bulletin bulletinId.
    /// getVirtualAccountPayInfo: data.accountList is the user's records of the virtualAccounts
    /// collection (one per pack: tenderId, packId, accountNo, receivableAmount, payStauts ...) for
    /// tenderId, data.invoiceInfo the user's record of tenderInvoices for it (or null). Nothing here
    /// pays: payStauts stays as the data holds it.
    /// </summary>
    public static class RegistrationHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["applyInfoList"] = new JArray(store.Load("applyInfos").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "bulletinId") == request.Param("bulletinId")))
            })), "getApplyInfoListByBulletinId");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string tenderId = request.Param("tenderId");
                JObject invoice = store.Load("tenderInvoices").OfType<JObject>()
                    .FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderId") == tenderId);
                return Reply.Ok(new JObject
                {
                    ["invoiceInfo"] = invoice,
                    ["accountList"] = new JArray(store.Load("virtualAccounts").OfType<JObject>()
                        .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderId") == tenderId))
                });
            }), "getVirtualAccountPayInfo");
        }
    }
}
