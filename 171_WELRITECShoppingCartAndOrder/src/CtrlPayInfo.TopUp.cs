using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.ShoppingCartAndOrder.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;
using WELRITEC.JsonHelper;
using WELRITEC.FormBase.Controls;
using System.IO;
using WELRITEC.ProjectManagerCommonInfo;
using Aspose.Words;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.InvoiceService.Model;
using WELRITEC.CommonService;
using System.Drawing;
using System.Linq;
using WELRITEC.ShoppingCartAndOrder.Controls;
using Comm.Library.Log;
using WELRITEC.Membership;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {

        #region 充值
        #endregion
    }
}
