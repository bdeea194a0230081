using System.Windows.Forms;
using System;
using WELRITEC.BaseModel;
using WELRITEC.MessageCenter.Common;
using WELRITEC.MessageCenterService.Model;

namespace WELRITEC.MessageCenter.Controls

{
    /// <summary>
    /// 个人消息某条的控件
    /// </summary>
    public partial class CtrlMessageInfo : UserControl
    {
        #region 属性
        public bool IsFold
        {
            get;
            set;
        }
        public bool IsRead
        {
            get;
            set;
        }
        public int TitleHeight
        {
            get;
            set;
        }
        public int ContentHeight
        {
            get;
            set;
        }
        #endregion
        #region 事件
        /// <summary>
        /// 阅读消息事件
        /// </summary>
        public event EventHandler ReadEvent;
        /// <summary>
        /// 删除消息事件
        /// </summary>
        public event EventHandler RemoveEvent;
        /// <summary>
        /// 设置已读/未读一条消息事件
        /// </summary>
        public event EventHandler SetReadStatusEvent;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlMessageInfo(MessageInfo messageInfo)
        {
            // Items start folded: only the title row shows. Height is pnlTop plus the 1-pixel top
            // and bottom padding of PnlExMessage, so 44 + 2 = 46.
            InitializeComponent();
            IsFold = true;
            IsRead = false;
            TitleHeight = pnlTop.Height;
            this.Height = TitleHeight + 2;

            if (messageInfo != null)
            {
                // The message code is kept in Tag. Read and remove handlers receive this control
                // as sender and can take the code from it.
                this.Tag = messageInfo.MessageCode;
                LblMessageTitle.Text = messageInfo.MessageTitle;
                string messageTypeName = WELRITEC.MessageCenter.Common.MessageTypeOperating.GetMessageTypeName(WELRITEC.MessageCenter.Common.MessageTypeOperating.GetEnumMessageType(messageInfo.MessageType));
                // No bracketed type prefix is added when the type resolves to the name "全部".
                if (messageTypeName != "全部")
                {
                    LblMessageTitle.Text = "【" + messageTypeName + "】 " + messageInfo.MessageTitle;
                }
                // If SendTime cannot be converted to a date, the constructor throws.
                LblMessageSendTime.Text = String.Format("{0:yyyy-MM-dd HH:mm}",Convert.ToDateTime(messageInfo.SendTime));
                LblContext.Text = messageInfo.Content;
                // Going through the enum and back, IsRead ends up equal to HasRead.
                IsRead = WELRITEC.MessageCenter.Common.ReadStatusOperating.IsRead(WELRITEC.MessageCenter.Common.ReadStatusOperating.GetEnumReadStatus(messageInfo.HasRead));
                PbReadStatus.Image = WELRITEC.MessageCenter.Common.ReadStatusOperating.GetReadStatusImage(WELRITEC.MessageCenter.Common.ReadStatusOperating.GetEnumReadStatus(messageInfo.HasRead));
                LblContext.ForeColor = WELRITEC.MessageCenter.Common.ReadStatusOperating.GetFoceColor(WELRITEC.MessageCenter.Common.ReadStatusOperating.GetEnumReadStatus(messageInfo.HasRead));
                LblMessageTitle.ForeColor = WELRITEC.MessageCenter.Common.ReadStatusOperating.GetFoceColor(WELRITEC.MessageCenter.Common.ReadStatusOperating.GetEnumReadStatus(messageInfo.HasRead));
                LblMessageSendTime.ForeColor = WELRITEC.MessageCenter.Common.ReadStatusOperating.GetFoceColor(WELRITEC.MessageCenter.Common.ReadStatusOperating.GetEnumReadStatus(messageInfo.HasRead));
                

            }
        }
        #endregion

        /// <summary>
        /// The tooltip reflects IsRead at load time. ChangReadStatus keeps it current afterwards.
        /// </summary>
        private void CtrlMessageInfo_Load(object sender, EventArgs e)
        {
            if (IsRead)
                tpStatus.SetToolTip(this.PbReadStatus, "已读");
            else
                tpStatus.SetToolTip(this.PbReadStatus, "未读");
            tpStatus.SetToolTip(this.PbRemove, "删除");
        }
        /// <summary>
        /// 设置已读状态
        /// </summary>
        public void ChangReadStatus()
        {
            // This only moves the item to read, and it raises no event. Persisting the change is
            // left to the caller.
            IsRead = true;
            tpStatus.SetToolTip(this.PbReadStatus, "已读");
            LblContext.ForeColor = WELRITEC.MessageCenter.Common.Consts.READMESSAGE_FORECOLOR;
            LblMessageTitle.ForeColor = WELRITEC.MessageCenter.Common.Consts.READMESSAGE_FORECOLOR;
            LblMessageSendTime.ForeColor = WELRITEC.MessageCenter.Common.Consts.READMESSAGE_FORECOLOR;
            PbReadStatus.Image = WELRITEC.MessageCenter.Common.ReadStatusOperating.GetReadStatusImage(WELRITEC.MessageCenter.Common.EnumReadStatus.HasRead);
        }
        /// <summary>
        /// 计算高度
        /// </summary>
        public void CalculateHeight()
        {
            // The text wraps at the label's current width, so call this after the item has its
            // final width. ContentHeight is only recorded; Height is not changed here.
            using (System.Drawing.Graphics g = this.LblContext.CreateGraphics())
            {
                System.Drawing.SizeF mSize = g.MeasureString(this.LblContext.Text, this.LblContext.Font, this.LblContext.Width);
                ContentHeight = (int)mSize.Height;
            }
        }
        /// <summary>
        /// 点击title触发阅读某条消息事件
        /// </summary>
        private void ReadMessage_Click(object sender, EventArgs e)
        {
            // The sender is this control rather than the label, so handlers can read Tag.
            OnReadEvent(this, null);
        }

        public void OnReadEvent(object sender, EventArgs e)
        {
            if (ReadEvent != null)
                ReadEvent(sender, e);
        }

        /// <summary>
        /// 点击状态图标时设置已读状态
        /// </summary>
        public void OnSetReadStatusEvent(object sender, EventArgs e)
        {
            if (SetReadStatusEvent != null)
                SetReadStatusEvent(sender, e);
        }

        /// <summary>
        /// 点击删除图标触发删除某条消息事件
        /// </summary>
        private void PbRemove_Click(object sender, EventArgs e)
        {
            OnRemoveEvent(this, null);
        }
        public void OnRemoveEvent(object sender, EventArgs e)
        {
            if (RemoveEvent != null)
                RemoveEvent(sender, e);
        }



        /// <summary>
        /// 鼠标经过系列事件
        /// </summary>
        private void PnlExMessage_MouseEnter(object sender, EventArgs e)
        {
            // Every child control is wired to these handlers, so hovering anywhere over the item
            // shows the delete icon.
            PbRemove.Visible = true;
        }

        private void PnlExMessage_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves onto a child control. Testing the
            // cursor against the panel's screen bounds keeps the icon visible until the pointer
            // really leaves the item.
            if (this.RectangleToScreen(PnlExMessage.ClientRectangle).Contains(Control.MousePosition))
            {
                PbRemove.Visible = true;
            }
            else
            {
                PbRemove.Visible = false;
            }
        }

        private void PbReadStatus_Click(object sender, EventArgs e)
        {
            // Unlike the read and remove paths, the sender here is the PictureBox itself. Handlers
            // must go through its parents to reach this control's Tag.
            this.OnSetReadStatusEvent(sender, e);
        }



    }
}
