using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ProvincesCities;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService;
using WELRITEC.BaseModel.User;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {

        #region 方法



        #endregion
    }


}
