/*
 * Loads and edits the opening time and place for an invitation, showing one of two layouts chosen
 * by the submit channel. The constructor picks a request source code and starts AsyncGetData. That
 * method fetches three records on a background thread, then on the UI thread fills either the
 * decryption-method, time and read-only address rows, or the time and selectable address rows. The
 * fetched records stay in fields that IsValid and Save read later, so both treat a missing channel
 * record as nothing to check or save. Save copies the visible values back into the fetched
 * open-info record and sends it to one of two service calls, depending on the tender method.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlOpenTimeAndPlace_Pretrial : UserControl, WELRITEC.ProjectManage.BusinessLogic.Interface.IOperate
    {
        /// <summary>
        /// Dictionary data used only to build the decryption radio buttons and the read-only
        /// address; set on the UI thread after loading.
        /// </summary>
        BulletinOpenInitInfo _bulletinOpenInitInfo;
        /// <summary>
        /// Its SubmitChannel chooses the layout and the branches in IsValid and Save; while it is
        /// null, both of those return true.
        /// </summary>
        BidDocumentSubmitChannel _bidDocumentSubmitChannel;
        /// <summary>
        /// The record Save edits in place and sends back; it is null until loading finishes or when
        /// the query failed, and Save then returns true without saving.
        /// </summary>
        BulletinOpenInfo _bulletinOpenInfo;

        /// <summary>
        /// Request source sent with the save: "03" only for a qualification project in its
        /// prequalification stage, "04" in every other case.
        /// </summary>
        string requestSource;

        public CtrlOpenTimeAndPlace_Pretrial()
        {
            InitializeComponent();
            if (Constants.tenderProjectInfo.IsQualification)
            {
                if (Constants.IsPrequalificationStage)
                    requestSource = "03";
                else requestSource = "04";
            }
            else
            {
                requestSource = "04";
            }
                
            // Loading starts before the control has a window handle; the worker waits for one
            // before it touches any control.
            AsyncGetData();
            //获取信息
        }


        private void AsyncGetData()
        {
            string msgInitInfo = string.Empty;
            string msgSubmitChannel = string.Empty;
            string msgBulletinOpenInfo = string.Empty;
            picLoading.Visible = true;
            // The four rows are collapsed until the channel is known; for a channel code other
            // than "00" or "01" they stay hidden.
            this.pnlDecryptContent.Height = 0;
            this.pnlOpenMethod2.Height = 0;
            this.pnlAddress1.Height = 0;
            this.pnlAddress2.Height = 0;

            // The three queries run one after another off the UI thread, and their error texts
            // come back through the captured msg variables.
            new Thread(() =>
            {
                BulletinOpenInitInfo initInfo = FrmMainControl.Manager.GetInvitationOpenInitInfo(ref msgInitInfo);
                BidDocumentSubmitChannel submitChannel = FrmMainControl.Manager.QueryBidDocumentSubmitChannelInvitation(Constants.invitationId, ref msgSubmitChannel);
                BulletinOpenInfo openInfo = FrmMainControl.Manager.QueryBulletinOpenInfoInvitation(Constants.invitationId, ref msgBulletinOpenInfo);
                MethodInvoker action = () =>
                {
                    _bulletinOpenInitInfo = initInfo;
                    _bidDocumentSubmitChannel = submitChannel;
                    _bulletinOpenInfo = openInfo;
                    picLoading.Visible = false;
                    // Only the first null result in this order is reported, so a second failure is
                    // hidden behind the first.
                    if (_bulletinOpenInitInfo == null)
                    {
                        FrmMessage.Show("获取开标方式字典初始化信息异常，" + msgInitInfo);
                        LogHelper.WriteLog("获取开标方式字典初始化信息异常，" + msgInitInfo);
                    }
                    else if (_bidDocumentSubmitChannel == null)
                    {
                        FrmMessage.Show("获取投标文件递交途径信息异常，" + msgSubmitChannel);
                        LogHelper.WriteLog("获取投标文件递交途径信息异常，" + msgSubmitChannel);
                    }
                    else if (_bulletinOpenInfo == null)
                    {
                        FrmMessage.Show("获取开标时间地点数据信息异常，" + msgBulletinOpenInfo);
                        LogHelper.WriteLog("获取开标时间地点数据信息异常，" + msgBulletinOpenInfo);
                    }

                    // With no channel, no row is ever shown and hiding the loading image is the
                    // only visible change.
                    if (_bidDocumentSubmitChannel == null)
                        return;

                    if (_bidDocumentSubmitChannel.SubmitChannel == "00") //线上开标
                    {
                        if (_bulletinOpenInitInfo != null && _bulletinOpenInitInfo.DecryptionMethod != null && _bulletinOpenInitInfo.DecryptionMethod.TypeList != null)
                        {
                            // Added from last to first because each radio is docked Left and the
                            // last one added takes the leftmost place, as the Dock Top rows of
                            // this control show; for a list A, B, C the order added is C, B, A,
                            // and A ends up leftmost.
                            for (int i = _bulletinOpenInitInfo.DecryptionMethod.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton rdoTemp = new RadioButton();
                                rdoTemp.AutoSize = true;
                                rdoTemp.Tag = _bulletinOpenInitInfo.DecryptionMethod.TypeList[i];
                                rdoTemp.Font = this.pnlDecryptType.Font;
                                rdoTemp.Text = _bulletinOpenInitInfo.DecryptionMethod.TypeList[i].Typename;
                                rdoTemp.Dock = DockStyle.Left;
                                this.pnlDecryptType.Controls.Add(rdoTemp);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化标书解密方式异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化标书解密方式异常，接口中获取的信息为空");
                        }
                        this.txtAddress.Text = _bulletinOpenInitInfo == null ? "" : _bulletinOpenInitInfo.OpenBidDetailAddress;

                        if (_bulletinOpenInfo != null && !string.IsNullOrEmpty(_bulletinOpenInfo.OpenBidStartTime))
                        {
                            DateTime temp = DateTime.Now;
                            DateTime.TryParse(_bulletinOpenInfo.OpenBidStartTime, out temp);
                            this.dtpStartTime.Value = temp;
                        }

                        // Controls are walked in the order added, so the last list item is tried
                        // first; a radio whose Tag is not a TypeItem is checked at once, and if no
                        // code matches nothing is selected.
                        if (_bulletinOpenInfo != null && !string.IsNullOrEmpty(_bulletinOpenInfo.BidDocumentDecryptionMethod))
                        {
                            foreach (RadioButton rdo in this.pnlDecryptType.Controls)
                            {
                                TypeItem item = rdo.Tag as TypeItem;
                                if (item == null)
                                {
                                    rdo.Checked = true;
                                    break;
                                }
                                if (item.Typecode == _bulletinOpenInfo.BidDocumentDecryptionMethod)
                                {
                                    rdo.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no stored method, the item with code "01" is preselected; radio
                            // buttons in one panel clear each other, so at most one stays checked.
                            foreach (RadioButton rdo in this.pnlDecryptType.Controls)
                            {
                                TypeItem item = rdo.Tag as TypeItem;
                                if (item == null)
                                {
                                    rdo.Checked = true;
                                    break;
                                }
                                if (item.Typecode == "01")
                                {
                                    rdo.Checked = true;
                                    break;
                                }
                            }
                        }

                        // Rows are shown only after they are filled, so empty rows never appear
                        // during the load.
                        this.pnlDecryptContent.Height = 40;
                        this.pnlOpenMethod2.Height = 40;
                        this.pnlAddress1.Height = 40;
                    }
                    else if (_bidDocumentSubmitChannel.SubmitChannel == "01") //线下开标
                    {
                        // The offline layout shows the start time and the selectable address, not
                        // the decryption choice or the read-only address.
                        this.pnlOpenMethod2.Height = 40;
                        this.pnlAddress2.Height = 40;

                        if (_bulletinOpenInfo != null && !string.IsNullOrEmpty(_bulletinOpenInfo.OpenBidStartTime))
                        {
                            DateTime temp = DateTime.Now;
                            DateTime.TryParse(_bulletinOpenInfo.OpenBidStartTime, out temp);
                            this.dtpStartTime.Value = temp;
                        }
                        if (_bulletinOpenInfo != null)
                        {
                            txtAddress2.Text = _bulletinOpenInfo.OpenBidAddress;
                            // The area code travels in the Tag, and Save reads it back from there.
                            txtAddress2.Tag = _bulletinOpenInfo.OpenBidAddressCode;
                            txtAddress3.Text = _bulletinOpenInfo.OpenBidDetailAddress;
                        }
                    }
                };
                // Invoke needs a window handle, so the worker polls until the control has one and
                // then runs the action synchronously on the UI thread.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(action);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        #region IOperate 成员

        /// <summary>
        /// Only the offline channel has input to check: an empty chosen address shows a message,
        /// moves focus to the picker button and returns false; every other case passes.
        /// </summary>
        public bool IsValid()
        {
            if(_bidDocumentSubmitChannel == null)
            {
                return true;
            }
            else if (_bidDocumentSubmitChannel.SubmitChannel == "00")//线上开标
            {
                return true;
            }
            else if (_bidDocumentSubmitChannel.SubmitChannel == "01")//线下开标
            {
                if (this.txtAddress2.Text == "")
                {
                    FrmMessage.Show("请选择开标地点！");
                    this.btnAddress.Focus();
                    return false;
                }
            }
            return true;
        }

        public bool Save()
        {
            if (_bulletinOpenInfo == null)
              return true;
            if (this._bidDocumentSubmitChannel == null)
                    return true;
            if (this._bidDocumentSubmitChannel.SubmitChannel == "00")//线上开标
            {
                // The Typecode of the first checked radio becomes the stored method; if none is
                // checked, the value stays as loaded.
                foreach (RadioButton rdoTemp in this.pnlDecryptType.Controls)
                {
                    if (rdoTemp.Checked)
                    {
                        WELRITEC.ProjectManageService.Model.TypeItem item = rdoTemp.Tag as WELRITEC.ProjectManageService.Model.TypeItem;
                        _bulletinOpenInfo.BidDocumentDecryptionMethod = item.Typecode;
                        break;
                    }
                }
                // Stored with seconds, though the picker shows only minutes.
                _bulletinOpenInfo.OpenBidStartTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                _bulletinOpenInfo.OpenBidDetailAddress = this.txtAddress.Text;
            }
            else if (this._bidDocumentSubmitChannel.SubmitChannel == "01")//线下开标
            {
                _bulletinOpenInfo.OpenBidStartTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                _bulletinOpenInfo.OpenBidAddress = txtAddress2.Text;
                _bulletinOpenInfo.OpenBidAddressCode = txtAddress2.Tag.ToString();
                _bulletinOpenInfo.OpenBidDetailAddress = txtAddress3.Text;
            }

            // These two fields are set for every channel, including codes other than "00" and
            // "01", where nothing else is copied.
            _bulletinOpenInfo.TenderId = Constants.tenderProjectInfo.Id;
            _bulletinOpenInfo.RequestSource = this.requestSource;

            string msg = "";
            bool result;
            // TenderMethod "00" goes to the bulletin save and any other value to the invitation
            // save; both report errors through msg.
            if (Constants.tenderProjectInfo.TenderMethod == "00")
            {
                result = FrmMainControl.Manager.SaveBulletinOpenInfo(_bulletinOpenInfo, ref msg);
            }
            else
                result = FrmMainControl.Manager.SaveInvitationOpenInfo(_bulletinOpenInfo, ref msg);

            // A failure is logged, shown and returns false; success is only logged.
            if (!result)
            {
                LogHelper.WriteLog("保存开标时间及地点信息失败，" + msg);
                FrmMessage.Show("保存开标时间及地点信息失败，" + msg);
                return false;
            }
            else
            {
                LogHelper.WriteLog("保存开标时间及地点信息成功");
                return true;
            }
        }

        #endregion

        private void btnAddress_Click(object sender, EventArgs e)
        {
            // The picker fills the text and Tag of txtAddress2 together, matching what Save reads;
            // Cancel leaves both unchanged, and the dialog is disposed either way.
            FrmSelectProjectArea frm = new FrmSelectProjectArea();
            frm.Text = "请选择开标地点";
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txtAddress2.Text = frm.ConfirmString;
                txtAddress2.Tag = frm.ConfirmAreaCode;
            }
            frm.Dispose();
        }

    }
}
