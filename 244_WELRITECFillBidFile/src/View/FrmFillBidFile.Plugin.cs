using System;
using System.Collections.Generic;
using WELRITEC.EditorPlugins;

namespace WELRITEC.FillBidFile.View
{
    /// <summary>
    /// The members of IPluginInterfaceBase that the form, written against the older interface of
    /// 113, lacked: the tool's editor builders call them through the interface.
    /// </summary>
    public partial class FrmFillBidFile
    {
        /// <summary>
        /// 所有的编辑器，用于互相通讯
        /// </summary>
        public List<IPluginInterfaceBase> editorList { get; set; }

        /// <summary>
        /// InitData already creates the field controls, so there is nothing left to load.
        /// </summary>
        public bool LoadControl()
        {
            return true;
        }

        public void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage)
        {
            if (receiveMessage != null)
                ReceiveMessage += message => receiveMessage(message);
        }
    }
}
