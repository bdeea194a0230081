/*
 * Loads and saves the pre-qualification opening time, place and bid-file decryption method for the
 * current tender project. The constructor derives a request-source code, then starts a worker
 * thread that fetches three objects (opening init data, submission channel, opening info) through
 * the open-tender or invitation service calls, chosen by the project's tender method. The worker
 * hands results to the UI thread, which shows only the rows that match submission channel "00" or
 * "01". IsValid and Save, the IOperate members, read the same three fields, and Save writes the
 * edited values back into the fetched opening info object before sending it to the matching save
 * call.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 开标时间及地点
    /// </summary>
    public partial class CtrlOpenTimeAndPlace_Pretrial : System.Windows.Forms.UserControl, IOperate
    {
        private BulletinOpenInitInfo _bulletinOpenInitInfo; //初始化的开标基础数据

        /// <summary>
        /// SubmitChannel "00" or "01" decides which rows are shown and which values Save writes
        /// back; when this is null, IsValid and Save both return true and do nothing.
        /// </summary>
        private BidDocumentSubmitChannel _bidDocumentSubmitChannel; //递交途径

        /// <summary>
        /// Fetched once and changed in place by Save, then sent back; when null, Save skips saving
        /// entirely.
        /// </summary>
        private BulletinOpenInfo _bulletinOpenInfo;     //开标信息

        /// <summary>
        /// Stays null when either code is neither "00" nor "01", and Save still copies it to
        /// RequestSource.
        /// </summary>
        private string requestSource;

        public CtrlOpenTimeAndPlace_Pretrial()
        {
            InitializeComponent();

            // Mapping of tender method / qualification method to code: 00/01 gives "01", 00/00
            // gives "00", 01/01 gives "04", 01/00 gives "03".
            if(Common.Constants.tenderProjectInfo.TenderMethod == "00")
            {
                if(Common.Constants.tenderProjectInfo.QualificationMethod == "01")
                    requestSource = "01";
                if(Common.Constants.tenderProjectInfo.QualificationMethod == "00")
                    requestSource = "00";
            }
            else if(Common.Constants.tenderProjectInfo.TenderMethod == "01")
            {
                if(Common.Constants.tenderProjectInfo.QualificationMethod == "01")
                    requestSource = "04";
                if(Common.Constants.tenderProjectInfo.QualificationMethod == "00")
                    requestSource = "03";
            }

            // Runs after InitializeComponent because it resizes panels created there; the fetch
            // can start before the control has a window handle, which is why the worker waits for
            // one.
            AsyncGetData();
        }

        /// <summary>
        /// 异步获取数据
        /// </summary>
        private void AsyncGetData()
        {
            // The lambda captures these, and the service calls fill them through ref, so each
            // error text reaches the UI-thread message.
            string msg1 = String.Empty;
            string msg2 = string.Empty;
            string msg3 = string.Empty;
            
            picLoading.Visible = true;
            // Collapsing all four rows hides them until the UI callback reopens those for the
            // channel; with a null or unknown channel they all stay hidden.
            pnlDecryptContent.Height = 0;
            pnlOpenMethod2.Height = 0;
            pnlAddress1.Height = 0;
            pnlAddress2.Height = 0;
            // Service calls run off the UI thread; the fields are assigned here and read only
            // inside the invoker after Invoke.
            Thread t = new Thread(() =>
            {
                //2、获取开标的基础数据

                if(Common.Constants.tenderProjectInfo.TenderMethod == "00")    //公开招标
                {
                    this._bulletinOpenInitInfo = FrmMainControl.Manager.GetBulletinOpenInitInfo(ref msg1);
                    this._bidDocumentSubmitChannel = FrmMainControl.Manager.QueryBidDocumentSubmitChannel(Common.Constants.bulletinId, ref msg2);
                    this._bulletinOpenInfo = FrmMainControl.Manager.QueryBulletinOpenInfo(Common.Constants.bulletinId, ref msg3);
                }
                else
                {
                    this._bulletinOpenInitInfo = FrmMainControl.Manager.GetInvitationOpenInitInfo(ref msg1); ;
                    this._bidDocumentSubmitChannel = FrmMainControl.Manager.QueryBidDocumentSubmitChannelInvitation(Common.Constants.invitationId, ref msg2);
                    this._bulletinOpenInfo = FrmMainControl.Manager.QueryBulletinOpenInfoInvitation(Common.Constants.invitationId, ref msg3);
                }

                // Runs on the UI thread; each null result is reported on its own, and the steps
                // after it still run behind their own null checks.
                MethodInvoker invoker = new MethodInvoker(() =>
                {
                    picLoading.Visible = false;

                    #region 提示错误

                    if(this._bulletinOpenInitInfo == null)
                    {
                        FrmMessage.Show("获取开标方式字典初始化信息异常，" + msg1);
                        LogHelper.WriteLog("获取开标方式字典初始化信息异常，" + msg1);
                    }
                    if(this._bidDocumentSubmitChannel == null)
                    {
                        FrmMessage.Show("获取投标文件递交途径信息异常，" + msg2);
                        LogHelper.WriteLog("获取投标文件递交途径信息异常，" + msg2);
                    }
                    if(this._bulletinOpenInfo == null)
                    {
                        FrmMessage.Show("获取开标时间地点数据信息异常，" + msg3);
                        LogHelper.WriteLog("获取开标时间地点数据信息异常，" + msg3);
                    }

                    #endregion

                    // Channel "00" shows the decryption choice, the time and the read-only detail
                    // address from the init data; the selectable address row stays hidden.
                    if(_bidDocumentSubmitChannel != null && _bidDocumentSubmitChannel.SubmitChannel == "00")
                    {
                        #region 标书解密方式

                        if(this._bulletinOpenInitInfo != null && this._bulletinOpenInitInfo.DecryptionMethod != null && this._bulletinOpenInitInfo.DecryptionMethod.TypeList != null)
                        {
                            // Iterates backwards because Dock Left places later-added controls
                            // further left: for a list [A, B], B is added first and A last, so A
                            // ends up leftmost, matching list order.
                            for(int i = this._bulletinOpenInitInfo.DecryptionMethod.TypeList.Count - 1; i > -1; i--)
                            {
                                RadioButton btn = new RadioButton();
                                btn.AutoSize = true;
                                // Tag keeps the TypeItem so the selection code below and Save can
                                // read its Typecode.
                                btn.Tag = this._bulletinOpenInitInfo.DecryptionMethod.TypeList[i];
                                btn.Font = pnlDecryptType.Font;
                                btn.Text = this._bulletinOpenInitInfo.DecryptionMethod.TypeList[i].Typename;
                                btn.Dock = DockStyle.Left;
                                pnlDecryptType.Controls.Add(btn);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("初始化标书解密方式异常，接口中获取的信息为空");
                            LogHelper.WriteLog("初始化标书解密方式异常，接口中获取的信息为空");
                        }

                        //开标地点
                        txtAddress.Text = this._bulletinOpenInitInfo == null ? "" : this._bulletinOpenInitInfo.OpenBidDetailAddress;
                        
                        //开标时间
                        if(this._bulletinOpenInfo != null && !string.IsNullOrEmpty(this._bulletinOpenInfo.OpenBidStartTime))
                        {
                            // TryParse sets d to DateTime.MinValue on failure, which is below the
                            // picker's minimum date, so d is reset to now.
                            DateTime d = DateTime.Now;
                            if(!DateTime.TryParse(this._bulletinOpenInfo.OpenBidStartTime, out d))
                                d = DateTime.Now;
                            dtpStartTime.Value = d;
                        }

                        //标书解密方式
                        if(this._bulletinOpenInfo != null && !string.IsNullOrEmpty(this._bulletinOpenInfo.BidDocumentDecryptionMethod))
                        {
                            // Checks the button whose Typecode equals the saved method; a button
                            // whose Tag is not a TypeItem is checked immediately and ends the
                            // search, and if nothing matches no button is checked.
                            foreach(RadioButton btn in pnlDecryptType.Controls)
                            {
                                TypeItem typeItem = btn.Tag as TypeItem;
                                if(typeItem == null)
                                {
                                    btn.Checked = true;
                                    break;
                                }
                                if(typeItem.Typecode == this._bulletinOpenInfo.BidDocumentDecryptionMethod)
                                {
                                    btn.Checked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no saved method the default selection is the type with code
                            // "01".
                            foreach(RadioButton btn in pnlDecryptType.Controls)
                            {
                                TypeItem typeItem = btn.Tag as TypeItem;
                                if(typeItem == null)
                                {
                                    btn.Checked = true;
                                    break;
                                }
                                if(typeItem.Typecode == "01")
                                {
                                    btn.Checked = true;
                                    break;
                                }
                            }
                        }
                        // pnlAddress2 stays at height 0 in this channel.
                        pnlDecryptContent.Height = 40; //显示标书解密方式                       
                        pnlOpenMethod2.Height = 40;
                        pnlAddress1.Height = 40;
                        #endregion
                    }
                    else if(_bidDocumentSubmitChannel != null && _bidDocumentSubmitChannel.SubmitChannel == "01")
                    {
                        // Channel "01" shows the time row and the selectable address row instead
                        // of the decryption and fixed-address rows.
                        pnlOpenMethod2.Height = 40;
                        pnlAddress2.Height = 40;

                        //开标时间
                        if(this._bulletinOpenInfo != null && !string.IsNullOrEmpty(this._bulletinOpenInfo.OpenBidStartTime))
                        {
                            DateTime d = DateTime.Now;
                            if(!DateTime.TryParse(this._bulletinOpenInfo.OpenBidStartTime, out d))
                                d = DateTime.Now;
                            dtpStartTime.Value = d;
                        }

                        if(this._bulletinOpenInfo != null)
                        {
                            //开标地点
                            txtAddress2.Text = this._bulletinOpenInfo.OpenBidAddress;

                            // Tag carries the area code next to the displayed name; Save reads it
                            // back.
                            txtAddress2.Tag = this._bulletinOpenInfo.OpenBidAddressCode;

                            txtAddress3.Text = this._bulletinOpenInfo.OpenBidDetailAddress;
                        }

                    }
                });
                // Invoke needs a window handle, so this polls IsHandleCreated until it is true,
                // runs the invoker synchronously on the UI thread, and ends the thread.
                while(true)
                {
                    if(this.IsHandleCreated)
                    {
                        Invoke(invoker); return;
                    }
                }
            });
            // A background thread does not keep the process alive if it is still polling at exit.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Only channel "01" is checked: it requires an address name, focusing the picker
            // button because txtAddress2 is read-only; any other channel code passes.
            if(_bidDocumentSubmitChannel == null) //可能没有保存过数据
            {
                return true;
            }
            else if(_bidDocumentSubmitChannel.SubmitChannel == "00")
            {
                //1、暂时不做验证

                //2、验证完成返回true
                return true;
            }
            else
            {
                //1、验证开标地点
                if(_bidDocumentSubmitChannel.SubmitChannel == "01")
                {
                    if(txtAddress2.Text == "")
                    {
                        FrmMessage.Show("请选择开标地点！");
                        btnAddress.Focus();
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Returns true without saving when either fetched object is missing.
            if(this._bulletinOpenInfo == null)//可能没有从接口中获取到此条数据
            {
                return true;
            }
            else if(_bidDocumentSubmitChannel == null) //可能没有保存过投标文件递交途径
            {
                return true;
            }
            else
            {
                if(_bidDocumentSubmitChannel.SubmitChannel == "00")
                {
                    //标书解密方式
                    foreach(RadioButton btn in pnlDecryptType.Controls)
                    {
                        // Takes the first checked button; if none is checked the method keeps its
                        // loaded value.
                        if(btn.Checked)
                        {
                            TypeItem item = btn.Tag as TypeItem;
                            this._bulletinOpenInfo.BidDocumentDecryptionMethod = item.Typecode;
                            break;
                        }
                    }

                    //开标时间
                    this._bulletinOpenInfo.OpenBidStartTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    // Channel "00" takes the detail address from the read-only box filled from
                    // init data.
                    this._bulletinOpenInfo.OpenBidDetailAddress = txtAddress.Text;
                }
                else if(_bidDocumentSubmitChannel.SubmitChannel == "01")
                {
                    //开标时间
                    this._bulletinOpenInfo.OpenBidStartTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

                    //开标地点
                    this._bulletinOpenInfo.OpenBidAddress = txtAddress2.Text;

                    // Tag is set on load or by btnAddress_Click; it stays null when no area has
                    // been chosen.
                    this._bulletinOpenInfo.OpenBidAddressCode = txtAddress2.Tag == null ? null : txtAddress2.Tag.ToString();

                    this._bulletinOpenInfo.OpenBidDetailAddress = txtAddress3.Text;

                }
                // Set for both channels; any other channel code saves with only these two fields
                // changed.
                this._bulletinOpenInfo.TenderId = Common.Constants.tenderProjectInfo.Id;
                this._bulletinOpenInfo.RequestSource = requestSource;

                string msg = "";
                bool res;
                // Tender method "00" uses the bulletin save, and any other value uses the
                // invitation save, matching the branch used when loading.
                if(Common.Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    res = FrmMainControl.Manager.SaveBulletinOpenInfo(this._bulletinOpenInfo, ref msg);
                }
                else
                    res = FrmMainControl.Manager.SaveInvitationOpenInfo(this._bulletinOpenInfo, ref msg);
                // Failure is logged, shown and returns false; success is only logged.
                if(!res)
                {
                    LogHelper.WriteLog("保存开标时间及地点信息失败，" + msg);
                    FrmMessage.Show("保存开标时间及地点信息失败，" + msg);
                    return false;
                }

                LogHelper.WriteLog("保存开标时间及地点信息成功");
                return true;
            }
        }
        /// <summary>
        /// Opens the area picker modally; OK replaces both the displayed name and the area code,
        /// while cancel keeps the previous values. The form is disposed afterwards because
        /// ShowDialog does not dispose it.
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            FrmSelectProjectArea frm = new FrmSelectProjectArea();
            frm.Text = "请选择开标地点";
            if(frm.ShowDialog(this) == DialogResult.OK)
            {
                txtAddress2.Text = frm.ConfirmString;
                txtAddress2.Tag = frm.ConfirmAreaCode;

            }
            frm.Dispose();
        }
    }
}
