#region

using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;
using Comm.Library.BLL;
using Comm.Library.HttpWebRequestUtils;
using Comm.Library.Model;
using WELRITEC.ApplyService;
using WELRITEC.ApplyV2.bll;
using WELRITEC.ApplyV2.dal;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.Enum;
using WELRITEC.BaseModel.ModelUreport;
using WELRITEC.BiddingInfoService;
using WELRITEC.Res.Properties;

#endregion

namespace WELRITEC.ApplyV2.Controls
{
    public partial class CtrlUpdateInfo : UserControl
    {
        #region 构造函数

        public CtrlUpdateInfo()
        {
            // Builds the designer layout; submit starts disabled, and the CA panel, close button
            // and field error hints start hidden.
            InitializeComponent();
        }

        #endregion 构造函数
    }
}
