using System.Collections.Generic;
using System.Windows.Forms;


namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    public partial class CtrlInitializeBlockContainer : UserControl
    {
        public CtrlInitializeBlockContainer()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Each block is registered as both the enter-room and the status-change handler for its
        /// package.
        /// </summary>
        public void LoadData(List<PackBidOpeningStatusController> packStatusControllerList)
        {
            foreach (PackBidOpeningStatusController p in packStatusControllerList)
            {
                CtrlSignBlock block = new CtrlSignBlock(p, true);
                flowLayoutPanel1.Controls.Add(block);
                p.SetEnterRoomHandler(block);
                p.SetStatusChangeHandler(block);
            }
        }
    }
}
