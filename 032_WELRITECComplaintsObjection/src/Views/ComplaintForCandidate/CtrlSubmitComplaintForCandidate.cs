/*
 * Lets the logged-in account fill in an objection or complaint on a tender and send it on for
 * sealing and submission. Init stores the tender and fills the two type lists. The pack picker
 * fills flpPackInfoList with CtrlPacksInfo children, and the file chooser fills
 * flplBottomAttachmentList with CtrlAddAttachment children; each list keeps its add-label as the
 * last child. The submit handler reads the fields and both panels into a ComplaintsObjectionInfo,
 * checks them, and hands the result to FrmPutComplaintForCandidate in a modal dialog. Init must
 * run before submitting or choosing packs, because both read the tender packs it stores.
 */
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using WELRITEC.FormBase.ChoosePack.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELRITEC.GetProjectConfigFile;
using System.IO;
using WELRITEC.CommonMessage;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    public partial class CtrlSubmitComplaintForCandidate : UserControl, IProjectDetails
    {
        #region 全局变量

        #region 业务变量

        int _AddQuestionItemHeight;

        int _questionsCount = 1;//问题计数

        /// <summary>
        /// Objection types read from the YiYiType setting in Init. The key is the part after '|' in
        /// each entry and the value is the part before it; comboBox1 shows these and
        /// comboBox1_TextChanged maps them back to keys.
        /// </summary>
        Dictionary<string, object> dc = new Dictionary<string, object>();

        /// <summary>
        /// Rebuilt from scratch on each submit click with copies of the attachment data; the delete
        /// handler removes entries from it.
        /// </summary>
        List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();

        #endregion 业务变量

        #region 界面变量

        /// <summary>
        /// Baseline sizes captured in Init before any pack is added; ChoosePacksOver restores them
        /// before growing the panels again for the new selection.
        /// </summary>
        Size _panelFlpPackPSize;
        Size _panPackSelectSize;
        Size _panelBaseSize;

        #endregion 界面变量

        #endregion 全局变量

        public delegate void DelGoBack();

        public event DelGoBack GoBackEvent;

        public CtrlSubmitComplaintForCandidate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Kept in both the field and the static Consts copy: the submit handler reads the
            // field, while the pack picker is initialised from the Consts copy.
            _tenderProjectPacks = tenderProjectPacks;
            Consts._tenderProjectPacks = tenderProjectPacks;
            _panelFlpPackPSize = panelFlpPackP.Size;
            _panPackSelectSize = pnlPackSelect.Size;
            _panelBaseSize = panBackMain.Size;

            // Key "00" marks an objection and "01" a complaint. Submit copies the selected key
            // into ObjectionMode.
            ComboBoxItem objectionItem = new ComboBoxItem("00", "异议");
            ComboBoxItem complaintItem = new ComboBoxItem("01", "投诉");
            cobObjectionType.Items.Add(objectionItem);
            cobObjectionType.Items.Add(complaintItem);
            cobObjectionType.SelectedItem = objectionItem;
            // An empty organisation name (exactly "", not whitespace) falls back to the account's
            // real name; submit applies the same rule to SupplierName.
            lblAskPeople.Text = Consts.MeberShip.LoginAccount.OrganizationName != "" ? Consts.MeberShip.LoginAccount.OrganizationName : Consts.MeberShip.LoginAccount.RealName;

            string isShowObjectionType = SettingConfig.SystemConfigManager().GetIsShowObjectionTypeUrl();
            // With setting "00" the type row is hidden and the content row moves up from Y 376 to
            // 341, into the slot the 36-pixel-high type panel at Y 337 used. In that case
            // objectionType is never assigned here.
            if (isShowObjectionType == "00")
            {
                labelRound15.Text = Consts.GetLangHelperInstance().GetValueByKey("yiyileixing", "异议类型：");
                pnlObjectionType.Visible = false;
                pnlObjectionContent.Location = new Point(pnlObjectionContent.Location.X, 341);
            }
            else
            {
                try
                {
                    // Any failure below, such as a missing setting, is only logged. Entries
                    // already added to dc before the failure stay there, but the combo box is then
                    // left empty.
                    GetConfigFile configFile = new GetConfigFile(ConfigReadAndWriteController.Instance.GetfilePath());
                    string objectionTypes = configFile.GetAppSettingsKeyValue("YiYiType");
                    foreach (string typeItem in objectionTypes.Split(','))
                    {
                        // Example: an entry "A|1" adds key "1" with value "A". An entry without
                        // '|' throws IndexOutOfRangeException. A repeated key makes Dictionary.Add
                        // throw ArgumentException. Both end the loop in the catch block.
                        string[] typeParts = typeItem.Split('|');
                        dc.Add(typeParts[1], typeParts[0]);
                    }
                    // Seeds objectionType with the first key. Setting SelectedIndex below raises
                    // TextChanged, which sets it again from the displayed text.
                    objectionType = dc.Keys.ToArray()[0];
                    if (dc != null && dc.Count > 0)
                    {
                        foreach (KeyValuePair<string, object> item in dc)
                        {
                            ComboBoxItem typeComboItem = new ComboBoxItem(item.Key, item.Value.ToString());
                            comboBox1.Items.Add(typeComboItem);
                        }
                        comboBox1.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("投拆异议--初始化异议类型失败", ex);
                }
            }
        }

        /// <summary>
        /// 提交异议按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSubmitObjection_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous click's data first, so repeated clicks never pile up
                // attachments or keep stale entries.
                if (_attachmentFileList !=null && _attachmentFileList.Count>0)
                {
                    _attachmentFileList.Clear();
                }
                if (_complaintsObjectionInfo !=null)
                {
                    _complaintsObjectionInfo.AttachmentFileList.Clear();
                }
                
                // A new info object is built on every click, so the form handed to the dialog
                // reflects only the current field values.
                _complaintsObjectionInfo = new ComplaintsObjectionInfo();
                _complaintsObjectionInfo.Address = tbxAddress.Text;
                _complaintsObjectionInfo.AttachmentFileList = new List<AttachmentFile>();
                foreach (Control item in flplBottomAttachmentList.Controls)
                {
                    // The exact type comparison skips pnlAddAttachment and anything that is not
                    // precisely a CtrlAddAttachment, including subclasses.
                    if (item.GetType() == typeof(CtrlAddAttachment))
                    {
                        CtrlAddAttachment cat = (CtrlAddAttachment)item;
                        AttachmentFile att = new AttachmentFile();
                        // Without a Tag, a blank AttachmentFile is added instead, so the list
                        // still has one entry for each attachment control.
                        if (cat.Tag!=null)
                        {
                            att = cat.Tag as AttachmentFile;

                        }
                        _complaintsObjectionInfo.AttachmentFileList.Add(att);
                        // The copy takes Id and Ext from the temporary file path, not from the
                        // original name. For a temp file "<guid>.pdf", Id is "<guid>" and Ext is
                        // "pdf" with the dot removed. Name keeps the user's original file name.
                        AttachmentFile file = new AttachmentFile();
                        file.FileType = "01";
                        file.Status = "01";
                        file.Name = Path.GetFileName(att.Name);
                        file.Id = Path.GetFileNameWithoutExtension(att.FullFileName);
                        file.Ext = Path.GetExtension(att.FullFileName).Replace(".", "");
                        file.FullFileName = att.FullFileName;
                        _attachmentFileList.Add(file);
                    }
                }

                // The timestamp uses DateTime.ToString() in the current culture's format, taken
                // when the button is clicked.
                _complaintsObjectionInfo.CreateTime = DateTime.Now.ToString();
                _complaintsObjectionInfo.GrantauthPerson = tbxContact.Text;
                _complaintsObjectionInfo.GrantauthPersonEmail = tbxEmail.Text;
                _complaintsObjectionInfo.GrantauthPersonPhone = tbxPhone.Text;
                _complaintsObjectionInfo.LegalPerson = tbxLegalRepresentative.Text;
                _complaintsObjectionInfo.LegalPersonEmail = tbxLegalEmail.Text;
                _complaintsObjectionInfo.LegalPersonPhone = tbxLegalPhone.Text;
                _complaintsObjectionInfo.ObjectionbasicfactsContent = tbxObjectionMatters.Text;
                _complaintsObjectionInfo.ObjectionGreatNature = "";
                ComboBoxItem cboc = cobObjectionType.SelectedItem as ComboBoxItem;
                if (cboc!=null)
                {
                    _complaintsObjectionInfo.ObjectionMode = cboc.Key.ToString();
                }
                ComboBoxItem cocl = comboBox1.SelectedItem as ComboBoxItem;
                if (cocl != null)
                {
                    _complaintsObjectionInfo.ObjectionType = cocl.Key.ToString();
                }
                StringBuilder sbStage = new StringBuilder();
                StringBuilder sbPackNos = new StringBuilder();
                // Pack controls keep the user's selection order. Children that are not
                // CtrlPacksInfo, such as lblChoosePack, or that carry no PackInfo Tag, are
                // skipped.
                foreach (Control item in flpPackInfoList.Controls)
                {
                    CtrlPacksInfo vvv = item as CtrlPacksInfo;
                    if (vvv!=null && vvv.Tag!=null)
                    {
                        PackInfo p = vvv.Tag as PackInfo;
                        if (p !=null)
                        {
                            sbStage.Append(p.StageId);sbStage.Append(",");
                            sbPackNos.Append(p.PackNo);sbPackNos.Append(",");
                        }
                        
                    }
                }
                if (sbPackNos != null && sbPackNos.ToString() != "")
                {
                    // Drops the trailing comma: "P1,P2," becomes "P1,P2". Replace is limited to
                    // the last character, so inner commas stay.
                    sbPackNos = sbPackNos.Replace(",", "", sbPackNos.Length -1, 1);
                }
                // No stage collected means no pack was chosen. This check runs before CheckData,
                // so a missing pack is reported ahead of any empty field.
                if (sbStage != null && sbStage.ToString() != "")
                {
                   sbStage = sbStage.Replace(",", "", sbStage.Length -1, 1);
                }
                else 
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzebiaoduan","请选择标段"));
                    return;
                }

                _complaintsObjectionInfo.StageIds = sbStage.ToString();
                _complaintsObjectionInfo.PackNos = sbPackNos.ToString(); ;
                _complaintsObjectionInfo.SupplierName = Consts.MeberShip.LoginAccount.OrganizationName != "" ? Consts.MeberShip.LoginAccount.OrganizationName : Consts.MeberShip.LoginAccount.RealName;
                _complaintsObjectionInfo.TenderName = _tenderProjectPacks.TenderName;
                _complaintsObjectionInfo.TenderNo = _tenderProjectPacks.TenderNo;
                _complaintsObjectionInfo.Title = tbxObjectionTitle.Text;
                FrmPutComplaintForCandidate fpc;
                // The dialog opens only when every required field is filled. UploadOver is wired
                // before ShowDialog so the end of the upload reaches UploadOverClick, and the form
                // is disposed once the modal loop returns.
                if (CheckData())
                {
                    fpc = new FrmPutComplaintForCandidate(_tenderProjectPacks,objectionType);
                    fpc.UploadOver += new EventHandler(UploadOverClick);
                    fpc.Init(_complaintsObjectionInfo);
                    fpc.ShowDialog();
                    fpc.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and the user sees no message. This includes a
                // NullReferenceException when Init was never called.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void UploadOverClick(object sender,EventArgs e)
        {
            // Forwards the end of the upload to the host through ReceviceMessage with a null
            // payload. Nothing happens if no one has subscribed.
            if (ReceviceMessage != null)
            {
                ReceviceMessage(null);
            }
        }

        /// <summary>
        /// Checks the fields in on-screen order and stops at the first one that is empty after
        /// trimming, so whitespace-only input counts as empty. It shows a message, moves focus to
        /// that field and returns false. Email format is not checked here; only the Leave handlers
        /// check it.
        /// </summary>
        bool CheckData()
        {
            if (string.IsNullOrEmpty(tbxAddress.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dizhibunengweikong","地址不能为空。"));
                this.ActiveControl = tbxAddress;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxLegalRepresentative.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorenbunengweikong","法定代表人不能为空。"));
                this.ActiveControl = tbxLegalRepresentative;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxLegalPhone.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorendianhuabunengweikong", "法定代表人电话不能为空。"));
                this.ActiveControl = tbxLegalPhone;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxLegalEmail.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorenyouxiangbunengweikong", "法定代表人邮箱不能为空。"));
                this.ActiveControl = tbxLegalEmail;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxContact.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorenbunengweikong", "授权委托人不能为空。"));
                this.ActiveControl = tbxContact;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxPhone.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorendianhuabunengweikong", "授权委托人电话不能为空。"));
                this.ActiveControl = tbxPhone;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxEmail.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorenyouxiangbunengweikong", "授权委托人邮箱不能为空。"));
                this.ActiveControl = tbxEmail;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxObjectionTitle.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("yiyibiaotibunengweikong", "异议标题不能为空。"));
                this.ActiveControl = tbxObjectionTitle;
                return false;
            }
            else if (string.IsNullOrEmpty(cobObjectionType.Text.Trim()))
            {
                // cobObjectionType is a DropDownList with an item selected in Init, so its Text is
                // normally non-empty. comboBox1 is not checked here.
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("yiyileixingbunengweikong", "异议类型不能为空。"));
                this.ActiveControl = cobObjectionType;
                return false;
            }
            else if (string.IsNullOrEmpty(tbxObjectionMatters.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("yiyishixiangbunengweikong", "异议事项不能为空。"));
                this.ActiveControl = tbxObjectionMatters;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 选择标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChoosePack_Click(object sender, EventArgs e)
        {
            // Controls.Find searches all nested controls, so any picker left over from an earlier
            // click is removed before a new one is added. This keeps at most one picker on the
            // panel.
            Control[] cosarray = pnlMain.Controls.Find("CtrlChoosePackInfo", true);
            if (cosarray.Length > 0 && cosarray != null)
            {
                foreach (var item in cosarray)
                {
                    pnlMain.Controls.Remove(item);
                }
            }

            var ctrlChoosePackInfo = new CtrlChoosePackInfo();
            // The -= before += is a no-op on a new instance, and the pair leaves exactly one
            // ChoosePacksOver subscription.
            ctrlChoosePackInfo.ChoosePacks -= new CtrlChoosePackInfo.ChoosePacksHandler(ChoosePacksOver);
            ctrlChoosePackInfo.ChoosePacks += new CtrlChoosePackInfo.ChoosePacksHandler(ChoosePacksOver);
            ctrlChoosePackInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // lblChoosePack sits at Y 1 inside its flow panel, so the picker lands at Y 51, just
            // below the 50-pixel pack row.
            ctrlChoosePackInfo.Location = new System.Drawing.Point(0, lblChoosePack.Location.Y + 50);
            ctrlChoosePackInfo.Name = "ctrlChoosePackInfo";
            ctrlChoosePackInfo.TabIndex = 1;
            ctrlChoosePackInfo.Visible = true;
            // The picker keeps its choices in the list it is handed (it has none of its own): the packs chosen so far.
            ctrlChoosePackInfo.SetChooseOverPackInfos(flpPackInfoList.Controls.OfType<CtrlPacksInfo>().Select(c => (PackInfo)c.Tag).ToList());
            ctrlChoosePackInfo.Init(Consts._tenderProjectPacks);
            // Width is set both before and after adding to pnlMain so the picker's own layout and
            // its final bounds both match this control's width. BringToFront then draws it over
            // the docked panels.
            ctrlChoosePackInfo.ChangeSize(this.Width, ctrlChoosePackInfo.Height);
            pnlMain.Controls.Add(ctrlChoosePackInfo);
            ctrlChoosePackInfo.Size = new System.Drawing.Size(this.Width, ctrlChoosePackInfo.Height);
            ctrlChoosePackInfo.BringToFront();
        }

        /// <summary>
        /// 选择标段取消返回
        /// </summary>
        /// <param name="packInfos"></param>
        private void ChoosePacksOver(List<PackInfo> packInfos)
        {
            // The picker returns the full selection, so the list is rebuilt rather than merged.
            // Panel sizes are reset to the Init baselines before being grown again for each pack.
            flpPackInfoList.Controls.Clear();
            panelFlpPackP.Size = new Size(_panelFlpPackPSize.Width, _panelFlpPackPSize.Height);
            pnlPackSelect.Size = new Size(_panPackSelectSize.Width, _panPackSelectSize.Height);
            panBackMain.Size = new Size(_panelBaseSize.Width, _panelBaseSize.Height);
            foreach (PackInfo item in packInfos)
            {
                CtrlPacksInfo ctrlPackInfo = new CtrlPacksInfo();
                ctrlPackInfo.DelClosePackInfoEvent -= new CtrlPacksInfo.DelClosePackInfo(ctrlPackInfo_DelClosePackInfoEvent);
                ctrlPackInfo.DelClosePackInfoEvent += new CtrlPacksInfo.DelClosePackInfo(ctrlPackInfo_DelClosePackInfoEvent);
                ctrlPackInfo.Size = new System.Drawing.Size(190, ctrlPackInfo.Height);
                ctrlPackInfo.Init(item);

                // Removing lblChoosePack and adding it back after each new pack keeps the
                // choose-label as the last item in the top-down flow.
                flpPackInfoList.Controls.Remove(lblChoosePack);
                flpPackInfoList.Controls.Add(ctrlPackInfo);
                flpPackInfoList.Controls.Add(lblChoosePack);
                // Each pack grows the panels by its height plus 6 pixels of spacing. With a
                // 30-pixel control, three packs add 108 pixels.
                panPackSelectSizeChange(ctrlPackInfo.Height + 6);
            }
        }

        /// <summary>
        ///  删除选择标段后重置pnlPackSelect高度
        /// </summary>
        /// <param name="Height"></param>
        private void ctrlPackInfo_DelClosePackInfoEvent(int Height)
        {
            // Mirrors the growth in ChoosePacksOver with the opposite sign, so adding and then
            // closing a pack of height 30 returns the panels to their earlier height.
            panPackSelectSizeChange(-(Height + 6));
        }

        /// <summary>
        ///  统一处理选择的标段高度变化
        /// </summary>
        /// <param name="Height"></param>
        private void panPackSelectSizeChange(int Height)
        {
            // Only panelFlpPackP and panBackMain change height; pnlPackSelect keeps the size
            // restored in ChoosePacksOver.
            panelFlpPackP.Size = new System.Drawing.Size(panelFlpPackP.Width, panelFlpPackP.Height + Height);
            panBackMain.Size = new System.Drawing.Size(panBackMain.Width, panBackMain.Height + Height);
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            ChooseFile();
        }

        private void ChooseFile()
        {
            try
            {
                // A configured count of 0 or less means no limit. count1 excludes pnlAddAttachment
                // from the children: with a limit of 5 and 5 files there are 6 children, count1 is
                // 5, and the add is refused.
                int count = SettingConfig.SystemConfigManager().GetAttachmentFileCount();
                int count1 = flplBottomAttachmentList.Controls.Count - 1;
                if (count > 0 && (count1 >= count))
                {
                    string message = "最多只可以上传";
                    // GetValueByKey with ref replaces the default Chinese text when a translation
                    // exists, so the message is assembled from translated parts.
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", ref message);
                    string message1 = "个附件！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", ref message1);

                    FrmMessage.ShowModal(message + count.ToString() + message1);
                    return;
                }
                OpenFileDialog ofd = new OpenFileDialog();
                var fileTypes = SettingConfig.SystemConfigManager().GetAttachmentType();
                ofd.Filter = fileTypes;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    String file = ofd.FileName;
                    FileInfo fileinfo = new FileInfo(file);
                    //校验后缀名
                    if (!string.IsNullOrEmpty(fileTypes))
                    {
                        // A filter containing "*.*" allows every type. Otherwise the lowercased
                        // extension, such as ".pdf", must appear somewhere in the filter string.
                        // An extensionless file passes here because Contains("") is true, and the
                        // next check catches it.
                        if (!fileTypes.Contains("*.*") && !fileTypes.Contains(fileinfo.Extension.ToLower()))
                        {
                            string message = "附件格式不正确！";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref message);
                            FrmMessage.ShowModal(message);
                            return;
                        }
                    }
                    if (string.IsNullOrEmpty(fileinfo.Extension.ToLower()))
                    {
                        string message = "不支持添加没有格式的文件！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref message);
                        FrmMessage.ShowModal(message);
                        return;
                    }


                    //校验附件大小
                    int size = SettingConfig.SystemConfigManager().GetAttachmentFileSize();
                    // A configured size of 0 or less skips the total-size check.
                    if (size > 0)
                    {
                        long nowSize = fileinfo.Length;
                        //已添加的附件及文件大小
                        foreach (Control item in flplBottomAttachmentList.Controls)
                        {
                            if (item is CtrlAddAttachment)
                            {
                                var ctrlAdd = item as CtrlAddAttachment;
                                if (ctrlAdd != null)
                                {
                                    // Also re-wires each existing control's delete handler. The -=
                                    // before += keeps it to one subscription however many times
                                    // files are added.
                                    ctrlAdd.DeldeleFileEvent -= new CtrlAddAttachment.DeldeleFile(ctrlAddAttachment_DeldeleFileEvent);
                                    ctrlAdd.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(ctrlAddAttachment_DeldeleFileEvent);
                                    // Sizes are read from the temporary copies, so each file that
                                    // is already listed counts once at its current length.
                                    FileInfo fileInfoExist = new FileInfo(ctrlAdd._att.FullFileName);
                                    var len = fileInfoExist.Length.ToString();
                                    long fileLen;
                                    long.TryParse(len, out fileLen);
                                    if (fileLen > 0)
                                    {
                                        nowSize += fileLen;
                                    }
                                }
                            }
                        }
                        //换算成M
                        nowSize = (nowSize + 1024 * 1024 - 1) / 1024 / 1024;

                        if (size < nowSize)
                        {
                            string message = "报名附件大小不能超过";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref message);
                            FrmMessage.ShowModal(message + size + "M");
                            return;
                        }
                    }

                    String inputName = fileinfo.Name;
                    List<string> nameList = new List<string>();
                    foreach (Control item in flplBottomAttachmentList.Controls)
                    {
                        if (item is CtrlAddAttachment)
                        {
                            var ctrlAdd = item as CtrlAddAttachment;
                            if (ctrlAdd != null)
                            {
                                nameList.Add(ctrlAdd._att.Name);
                            }
                        }
                    }
                    // Duplicates are matched on the file name only, so a same-named file from
                    // another folder is refused too.
                    if (!nameList.Contains(inputName))
                    {
                        // The file is copied to the temp folder under a 32-character GUID name
                        // with its extension; overwrite is true. Size checks and the submit Id
                        // both use that copy, not the user's original path.
                        String tempPath = Path.GetTempPath();
                        string sss = Guid.NewGuid().ToString("N");
                        var tempFileName = tempPath + sss + Path.GetExtension(file);
                        File.Copy(file, tempFileName, true);
                        var cat = new CtrlAddAttachment();
                        cat.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(ctrlAddAttachment_DeldeleFileEvent);
                        AttachmentFile attf = new AttachmentFile();
                        attf.FullFileName = tempFileName;
                        attf.Name = Path.GetFileName(file);
                        attf.Ext = Path.GetExtension(file);
                        attf.Id = Path.GetFileNameWithoutExtension(tempFileName);
                        attf.FileType = "01";
                        attf.Status = "01";
                        cat.Init(attf, "00", "00");
                        // pnlAddAttachment is moved to the end again so the add button always
                        // follows the newest attachment.
                        flplBottomAttachmentList.Controls.Remove(pnlAddAttachment);
                        flplBottomAttachmentList.Controls.Add(cat);
                        flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
                        // Suppresses the horizontal scroll range and scrolls to the bottom so the
                        // newly added attachment is visible.
                        flplBottomAttachmentList.HorizontalScroll.Maximum = 0;
                        flplBottomAttachmentList.AutoScrollPosition = new System.Drawing.Point(0, flplBottomAttachmentList.VerticalScroll.Maximum);
                    }
                    else
                    {
                        string message = "该附件已添加！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref message);
                        FrmMessage.ShowModal(message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a File.Copy error, are both logged and shown to the user with
                // the exception text.
                LogHelper.WriteLog("投诉异议——添加附件失败！" + ex.Message, ex);
                FrmMessage.ShowModal("添加附件失败！" + ex.Message);
            }
        }

        private void ctrlAddAttachment_DeldeleFileEvent(AttachmentFile att)
        {
            // List.Remove deletes the first entry equal to att by AttachmentFile's Equals and does
            // nothing when none is found.
            _attachmentFileList.Remove(att);
        }

        private void panFileListSizeChange(int Height)
        {
            // Adds the same 6-pixel spacing used for the pack rows on top of the given height.
            panFileList.Size = new System.Drawing.Size(panFileList.Width, panFileList.Height + Height + 6);
        }

        private void tbxAddress_TextChanged(object sender, EventArgs e)
        {
            // Shows "length/max", for example "12/50", turning red once the text reaches
            // MaxLength. Until the first edit the label keeps its designer text. The handlers
            // below follow the same pattern for their own boxes.
            labAddress.Text = tbxAddress.Text.Length.ToString() + "/" + tbxAddress.MaxLength.ToString();
            if (tbxAddress.Text.Length == tbxAddress.MaxLength)
            {
                labAddress.ForeColor = Color.Red;
            }
            else 
            {
                labAddress.ForeColor = Color.FromArgb(153, 153, 153) ;
            }
        }

        private void tbxLegalRepresentative_TextChanged(object sender, EventArgs e)
        {
            labLegalRepresentative.Text = tbxLegalRepresentative.Text.Length.ToString() + "/" + tbxLegalRepresentative.MaxLength.ToString();
            if (tbxLegalRepresentative.Text.Length == tbxLegalRepresentative.MaxLength)
            {
                labLegalRepresentative.ForeColor = Color.Red;
            }
            else
            {
                labLegalRepresentative.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxLegalPhone_TextChanged(object sender, EventArgs e)
        {
            // With MaxLength 20, typing the twentieth digit shows "20/20" in red.
            labLegalPhone.Text = tbxLegalPhone.Text.Length.ToString() + "/" + tbxLegalPhone.MaxLength.ToString();
            if (tbxLegalPhone.Text.Length == tbxLegalPhone.MaxLength)
            {
                labLegalPhone.ForeColor = Color.Red;
            }
            else
            {
                labLegalPhone.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxLegalEmail_TextChanged(object sender, EventArgs e)
        {
            labLegalEmail.Text = tbxLegalEmail.Text.Length.ToString() + "/" + tbxLegalEmail.MaxLength.ToString();
            if (tbxLegalEmail.Text.Length == tbxLegalEmail.MaxLength)
            {
                labLegalEmail.ForeColor = Color.Red;
            }
            else
            {
                labLegalEmail.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxContact_TextChanged(object sender, EventArgs e)
        {
            labContactSize.Text = tbxContact.Text.Length.ToString() + "/" + tbxContact.MaxLength.ToString();
            if (tbxContact.Text.Length == tbxContact.MaxLength)
            {
                labContactSize.ForeColor = Color.Red;
            }
            else
            {
                labContactSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxPhone_TextChanged(object sender, EventArgs e)
        {
            labPhoneSize.Text = tbxPhone.Text.Length.ToString() + "/" + tbxPhone.MaxLength.ToString();
            if (tbxPhone.Text.Length == tbxPhone.MaxLength)
            {
                labPhoneSize.ForeColor = Color.Red;
            }
            else
            {
                labPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxEmail_TextChanged(object sender, EventArgs e)
        {
            labEmailSize.Text = tbxEmail.Text.Length.ToString() + "/" + tbxEmail.MaxLength.ToString();
            if (tbxEmail.Text.Length == tbxEmail.MaxLength)
            {
                labEmailSize.ForeColor = Color.Red;
            }
            else
            {
                labEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxLegalEmail_Leave(object sender, EventArgs e)
        {
            if (tbxLegalEmail.Text.Trim() != "")
            {
                Regex reg = new Regex(@"^([\w+-])+(\.[\w+-]+)*@([\w-])+((\.[\w-]+)+)$");
                if (reg.IsMatch(tbxLegalEmail.Text.Trim()) == false)
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxianggeshibuzhengque","邮箱格式不正确"));
                    // Focus returns to the box so the user corrects the address before moving on.
                    // The value itself is kept.
                    tbxLegalEmail.Focus();
                }
            }
        }

        private void tbxEmail_Leave(object sender, EventArgs e)
        {
            if (tbxEmail.Text.Trim() != "")
            {
                // Same pattern and rules as the legal-representative email check, applied to the
                // authorised contact's email.
                Regex reg = new Regex(@"^([\w+-])+(\.[\w+-]+)*@([\w-])+((\.[\w-]+)+)$");
                if (reg.IsMatch(tbxEmail.Text.Trim()) == false)
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxianggeshibuzhengque","邮箱格式不正确"));
                    tbxEmail.Focus();
                }
            }
        }

        private void tbxObjectionTitle_TextChanged(object sender, EventArgs e)
        {
            // The title box allows up to 100 characters, and the counter reaches red at "100/100".
            labObjectionTitle.Text = tbxObjectionTitle.Text.Length.ToString() + "/" + tbxObjectionTitle.MaxLength.ToString();
            if (tbxObjectionTitle.Text.Length == tbxObjectionTitle.MaxLength)
            {
                labObjectionTitle.ForeColor = Color.Red;
            }
            else
            {
                labObjectionTitle.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxObjectionMatters_TextChanged(object sender, EventArgs e)
        {
            // The matters box allows up to 500 characters, so the counter turns red at "500/500".
            labObjectionMatters.Text = tbxObjectionMatters.Text.Length.ToString() + "/" + tbxObjectionMatters.MaxLength.ToString();
            if (tbxObjectionMatters.Text.Length == tbxObjectionMatters.MaxLength)
            {
                labObjectionMatters.ForeColor = Color.Red;
            }
            else
            {
                labObjectionMatters.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. Focus moves to the next field, and Handled stops the multiline
            // box from inserting a line break. The handlers below chain in order: address, legal
            // representative, legal phone, legal email, contact, phone, email, title, type,
            // matters.
            if (e.KeyChar == 13)
            {
                tbxLegalRepresentative.Focus();
                e.Handled = true;
            }
        }

        private void tbxLegalRepresentative_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxLegalPhone.Focus();
                e.Handled = true;
            }
        }

        private void tbxLegalPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxLegalEmail.Focus();
                e.Handled = true;
            }
        }

        private void tbxLegalEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxContact.Focus();
                e.Handled = true;
            }
        }

        private void tbxContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxPhone.Focus();
                e.Handled = true;
            }
        }

        private void tbxPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxEmail.Focus();
                e.Handled = true;
            }
        }

        private void tbxEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbxObjectionTitle.Focus();
                e.Handled = true;
            }
        }

        private void tbxObjectionTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cobObjectionType.Focus();
                e.Handled = true;
            }
        }

        private void cobObjectionType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Last link in the Enter chain: it moves focus from the type combo box into the
            // matters box, where Enter is not intercepted.
            if (e.KeyChar == 13)
            {
                tbxObjectionMatters.Focus();
                e.Handled = true;
            }
        }

        #region IProjectDetails 成员

        public bool IsBusy
        {
            // The IProjectDetails properties and SendMessage throw NotSupportedException, so a
            // host that reads them through the interface gets that exception.
            get { throw new NotSupportedException(); }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string PluginName
        {
            get { throw new NotSupportedException(); }
        }
        /// <summary>
        /// Raised with a null payload by UploadOverClick once the submission dialog reports the
        /// upload is over.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        #endregion IProjectDetails 成员

        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            throw new NotSupportedException();
        }

        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            // Reverse lookup from displayed text to key. If several values share the text, the
            // last match wins; with no match objectionType keeps its previous value.
            foreach(KeyValuePair<string,object> item in dc)
            {
                if(item.Value.ToString() == comboBox1.Text)
                {
                   objectionType = item.Key;
                }
            }
        }

        //异议类型
        public string objectionType;

        /// <summary>
        /// Replaced on each submit click after its old attachment list has been cleared.
        /// </summary>
        private ComplaintsObjectionInfo _complaintsObjectionInfo;
        /// <summary>
        /// Set by Init; the submit handler reads TenderName and TenderNo from it.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;

        private void CtrlSubmitComplaintForCandidate_Load(object sender, EventArgs e)
        {
            #region 多语言
            // Applies translations with the designer's Chinese text as fallback when the control
            // first loads.
            label3.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_label3", "标段(包)");
            lblChoosePack.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_lblChoosePack", "选择标段");

            labelRound8.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound8", "异议人");
            labelRound4.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound4", "地址");
            labelRound5.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound5", "法人");
            labelRound10.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound10", "电话");
            labelRound13.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound13", "邮箱");

            labelRound7.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound7", "委托人");
            // The authorised contact's phone and email labels reuse the legal-representative keys,
            // so both rows always show the same wording.
            labelRound11.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound10", "电话");
            labelRound12.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound13", "邮箱");

            labelRound17.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound17", "异议标题");
            labelRound16.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound16", "问题类型");
            labelRound3.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound3", "异议类型");
            // When Load fires after Init, this replaces the text Init gave labelRound15 in the
            // hidden-type case.
            labelRound15.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound15", "异议事项");

            label5.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_label5", "附件列表");
            lblAddAttachment.Text = Consts.GetLangHelperInstance().GetValueByKey("tianjiafujian", "    添加附件");

            lblSubmitObjection.Text = Consts.GetLangHelperInstance().GetValueByKey("qugaizhangtijiao", "去盖章提交");
            #endregion
        }
    }
}
