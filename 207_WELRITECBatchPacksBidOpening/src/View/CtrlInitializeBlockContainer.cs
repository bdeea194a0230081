/*
 * Fills flowLayoutPanel1 with one CtrlSignBlock per pack controller. Each controller registers its
 * block as both the enter-room handler and the status-change handler, so later controller events
 * reach that block.
 */
using WELRITEC.BatchPacksBidOpening.Common;
using WELRITEC.BatchPacksBidOpening.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpening.View
{
    public partial class CtrlInitializeBlockContainer : UserControl
    {
        public CtrlInitializeBlockContainer()
        {
            InitializeComponent();
        }

        public void LoadData(List<PackBidOpeningStatusController> packStatusControllerList)
        {
            foreach (PackBidOpeningStatusController statusController in packStatusControllerList)
            {
                // Blocks are added in list order, and the FlowLayoutPanel shows them in that
                // order.
                CtrlSignBlock block = new CtrlSignBlock(statusController, true);
                flowLayoutPanel1.Controls.Add(block);
                statusController.SetEnterRoomHandler(block);
                statusController.SetStatusChangeHandler(block);
            }
        }
    }
}
