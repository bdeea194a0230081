/*
 * Defines a borderless WinForms form that serves as a non-tender project detail view. Each
 * interface member here is virtual with an empty body or a fixed result, so a derived form
 * supplies the real behaviour. The layout holds a file strip, a browser area, attachments, and
 * hidden loading and no-data panels.
 */
using System;
using System.Windows.Forms;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProcurementProjectDetail.View
{
    public partial class FrmMain : Form, IProjectOperationNonTender
    {
                
        public FrmMain()
        {     
            // Must run before any control field is touched, because it creates every panel and
            // wires btnParticipate's Click to the handler below.
            InitializeComponent();
        } 

        #region  IProjectOperationBaseInfo 成员

        /// <summary>
        /// 信息发送事件
        /// </summary>
        public virtual event ReceviceMessagesHandle ReceviceMessage;

        /// <summary>
        /// 插件的名称
        /// </summary>
        public virtual string PluginName
        { get; set; }

        #endregion
        #region IProjectOperationNonTender 成员

        public virtual void Init(NonTenderTenderProjectPacks tenderProjectPacks)
        {
        }

        /// <summary>
        /// 数据是否正在加载
        /// </summary>
        public virtual bool IsBusy
        {
            // Always reports idle, since nothing in this class loads data.
            get { return false; }
        }

        public virtual void RefreshData()
        {
        }

        public virtual void SendMessage(BroadcastMsgForPM msg)
        {
        }

        #endregion

        public virtual ProjectDetailInfoNavi NaviInfo
        { get; set; }


        #region 加入投标

        private void btnParticipate_Click(object sender, EventArgs e)
        {
            // Forwards to the virtual JoinTender, so an override changes what the button does
            // without rewiring the event.
            JoinTender();
        }

        /// <summary>
        /// 加入投标
        /// </summary>
        internal virtual void JoinTender()
        {
        }
        #endregion
    }
}
