/*
 * A user control whose constructor only builds the detail, attachment, CA and action panels laid
 * out in InitializeComponent.
 */
#region

using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;
using WELRITEC.ApplyService;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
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
            // Every child control field stays null until this call creates it.
            InitializeComponent();
        }

        #endregion 构造函数
    }
}
