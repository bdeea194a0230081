/*
 * Builds a clickable tile for one message type: the constructor shows the type's name and an icon
 * looked up from its id, and stores the id in Tag. Clicks on the panel, icon or label all raise
 * FocusChangeEvent with this control as sender.
 */
using WELRITEC.MessageCenter.Common;
using WELRITEC.MessageCenterService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.MessageCenter.Controls
{
    public partial class CtrMessageType : UserControl
    {
        public CtrMessageType(MessageType messageType)
        {
            InitializeComponent();

            LblMessageType.Text = messageType.Name;
            PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType(messageType.Id),false);
            this.Tag = messageType.Id;
        }

        private void PnlExMessageType_Click(object sender, EventArgs e)
        {
            // Event args are null, so subscribers identify the chosen type from the sender's Tag.
            OnFocusChangeEvent(this, null);
        }

        public void OnFocusChangeEvent(object sender, EventArgs e)
        {
            if (FocusChangeEvent != null)
                FocusChangeEvent(sender, e);
        }
    }
}
