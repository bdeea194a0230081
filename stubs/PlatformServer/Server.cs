// Stand-in for the bidding platform's web server: the HTTP listener and the table of handlers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace PlatformServer
{
    /// <summary>
    /// Listens on http://127.0.0.1:&lt;port&gt;/ and hands each request to the handler registered for
    /// its method name (see Request.Name), whatever the path before it. A request without a handler
    /// gets 404 and is printed, so the next handler to add is plain to see.
    /// </summary>
    public class Server
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<Request, Reply>> _handlers = new Dictionary<string, Func<Request, Reply>>();

        public Server(int port, string dataFolder)
        {
            BaseUrl = string.Format("http://127.0.0.1:{0}/", port);
            Store = new DataStore(dataFolder);
            ProjectHandlers.Register(this);
            OrderHandlers.Register(this);
            BaseHandlers.Register(this);
            UserHandlers.Register(this);
            FileHandlers.Register(this);
            MembershipHandlers.Register(this);
            SweepCodeHandlers.Register(this);
            AdHandlers.Register(this);
            BidOpeningHandlers.Register(this);
            BidLibraryHandlers.Register(this);
            AgencyHandlers.Register(this);
            BulletinHandlers.Register(this);
            MessageHandlers.Register(this);
            HomePageHandlers.Register(this);
            LicenceHandlers.Register(this);
            BiddingFileHandlers.Register(this);
            ClarifyHandlers.Register(this);
            InquireCompareHandlers.Register(this);
            MaterialsHandlers.Register(this);
            BidNoticeHandlers.Register(this);
            OpeningResultHandlers.Register(this);
            ApplyHandlers.Register(this);
            DeliveryHandlers.Register(this);
            ProcurementHandlers.Register(this);
            ModuleHandlers.Register(this);
            HomePageListHandlers.Register(this);
            PublicBiddingInfoHandlers.Register(this);
            TenderMethodChangeHandlers.Register(this);
            SaleAgreementHandlers.Register(this);
            // The cart's add by pack and an order's invoices
            CartAndInvoiceHandlers.Register(this);
            // A bidder's registrations of a bulletin, a tender's virtual accounts
            RegistrationHandlers.Register(this);
            // Refusing an invitation with its attachment
            InvitationHandlers.Register(this);
            // The remote opening list (188)
            RemoteOpeningHandlers.Register(this);
            // The second-round prices of a supplier
            SecondPriceHandlers.Register(this);
            // A bidder's objections and complaints (032)
            ComplaintHandlers.Register(this);
            // The win-candidate publicity (049), the bid bond's proof (158)
            ProjectModules2Handlers.Register(this);
            // The general file maker (181): user activity, the project's variables, a change bulletin's upload
            GeneralFileMakerHandlers.Register(this);
            // The bank flows of 258's module, related to a bid bond (158)
            BankFlowHandlers.Register(this);
            // The win-candidate publicity (049)
            ProjectModules4Handlers.Register(this);
            // The clarification letter made with the general file maker (181): its start parameters, upload and confirmation
            ClarificationToolHandlers.Register(this);
            // The older cloud library's business licences and finance reports (209's 引用)
            BidStructLibraryHandlers.Register(this);
            // The project page's bidding-document list (177's FrmMain), a document's detail, the joined projects
            BiddingDocumentListHandlers.Register(this);
            // The signed answer to an invitation (062's confirmInvention / refuseInvention)
            InvitationConfirmHandlers.Register(this);
            // The tender document maker (167): the earlier uploaded document, the upload's apply and confirmation
            TenderDocumentHandlers.Register(this);
            // the project page's clarifications (085): a bidder's questions, clarification receipts, bid clarifications
            ProjectClarifyHandlers.Register(this);
        }

        public string BaseUrl { get; private set; }

        public DataStore Store { get; private set; }

        /// <summary>
        /// One handler for one or more method names.
        /// </summary>
        public void Register(Func<Request, Reply> handler, params string[] names)
        {
            foreach (string name in names) _handlers[name] = handler;
        }

        public void Start()
        {
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Thread thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                Request request = new Request(context.Request);
                Func<Request, Reply> handler;
                Reply reply;
                if (_handlers.TryGetValue(request.Name, out handler))
                {
                    reply = handler(request);
                }
                else
                {
                    Console.WriteLine("no handler: {0} {1}", request.HttpMethod, request.Url.PathAndQuery);
                    reply = new Reply { StatusCode = 404 };
                }
                response.StatusCode = reply.StatusCode;
                response.ContentType = reply.ContentType;
                foreach (string name in reply.Headers.AllKeys) response.AddHeader(name, reply.Headers[name]);
                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: {0} {1}", context.Request.Url, ex);
                try { response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }
    }
}
