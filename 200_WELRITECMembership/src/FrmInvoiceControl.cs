/*
 * Forwards invoice list requests to the user service from UserServiceFactory; linfo is passed by
 * ref so the service can write back into it.
 */
using WELRITEC.UserService;
using System.Collections.Generic;
using WELRITEC.BaseModel.User;

namespace WELRITEC.Membership
{
    public class FrmInvoiceControl
    {
        private IUserService _invoiceServer = UserServiceFactory.GetUserService();

        public List<InvoiceInfo> GetUserInvoiceList(string userName, string accessToken, string password, ref string linfo)
        {
            return _invoiceServer.GetSupplierInvoiceInfoList(userName, accessToken, password, ref linfo);
        }
    }
}
