/*
 * A WinForms control that loads a tender invitation's deposit and publication-media record on a
 * background thread and shows the chosen media as two checkboxes. On save it sends the record back
 * with the current media choice. The constructor sets a request-source code from the shared
 * Constants, and both the query and the saved DTO use it. A loading image stays visible until the
 * UI thread has applied the result. Save builds its DTO from the loaded record, so the load must
 * have finished first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.JsonHelper;
using System.Threading;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationPre
{
    public class CtrlOther : UserControl, IOperate
    {
        private TenderBailPriceBasicInfoForSave _bailPriceInfoForSave;
        private TenderBailPriceBasicInfo _bailPriceInfo;
        private Label label7;
        private Label lblMedia;
        private CheckBox chkWebSite;
        private CheckBox chkPublicServicePlatform;
        private PictureBox picLoadingMedia;
        private string _requestSource = string.Empty;
        private IContainer components = null;

        public CtrlOther()
        {
            InitializeComponent();
            //邀请类分为资格预审和资格后审时使用的不同的媒介信息
            if (Constants.tenderProjectInfo.IsQualification)
            {
                // With qualification review, the prequalification stage uses "03" and any other
                // stage uses "04".
                _requestSource = Constants.IsPrequalificationStage ? "03" : "04";//"03"：邀请资格预审基本信息、"04"：邀请资格后审基本信息
            }
            else//有效性后审时使用"04"：邀请资格后审
            {
                _requestSource = "04";
            }
            //初始化保证金信息
            InitializeBailPriceInfoDisplay();
        }

        /// <summary>
        /// Yields the two media checkboxes in a fixed order: website first, then platform.
        /// </summary>
        IEnumerable<CheckBox> GetControls()
        {
            yield return chkWebSite;
            yield return chkPublicServicePlatform;
        }

        /// <summary>
        /// 获取并显示项目原保证金信息(保证金非保存时数据)
        /// </summary>
        private void InitializeBailPriceInfoDisplay()
        {
            string tipInfo = string.Empty;
            // Shown here on the calling thread, and hidden inside showResult once the outcome is
            // on screen.
            picLoadingMedia.Visible = true;
            var thread = new Thread(() =>
            {
                // Runs on the worker thread. A null result means the query failed, and tipInfo
                // then holds the reason returned through ref.
                _bailPriceInfo = FrmMainControl.Manager.QueryTenderBailPriceInfoInvitation(Constants.tenderProjectInfo.Id, Constants.invitationId, Constants.InvitationType,_requestSource, ref tipInfo);
                // Marshalled to the UI thread with Invoke, because the controls may only be
                // touched on the thread that created them.
                MethodInvoker showResult = new MethodInvoker(() =>
                {
                    if (_bailPriceInfo == null)
                    {
                        FrmMessage.Show("获取资审公告的发布媒介信息异常，" + tipInfo);
                        LogHelper.WriteLog("获取资审公告的发布媒介信息异常，" + tipInfo);
                    }
                    else
                    {
                        InitializeControlValue();
                    }
                    picLoadingMedia.Visible = false;
                });
                // Invoke needs a window handle, so this loop spins until the control has one.
                while (!IsHandleCreated)
                {
                }
                Invoke(showResult);
            }) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// 填充发布媒介信息
        /// </summary>
        private void InitializeControlValue()
        {
            // MediaPartners is a comma-separated list of checkbox tag codes. For example, "00,01"
            // contains the platform tag "01", so that box is checked, while "00" alone unchecks
            // it. An empty value leaves the designer default, which is checked.
            if (!string.IsNullOrEmpty(_bailPriceInfo.MediaPartners))
            {
                string[] mediaPartners = _bailPriceInfo.MediaPartners.Split(',');
                chkPublicServicePlatform.Checked = Array.IndexOf(mediaPartners, chkPublicServicePlatform.Tag.ToString()) >= 0;

            }
        }
        #region 接口实现

        /// <summary>
        /// 保存前的检查
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // No checks are made here, so validation always passes.
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                string tipInfo = string.Empty;
                string jsonStr = JsonResolveTool.Serialize(InitializeBailPriceInfoDtoModel());
                // The record goes out as JSON. On failure tipInfo carries the reason, which is
                // shown and logged.
                bool success = FrmMainControl.Manager.SaveTenderBailPriceInfo(jsonStr, ref tipInfo);
                if (!success)
                {
                    FrmMessage.Show("保存保证金信息失败，" + tipInfo);
                    LogHelper.WriteLog("保存保证金信息失败，" + tipInfo);
                }
                return success;
            }
            catch (Exception ex)
            {
                FrmMessage.Show("保存保证金信息失败，" + ex?.ToString());
                LogHelper.WriteLog("保存保证金信息失败，", ex);
                return false;
            }
        }
        #endregion
        private TenderBailPriceBasicInfoForSave InitializeBailPriceInfoDtoModel()
        {
            this._bailPriceInfoForSave = new TenderBailPriceBasicInfoForSave();
            this._bailPriceInfoForSave.TenderId = _bailPriceInfo.TenderId;
            this._bailPriceInfoForSave.BizId = _bailPriceInfo.BizId;
            // The website tag "00" is always first, so MediaPartners becomes "00" or "00,01"
            // depending on the platform box.
            this._bailPriceInfoForSave.MediaPartners = chkWebSite.Tag.ToString();

            if (chkPublicServicePlatform.Checked)
            {
                this._bailPriceInfoForSave.MediaPartners += ("," + chkPublicServicePlatform.Tag.ToString());
            }

            this._bailPriceInfoForSave.BailPriceReceiveChannel = "00";//保证金接收渠道  00 线下
            this._bailPriceInfoForSave.IsReceiveTenderBailPrice = "00";//是否接收投标保证金 00 是
            this._bailPriceInfoForSave.ReceiveBailPriceMethod = "00";//接收保证金后是否召开资格预审会（接收投标保证金方式）00 是  01 否
            this._bailPriceInfoForSave.ReceiveBailPriceMethodChange = "00";//变更接收投标保证金方式 00 否 01 是

            _bailPriceInfoForSave.RequestSource = _requestSource;

            // The loaded deposit list is passed back unchanged.
            _bailPriceInfoForSave.TenderBailPriceInfoVoList = _bailPriceInfo.TenderBailPriceInfoVoList;
            return this._bailPriceInfoForSave;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Tag values "00" and "01" are the media codes used when parsing and
        /// saving. The website box is checked and disabled, so the user cannot clear it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlOther));
            this.label7 = new Label();
            this.lblMedia = new Label();
            this.chkWebSite = new CheckBox();
            this.chkPublicServicePlatform = new CheckBox();
            this.picLoadingMedia = new PictureBox();
            ((ISupportInitialize)(this.picLoadingMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(69, 34);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 19);
            this.label7.TabIndex = 117;
            this.label7.Text = "*";
            // 
            // lblMedia
            // 
            this.lblMedia.AutoSize = true;
            this.lblMedia.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMedia.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblMedia.Location = new Point(82, 33);
            this.lblMedia.Margin = new Padding(4, 0, 4, 0);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.Size = new Size(61, 19);
            this.lblMedia.TabIndex = 116;
            this.lblMedia.Text = "发布媒介";
            this.lblMedia.TextAlign = ContentAlignment.TopRight;
            // 
            // chkWebSite
            // 
            this.chkWebSite.AutoSize = true;
            this.chkWebSite.Checked = true;
            this.chkWebSite.CheckState = CheckState.Checked;
            this.chkWebSite.Enabled = false;
            this.chkWebSite.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.chkWebSite.ForeColor = Color.FromArgb(85, 85, 85);
            this.chkWebSite.Location = new Point(178, 33);
            this.chkWebSite.Name = "chkWebSite";
            this.chkWebSite.Size = new Size(80, 23);
            this.chkWebSite.TabIndex = 1;
            this.chkWebSite.Tag = "00";
            this.chkWebSite.Text = "门户网站";
            this.chkWebSite.UseVisualStyleBackColor = true;
            // 
            // chkPublicServicePlatform
            // 
            this.chkPublicServicePlatform.AutoSize = true;
            this.chkPublicServicePlatform.Checked = true;
            this.chkPublicServicePlatform.CheckState = CheckState.Checked;
            this.chkPublicServicePlatform.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.chkPublicServicePlatform.ForeColor = Color.FromArgb(85, 85, 85);
            this.chkPublicServicePlatform.Location = new Point(282, 33);
            this.chkPublicServicePlatform.Name = "chkPublicServicePlatform";
            this.chkPublicServicePlatform.Size = new Size(132, 23);
            this.chkPublicServicePlatform.TabIndex = 2;
            this.chkPublicServicePlatform.Tag = "01";
            this.chkPublicServicePlatform.Text = "中国公共服务平台";
            this.chkPublicServicePlatform.UseVisualStyleBackColor = true;
            // 
            // picLoadingMedia
            // 
            this.picLoadingMedia.Anchor = AnchorStyles.None;
            this.picLoadingMedia.BackColor = Color.Transparent;
            this.picLoadingMedia.Image = ((Image)(resources.GetObject("picLoadingMedia.Image")));
            this.picLoadingMedia.Location = new Point(357, 220);
            this.picLoadingMedia.Name = "picLoadingMedia";
            this.picLoadingMedia.Size = new Size(32, 32);
            this.picLoadingMedia.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoadingMedia.TabIndex = 148;
            this.picLoadingMedia.TabStop = false;
            this.picLoadingMedia.Visible = false;
            // 
            // CtrlOther
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.picLoadingMedia);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblMedia);
            this.Controls.Add(this.chkWebSite);
            this.Controls.Add(this.chkPublicServicePlatform);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlOther";
            this.Size = new Size(747, 472);
            ((ISupportInitialize)(this.picLoadingMedia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
