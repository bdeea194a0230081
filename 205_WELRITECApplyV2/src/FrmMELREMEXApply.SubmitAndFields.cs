/*
 * Collects a sign-up's contact details, pack choices and attachments on this form, submits them,
 * and lets the user review earlier sign-ups or reopen one for editing. SubmitResult joins the
 * selected pack codes, stage ids, organisation codes and attachment file ids into comma-separated
 * strings and passes them to _frmMainControl. The tag on btnApply chooses between a new and an
 * update submission, and isComboApply chooses between a plain and a combo call. Those lists are
 * kept by other handlers here: cbSelectAll_CheckedChanged maintains _packCodeList and
 * _packStageIdList, lblAttachment_Click and ctrl_delAttachmentEvent maintain _attachementList, and
 * olvApplyInfo_CellClick reloads the history id and org code lists from a chosen row. Leave and
 * KeyDown handlers check the contact fields and move focus through them with Enter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmMELREMEXApply : FrmTemplate
    {

      #region 线程响应
      /// <summary>
      /// 提交报名完成回调函数
      /// </summary>
      private void SubmitResult()
      {
          // All three strings stay empty unless a branch below fills them, and they are passed to
          // the service as they are.
          System.String packCodes = "";
          System.String packStageIds = "";
          System.String orgCodes="";
          // Organisation codes are only built for a combo sign-up. For two codes "A" and "B" the
          // builder holds "A,B,", and the Substring drops the trailing comma to give "A,B". The
          // Count check keeps Substring from running on an empty string.
          if (isComboApply)
          {
              if (_orgCodeList != null && _orgCodeList.Count > 0)
              {
                  System.Text.StringBuilder orgCodeBuilder = new System.Text.StringBuilder();

                  foreach (string orgCode in _orgCodeList)
                  {
                      string orgCodeTmp = orgCode;
                      orgCodeBuilder.Append(orgCodeTmp);
                      orgCodeBuilder.Append(",");
                  }
                  orgCodes = orgCodeBuilder.ToString();
                  orgCodes = orgCodes.Substring(0, orgCodes.Length - 1);
              }
          }
          // An update resubmits an existing sign-up. Its pack codes and stage ids come from
          // GetUpDateinfo through out parameters rather than from the current check-box selection.
          if (btnApply.Tag.ToString() == "Update")//更新报名
          {
              GetUpDateinfo(out packCodes, out packStageIds);
          }
          else
          {
              // With packs, the checked pack codes are joined in list order. For example, "P1" and
              // "P2" become "P1,P2".
              if (_bulletinInfo.HasPack)
              {
                  StringBuilder str = new StringBuilder();
                  foreach (string p in _packCodeList)
                  {
                      string pTmp = p;
                      str.Append(pTmp);
                      str.Append(",");
                  }
                  packCodes = str.ToString();
                  packCodes = packCodes.Substring(0, packCodes.Length - 1);//包编码

                  // Stage ids are joined the same way, but only when any were collected, so
                  // packStageIds can stay empty while packCodes is set.
                  if (_packStageIdList != null && _packStageIdList.Count > 0)
                  {
                      StringBuilder stageIdBuilder = new StringBuilder();

                      foreach (string stageId in _packStageIdList)
                      {
                          string stageIdTmp = stageId;
                          stageIdBuilder.Append(stageIdTmp);
                          stageIdBuilder.Append(",");
                      }
                      packStageIds = stageIdBuilder.ToString();
                      packStageIds = packStageIds.Substring(0, packStageIds.Length - 1);//阶段ID
                  }
              }
              else
              {
                  // A bulletin without packs sends the first pack entry's code and stage id, and
                  // only when that code is non-empty. Otherwise both strings stay empty.
                  if (_bulletinInfo.PackInfoList != null && _bulletinInfo.PackInfoList.Count > 0 && !string.IsNullOrEmpty(_bulletinInfo.PackInfoList[0].PackCode))
                  {
                      packStageIds = _bulletinInfo.PackInfoList[0].StageId; //阶段ID
                      packCodes = _bulletinInfo.PackInfoList[0].PackCode; //包编码
                  }
              }
          }

          // The trimmed contact fields are stored through ApplyUser.SaveApplyUser before
          // submission, so they are saved whether or not the submit below succeeds.
          ApplyUser applyPerson = new ApplyUser();
          applyPerson.Address = txtAddress.Text.Trim();
          applyPerson.Telephone = txtTelephone.Text.Trim();
          applyPerson.Email = txtMail.Text.Trim();
          applyPerson.IDNumber = txtID.Text.Trim();
          applyPerson.UserName = txtlink.Text.Trim();
          applyPerson.UserPhoneNumber = txtTel.Text.Trim();
          ApplyUser.SaveApplyUser(applyPerson);

          string strError = "";
           bool isSuccess = false;
          string attchemts = "";
          // Attachment file ids from an earlier sign-up are joined with commas and no trailing
          // comma. For example, "11", "12" and "13" give "11,12,13". These are the ids
          // olvApplyInfo_CellClick loaded, minus any that ctrl_delAttachmentEvent removed.
          if (_historyAttenchmentIdList != null && _historyAttenchmentIdList.Count > 0)
          {
              attchemts = _historyAttenchmentIdList[0];
              for (int i = 1; i < _historyAttenchmentIdList.Count; i++)
              {
                  attchemts += ",";
                  attchemts += _historyAttenchmentIdList[i];
              }
          }
          // Combo attachment ids are joined the same way. The plain, non-combo calls below do not
          // send this string.
          string comboAttchemts = "";
          if (_historyComboAttenchmentIdList != null && _historyComboAttenchmentIdList.Count > 0)
          {
              comboAttchemts = _historyComboAttenchmentIdList[0];
              for (int i = 1; i < _historyComboAttenchmentIdList.Count; i++)
              {
                  comboAttchemts += ",";
                  comboAttchemts += _historyComboAttenchmentIdList[i];
              }
          }
          // In update mode the contact details come from _ApplyDetailInfo, the row picked in
          // olvApplyInfo_CellClick, not from the text boxes. A new sign-up sends the values just
          // read into applyPerson.
          if (btnApply.Tag.ToString() == "Update")//更新报名
          {
            // The combo call takes two more arguments than the plain one: the combo attachment ids
            // and the organisation codes.
            if (isComboApply)
            {
              isSuccess =  _frmMainControl.SubmitProjectComboApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, packCodes, packStageIds, this._ApplyDetailInfo.Linker, this._ApplyDetailInfo.IDcard, this._ApplyDetailInfo.Email, this._ApplyDetailInfo.LinkTel, this._ApplyDetailInfo.ZipCode, this._ApplyDetailInfo.Address, this._bulletinInfo.BulletinType, attchemts, comboAttchemts, orgCodes, ref strError,_ApplyDetailInfo.Telephone);
            }
            else
            {
              isSuccess = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, packCodes, packStageIds, this._ApplyDetailInfo.Linker, this._ApplyDetailInfo.IDcard, this._ApplyDetailInfo.Email, this._ApplyDetailInfo.LinkTel, this._ApplyDetailInfo.ZipCode, this._ApplyDetailInfo.Address, this._bulletinInfo.BulletinType, attchemts, ref strError, _ApplyDetailInfo.Telephone);
                
            }
          }
          else
          {
              if (isComboApply)
              {
                
                  isSuccess = _frmMainControl.SubmitProjectComboApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, packCodes, packStageIds, applyPerson.UserName, applyPerson.IDNumber, applyPerson.Email, applyPerson.UserPhoneNumber, applyPerson.ZipCode, applyPerson.Address, this._bulletinInfo.BulletinType, attchemts, comboAttchemts, orgCodes, ref strError, applyPerson.Telephone);
              }
              else
              {
                  isSuccess = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, packCodes, packStageIds, applyPerson.UserName, applyPerson.IDNumber, applyPerson.Email, applyPerson.UserPhoneNumber, applyPerson.ZipCode, applyPerson.Address, this._bulletinInfo.BulletinType, attchemts, ref strError,applyPerson.Telephone);
                 
              }
          }

          // Controls are changed through Invoke, which runs the lambda on the thread that owns the
          // form. The upload panel is hidden and SetDoingOrDidUI(true) is applied before the
          // outcome is checked, so this happens on failure as well as success.
          this.Invoke(new MethodInvoker(() =>
          {
              pnlUpload.Visible = false;
              SetDoingOrDidUI(true);
          }));

          // On failure the service's own message is shown if it set one, otherwise a generic
          // failure text, and the form stays open.
          if (!isSuccess)//提交报名信息失败
          {
              if (string.IsNullOrEmpty(strError))
              {
                  FrmMessage.Show("报名信息提交失败！");
              }
              else
              {
                  FrmMessage.Show(strError);
              }
              return;
          }

          // After success the bulletin's sign-up list is fetched again, so IsSignUp on
          // _tenderProjectPacks can take the new AuditStatus. A null or empty result leaves the
          // packs unchanged.
          if (this._tenderProjectPacks != null)
          {
              string strErr = "";
              _applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, ref strErr);
              if (_applyInfoList != null && _applyInfoList.Count > 0)
              {
                  // Without packs, the first returned entry's status is applied to the whole
                  // project.
                  if (!_bulletinInfo.HasPack)
                  {
                      _tenderProjectPacks.IsSignUp = _applyInfoList[0].AuditStatus;
                  }
                  else
                  {
                  // With packs, each returned entry's packs are matched by PackCode against the
                  // project's packs. If two entries list the same pack, the later entry's status
                  // is the one kept.
                  for (int m = 0; m < _applyInfoList.Count;m++)
                  {
                    for (int n = 0; n < _applyInfoList[m].PackInfoList.Count;n++)
                    {
                      for (int o = 0; o < _tenderProjectPacks.PackInfoList.Count;o++)
                      {
                        if (_tenderProjectPacks.PackInfoList[o].PackCode == _applyInfoList[m].PackInfoList[n].PackCode) 
                        {
                            _tenderProjectPacks.PackInfoList[o].IsSignUp = _applyInfoList[m].AuditStatus;
                        }
                      }
                    }
                    
                  }
               }
              }

          }
          // The success message is shown first, and then the form closes with DialogResult.OK so
          // the caller can see that the submission went through.
          FrmMessage.Show("报名信息提交成功！");

          MethodInvoker action = () =>
              {
                  this.DialogResult = DialogResult.OK;
                  this.Close();
              };

          this.Invoke(action);

      }
      #endregion

      #region 验证函数
      /// <summary>
      /// 联系人验证
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtlink_TextChanged(object sender, EventArgs e)
      {
          // A trimmed name that exactly equals a stored user's UserName fills the other contact
          // fields from that user and moves focus to the apply button. Only the first match is
          // used.
          if (_userList != null && _userList.Count > 0)
          {
              string userName = txtlink.Text.Trim();
              foreach (ApplyUser user in _userList)
              {
                  if (userName == user.UserName)
                  {
                      txtAddress.Text = user.Address;
                      txtTelephone.Text = user.Telephone;
                      txtID.Text = user.IDNumber;
                      txtMail.Text = user.Email;
                      txtTel.Text = user.UserPhoneNumber;
                      btnApply.Select();
                      break;
                  }
              }
          }
      }
      private void txtlink_Leave(object sender, EventArgs e)
      {
          // Each Leave handler shows its field's star and hint labels when the check fails and
          // hides both when it passes. The empty test uses trimmed text.
          if (txtlink.Text.Trim() == "")
          {
              lblLinkStart.Visible = true;
              lblLinkHint.Visible = true;
              lblLinkHint.Text = "联系人不能为空";
          }
          else
          {
              lblLinkStart.Visible = false;
              lblLinkHint.Visible = false;
          }
      }
      /// <summary>
      /// 手机验证
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtTel_Leave(object sender, EventArgs e)
      {
          // The format test applies the tel expression to the untrimmed text, so leading or
          // trailing spaces take part in the match.
          if (txtTel.Text.Trim() == "")
          {
              lblLinkTelStar.Visible = true;
              lblLinkTelHint.Visible = true;
              lblLinkTelHint.Text = "手机号码不能为空";
          }

          else if (System.Text.RegularExpressions.Regex.IsMatch(txtTel.Text, tel))
          {
              lblLinkTelStar.Visible = false;
              lblLinkTelHint.Visible = false;
          }
          else
          {
              lblLinkTelStar.Visible = true;
              lblLinkTelHint.Visible = true;
              lblLinkTelHint.Text = "手机号码格式不正确";
          }
      }
      /// <summary>
      /// 邮箱验证
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtMail_Leave(object sender, EventArgs e)
      {
          // Same pattern as the mobile check, using the mail expression.
          if (txtMail.Text.Trim() == "")
          {
              lblMailStar.Visible = true;
              lblMailHint.Visible = true;
              lblMailHint.Text = "邮箱不能为空";
          }
          else if (System.Text.RegularExpressions.Regex.IsMatch(txtMail.Text, mail))
          {
              lblMailStar.Visible = false;
              lblMailHint.Visible = false;
          }
          else
          {
              lblMailStar.Visible = true;
              lblMailHint.Visible = true;
              lblMailHint.Text = "邮箱格式不正确";
          }
      }
      /// <summary>
      /// 身份证验证
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtID_Leave(object sender, EventArgs e)
      {
          // Same pattern, using the id expression.
          if (txtID.Text.Trim() == "")
          {
              lblIDStar.Visible = true;
              lblIDHint.Visible = true;
              lblIDHint.Text = "身份证号不能为空";
          }
          else if (System.Text.RegularExpressions.Regex.IsMatch(txtID.Text, id))
          {
              lblIDStar.Visible = false;
              lblIDHint.Visible = false;
          }
          else
          {
              lblIDStar.Visible = true;
              lblIDHint.Visible = true;
              lblIDHint.Text = "身份证格式不正确";
          }
      }

      private void txtTelephone_Leave(object sender, EventArgs e)
      {
          // Same pattern, using the telephone expression.
          if (txtTelephone.Text.Trim() == "")
          {
              lblTelephoneStar.Visible = true;
              lblTelephoneHint.Visible = true;
              lblTelephoneHint.Text = "固定电话不能为空";
          }
          else if (System.Text.RegularExpressions.Regex.IsMatch(txtTelephone.Text, telephone))
          {
              lblTelephoneStar.Visible = false;
              lblTelephoneHint.Visible = false;
          }
          else
          {
              lblTelephoneStar.Visible = true;
              lblTelephoneHint.Visible = true;
              lblTelephoneHint.Text = "固定电话格式不正确";
          }
      }

      private void txtTelephone_KeyDown(object sender, KeyEventArgs e)
      {
          // Enter here keeps focus on txtTelephone itself.
          if (e.KeyCode == Keys.Return)
          {
              this.txtTelephone.Focus();
          }
      }
      #endregion

      #region 快捷键
      /// <summary>
      /// Enter moves focus along txtlink, txtTel, txtMail and txtID. Separately, txtZipCode leads
      /// to txtAddress and txtAddress to the apply button.
      /// </summary>
      private void txtlink_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Return)
          {
              this.txtTel.Focus();
          }
      }

      private void txtTel_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Return)
          {
              this.txtMail.Focus();
          }
      }

      private void txtMail_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Return)
          {
              this.txtID.Focus();
          }
      }
      /// <summary>
      /// 地址回车事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtAddress_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Return)
          {
              // Select moves focus to the apply button without clicking it.
              this.btnApply.Select();
          }
      }
      #endregion

      #region 标段信息
      /// <summary>
      /// 全选
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
      {
          // Only enabled pack check boxes follow the select-all state. Disabled ones keep their
          // value, and their codes stay in the lists as they were.
          foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
          {
              if (ctrl.cbPackInfo.Enabled)
              {
                  // The per-pack handler is detached while Checked is set, so
                  // cbPackInfo_CheckedChanged does not fire for each box. The lists are updated
                  // directly below instead, and then the handler is attached again.
                  ctrl.cbPackInfo.CheckedChanged -= new EventHandler(cbPackInfo_CheckedChanged);
                  ctrl.cbPackInfo.Checked = cbSelectAll.Checked;
                  ctrl.cbPackInfo.CheckedChanged += new EventHandler(cbPackInfo_CheckedChanged);

                  // The box's Tag holds the PackBaseInfo whose PackCode and StageId are added or
                  // removed.
                  PackBaseInfo packInfoTmp = ctrl.cbPackInfo.Tag as PackBaseInfo;
                  string tmp = packInfoTmp.PackCode;
                  string stageId = packInfoTmp.StageId;
                  // The Contains checks keep each code and stage id at most once, so repeating
                  // select-all adds no duplicates.
                  if (ctrl.cbPackInfo.Checked)
                  {
                      if (!_packCodeList.Contains(tmp))
                      {
                          _packCodeList.Add(tmp);
                      }
                      if (!_packStageIdList.Contains(stageId))
                      {
                          _packStageIdList.Add(stageId);
                      }
                  }
                  else
                  {
                      if (_packCodeList.Contains(tmp))
                      {
                          _packCodeList.Remove(tmp);
                      }
                      if (_packStageIdList.Contains(stageId))
                      {
                          _packStageIdList.Remove(stageId);
                      }
                  }
              }
          }
      }
      #endregion

      private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
      {

      }

      #region 附件上传
      /// <summary>
      /// 附件上传
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lblAttachment_Click(object sender, EventArgs e)
      {
          //限制附件个数
          int applyFileCountLimit = SettingConfig.SystemConfigManager().GetApplyFileCountLimit();
          // The count covers every control in flowAttachment, both newly picked files and files
          // from an earlier sign-up. A limit of zero or less means no limit. With a limit of 3 and
          // three controls shown, the picker is not opened.
          int currentFileCount = flowAttachment.Controls.Count;
          if (applyFileCountLimit > 0)
          {
              if (currentFileCount >= applyFileCountLimit)
              {
                  FrmMessage.ShowModal("最多只可以上传" + applyFileCountLimit.ToString()+"个附件！");
                  return;
              }
          }
          
          // The configured filter is checked again after the dialog closes, because a file name
          // typed into the dialog does not have to match the filter.
          OpenFileDialog of = new OpenFileDialog();
          string applyFilter = SettingConfig.SystemConfigManager().GetApplyFileTypeLimit();//附件格式限制
          of.Filter=applyFilter;
          if (of.ShowDialog() == DialogResult.OK)
          {
              string paths = of.FileName;
              // FileInfo supplies the extension, with its leading dot, and the length used by the
              // checks below.
              FileInfo fileInfo = new FileInfo(paths);
              if (!string.IsNullOrEmpty(applyFilter))
              {
                  // A filter that contains "*.*" accepts any extension. Otherwise the file's
                  // extension, such as ".pdf", must match one pattern of the filter, ignoring case.
                  if (!applyFilter.Contains("*.*") && !Array.Exists(applyFilter.Split('|', ';'), p => string.Equals(p.Trim(), "*" + fileInfo.Extension, StringComparison.OrdinalIgnoreCase)))
                  {
                      FrmMessage.ShowModal("附件格式不正确！");
                     return;
                  }
              }
              // A file with no extension is rejected even when the filter allowed it, for example
              // under "*.*".
              string ex = fileInfo.Extension;
              if (string.IsNullOrEmpty(ex))
              {
                  FrmMessage.ShowModal("不支持添加没有格式的文件！");
                  return;
              }
              // The size check adds the new file's length to the FileSize of every attachment
              // shown. A size that fails to parse, or is not positive, adds nothing. A limit of
              // zero or less skips the check.
              int totalFileSizeLimit = SettingConfig.SystemConfigManager().GetApplyTotalFileSizeLimit();
              if (totalFileSizeLimit > 0)
              {
                  long totalFileSize = fileInfo.Length;
                  foreach (System.Windows.Forms.Control ctrlTmp in flowAttachment.Controls)
                  {
                      if (ctrlTmp is WELRITEC.ApplyV2.Controls.CtrlAttachmentUp)
                      {
                          WELRITEC.ApplyV2.Controls.CtrlAttachmentUp itemUp = ctrlTmp as WELRITEC.ApplyV2.Controls.CtrlAttachmentUp;
                          string fileSizeTmp = itemUp.FileSize;
                          long sizeTmp;
                          long.TryParse(fileSizeTmp, out sizeTmp);
                          if (sizeTmp > 0)
                          {
                              totalFileSize += sizeTmp;
                          }
                      }
                      else if (ctrlTmp is WELRITEC.ApplyV2.Controls.CtrlAttachmentDown)
                      {
                          WELRITEC.ApplyV2.Controls.CtrlAttachmentDown itemUp = ctrlTmp as WELRITEC.ApplyV2.Controls.CtrlAttachmentDown;
                          string fileSizeTmp = itemUp.FileSize;
                          long sizeTmp;
                          long.TryParse(fileSizeTmp, out sizeTmp);
                          if (sizeTmp > 0)
                          {
                              totalFileSize += sizeTmp;
                          }
                      }
                  }
                  // Converts to whole megabytes, rounded up. For example, 10,900,000 bytes gives
                  // 11, which fails a limit of 10.
                  totalFileSize = (totalFileSize + 1024 * 1024 - 1) / 1024 / 1024;
                  if (totalFileSizeLimit < totalFileSize)
                  {
                      FrmMessage.ShowModal("报名附件大小不能超过" + totalFileSizeLimit + "M");
                      return;
                  }
              }

              // Files are compared by full path, so picking the same file twice is refused. The
              // new control is wired to ctrl_delAttachmentEvent, and its length is stored as text
              // for later size totals.
              string path = fileInfo.FullName;
              if (!_attachementList.Contains(path))
              {
                  WELRITEC.ApplyV2.Controls.CtrlAttachmentUp ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentUp(path);
                  ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                  ctrl.FileSize = fileInfo.Length.ToString();
                  flowAttachment.Controls.Add(ctrl);
                  _attachementList.Add(path);
                  
              }
              else
              {
                  FrmMessage.Show("该附件已添加！");
              }

          }
      }

      private void ctrl_delAttachmentEvent(object sender, EventArgs e)
      {
          // The sender is either a new upload control or a control for a file from an earlier
          // sign-up. Any other sender is ignored.
          System.Windows.Forms.Control obj = null;
          if (sender is WELRITEC.ApplyV2.Controls.CtrlAttachmentUp)
          {
              obj = sender as WELRITEC.ApplyV2.Controls.CtrlAttachmentUp;
          }
          else if (sender is WELRITEC.ApplyV2.Controls.CtrlAttachmentDown)
          {
              obj = sender as WELRITEC.ApplyV2.Controls.CtrlAttachmentDown;
          }
          if (obj != null)
          {
              // A string Tag is treated as a local path and removed from _attachementList. An
              // AttachmentFile Tag also has its FileId removed from _historyAttenchmentIdList, so
              // SubmitResult no longer sends that id.
              if (obj.Tag is string)
              {
                  string tmp = obj.Tag as string;
                  if (_attachementList.Contains(tmp)) _attachementList.Remove(tmp);
              }
              if (obj.Tag is AttachmentFile)
              {
                  AttachmentFile file = obj.Tag as AttachmentFile;
                  string tmp = file.FullFileName;
                  if (_attachementList.Contains(tmp)) _attachementList.Remove(tmp);
                  string fileId = file.FileId;
                  if (_historyAttenchmentIdList.Contains(file.FileId))
                  {
                      _historyAttenchmentIdList.Remove(file.FileId);
                  }
              }
              // The control is removed only from flowAttachment. Combo attachments are wired to
              // ctrl_delComboAttachmentEvent instead.
              flowAttachment.Controls.Remove(obj);
          }
      }


      /// <summary>
      /// 初始化报名信息列表
      /// </summary>
      /// <param name="applyList"></param>

      private void InitionGridApplyInfo(List<WELRITEC.ApplyService.Model.ApplyInfo> applyList)
      {
          // The first pass checks whether any shown row has AuditStatus "02". It stops at the
          // first such row, so isFailApply ends true if one exists and false otherwise, including
          // for an empty list.
          this.olvApplyInfo.ClearObjects();
          bool isFailApply = false;
          foreach (WELRITEC.ApplyService.Model.ApplyInfo applyInfo in applyList)
          {
              WELRITEC.ApplyService.Model.ApplyInfo newApply = applyInfo;
              if (newApply.ComboApplyType == "02")
              {//组合报名过程升级状态，暂不显示
                  continue;
              }
              Model.ApplyDetailInfo item = new ApplyDetailInfo();
              item.CopyValue(newApply, this._bulletinInfo);
              if (item.AuditStatus == "02")
              {
                  isFailApply = true;
                  break;
              }
              isFailApply = false;

          }

          // The second pass numbers shown rows from 1 in Xh, and skipped entries take no number.
          // With three entries where the middle one has ComboApplyType "02", the shown rows get 1
          // and 2.
          int nIndex = 0;
          foreach (WELRITEC.ApplyService.Model.ApplyInfo applyInfo in applyList)
          {
              WELRITEC.ApplyService.Model.ApplyInfo newApply = applyInfo;
              if (newApply.ComboApplyType == "02")
              {//组合报名过程升级状态，暂不显示
                  continue;
              }


              nIndex++;

              Model.ApplyDetailInfo item = new ApplyDetailInfo();
              item.CopyValue(newApply, this._bulletinInfo);
              item.Xh = nIndex.ToString();
              this.olvApplyInfo.AddObject(item);
          }
          // When no row has status "02", the audit opinion column's width is added to the pack
          // name column. Its minimum and maximum widths are then set to zero so it stays
          // collapsed.
          if (isFailApply==false)
          {
              this.olvPackName.Width = olvPackName.Width + olvAuditOpinion.Width;
              this.olvAuditOpinion.MaximumWidth = 0;
              this.olvAuditOpinion.MinimumWidth = 0;     
          }
 
      }

        #endregion


      private void txtZipCode_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Return)
          {
              this.txtAddress.Focus();
          }
      }

      private void olvApplyInfo_SelectedIndexChanged(object sender, EventArgs e)
      {
          System.String strSelectIndex = this.olvApplyInfo.SelectedIndex.ToString();
          // The handler returns when no row is selected or when the same row object is selected
          // again, so the fields are not refilled needlessly.
          if (((FastObjectListView)sender).SelectedItem == null) return;
          // Each row object is an ApplyDetailInfo, as added by InitionGridApplyInfo.
          ApplyDetailInfo objTag = (ApplyDetailInfo)((FastObjectListView)sender).SelectedItem.RowObject;
          if (this._currrentObj != null)
          {
              if (this._currrentObj == objTag)
                  return;
          }
          this._currrentObj = objTag;
          // Rows with organisation entries switch the form to its combo layout.
          if (objTag.OrgBaseInfoList != null && objTag.OrgBaseInfoList.Count > 0)
          {
              UpdateComboUI(true);
          }
          else
          {
              UpdateComboUI(false);
          }
          UpdateTxtBox(false);
          try
          {

              lblPackCurrent.Text = "当前"+ _packCallName + "："+objTag.PackName;
              txtlink.Text = objTag.Linker;
              txtTel.Text = objTag.LinkTel;
              txtTelephone.Text = objTag.Telephone;
              txtMail.Text = objTag.Email;
              txtID.Text = objTag.IDcard;
              txtAddress.Text = objTag.Address;

              // The local path lists and the attachment panels are cleared before they are rebuilt
              // from the selected row.
              this._attachementList.Clear();
              this._ComboattachementList.Clear();
              this.flowAttachment.Controls.Clear();
              // These controls are built with the last argument false and no delete handler.
              // olvApplyInfo_CellClick builds them with true and wires deletion.
              if (objTag.AttachmentFileList != null && objTag.AttachmentFileList.Count > 0)
              {
                  foreach (AttachmentFile file in objTag.AttachmentFileList)
                  {
                      AttachmentFile attFile = file;
                      WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attFile, objTag, false);
                      flowAttachment.Controls.Add(ctrl);
                  }
              }

              this.flowLayoutPanelComboFile.Controls.Clear();
              if (objTag.ComboFileList != null && objTag.ComboFileList.Count > 0)
              {
                  foreach (AttachmentFile file in objTag.ComboFileList)
                  {
                      AttachmentFile attFile = file;
                      WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attFile, objTag, false);
                      flowLayoutPanelComboFile.Controls.Add(ctrl);
                  }
              }
              this.flowLayoutPanelCombo.Controls.Clear();
              if (objTag.OrgBaseInfoList != null && objTag.OrgBaseInfoList.Count > 0)
              {
                  // The loop starts at 1, so the first organisation gets no CtrlAddCombo control.
                  // With three entries, only the second and third are shown.
                  for (int i = 1; i < objTag.OrgBaseInfoList.Count;i++ )
                  {
                      WELRITEC.ApplyV2.Controls.CtrlAddCombo ctrl=new WELRITEC.ApplyV2.Controls.CtrlAddCombo(objTag.OrgBaseInfoList[i]);
                      flowLayoutPanelCombo.Controls.Add(ctrl);
                  }
              }
          }
          catch (System.Exception ex)
          {
              // An exception part-way through leaves the fields filled so far in place, and is
              // only logged.
              Comm.Library.LogHelper.WriteLog("获取报名信息失败", ex);
          } 
      }


      /// <summary>
      /// 报名协议弹出框
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lblAcceptAgreement_Click(object sender, EventArgs e)
      {
        // The notice dialog is modal and is disposed when it closes.
        using (FrmNotice frmNotice = new FrmNotice())
        {
          frmNotice.ShowDialog();
        }
      }

      private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
      {
        // Checking the agreement box enables the apply button with a blue back colour and opens
        // the agreement dialog. Unchecking it disables the button and turns it grey.
        if (cbAcceptAgreement.Checked)
        { 
          this.btnApply.BackColor = System.Drawing.Color.FromArgb(0, 137, 229);
          this.btnApply.Enabled = true;
          lblAcceptAgreement_Click(null,null);
        }
        else
        {
          this.btnApply.Enabled = false;
          this.btnApply.BackColor = System.Drawing.Color.DarkGray;
        }
      }

      #region 审核意见
      private void lblAuditOption_MouseEnter(object sender, EventArgs e)
      {
      }


      private void lblAuditOption_MouseLeave(object sender, EventArgs e)
      {
          // Leaving the label hides the cmsAuditOption menu.
          cmsAuditOption.Visible = false;
      }


      /// <summary>
      /// 鼠标左键单击
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void lblAuditOption_Click(object sender, EventArgs e)
      {
          // The tooltip shows the audit opinion of the first entry in _applyInfoList, whichever
          // row is selected. An empty opinion sets no tooltip.
          string strAuditOption = this._applyInfoList[0].AuditOpinion;
          if (!string.IsNullOrEmpty(strAuditOption))
          {
              this.toolTip1.SetToolTip(sender as Control, strAuditOption);
          }
      }
      #endregion

      private void txtCAApplyCode_Leave(object sender, EventArgs e)
      {
          // defaultWord acts as a grey placeholder. Leaving the box empty restores it in silver,
          // and any other text is shown in black.
          if (txtCAApplyCode.Text.Trim().Length == 0 || txtCAApplyCode.Text == defaultWord)
          {
              this.txtCAApplyCode.Text = defaultWord;
              this.txtCAApplyCode.ForeColor = System.Drawing.Color.Silver;
          }
          else
          {
              this.txtCAApplyCode.ForeColor = System.Drawing.Color.Black;
          }
      }

      private void txtCAApplyCode_MouseDown(object sender, MouseEventArgs e)
      {
          // A click clears the placeholder, so typing starts in an empty box.
          if (txtCAApplyCode.Text == defaultWord)
          {
              this.txtCAApplyCode.Text = "";
          }
          this.txtCAApplyCode.ForeColor = System.Drawing.Color.Black;
      }

      private void txtCAApplyCode_TextChanged(object sender, EventArgs e)
      {

      }


      private void lblApplyCA_Click(object sender, EventArgs e)
      {
          string strUrl = "";
          // The CA registration address comes from configuration. When it is empty, the selected
          // service URL is used instead. Process.Start passes the string to the shell, which opens
          // it with the default handler.
          string caReg = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetCARegister();
          Comm.Library.LogHelper.WriteLog("获取CA立即注册URL");
          if (!string.IsNullOrEmpty(caReg))
          {
              strUrl = caReg;
              Comm.Library.LogHelper.WriteLog("CA立即注册URL:" + strUrl);
          }
          else
          {
              strUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
          }
          System.Diagnostics.Process.Start(strUrl);
      }

      private void lblShowVirAccount_Click(object sender, EventArgs e)
      {
          // The packs of every sign-up entry are gathered into one list for FrmShowVirAccountList.
          // Entries without packs add nothing.
          List<PackBaseInfo> packInfoList = new List<PackBaseInfo>();
          foreach (WELRITEC.ApplyService.Model.ApplyInfo applyInfo in this._applyInfoList)
          {
              if (applyInfo.PackInfoList != null && applyInfo.PackInfoList.Count > 0)
              {
                  packInfoList.AddRange(applyInfo.PackInfoList);
              }
          }

          // The dialog is owned by this form and is disposed when it closes.
          using (FrmShowVirAccountList frmShow = new FrmShowVirAccountList(packInfoList))
          {
            frmShow.ShowDialog(this);
          }
      }


      private void olvApplyInfo_CellOver(object sender, CellOverEventArgs e)
      {
          if (e != null && e.Column != null)
          {
              // Only the cell in column index 6 shows a hand cursor, and only for rows whose
              // AuditStatus is not "01". Every other cell resets the cursor to the arrow.
              if (e.Column.Index == 6)
              {
                  Model.ApplyDetailInfo itemInfo = e.Item.RowObject as Model.ApplyDetailInfo;
                  if (itemInfo.AuditStatus != "01")
                  {
                      (sender as ObjectListView).Cursor = Cursors.Hand;
                  }
                  else
                  {
                      (sender as ObjectListView).Cursor = Cursors.Arrow;
                  }
              }
              else
              {
                  (sender as ObjectListView).Cursor = Cursors.Arrow;
              }

          }
      }


      private void olvApplyInfo_CellClick(object sender, CellClickEventArgs e)
      {
          if (e != null && e.Column != null)
          {
              // A click in column index 6 makes that row the _ApplyDetailInfo that SubmitResult
              // uses for an update.
              if (e.Column.Index == 6)
              {
                  Model.ApplyDetailInfo itemInfo = e.Item.RowObject as Model.ApplyDetailInfo;
                  this.lblPackCurrent.Text = "当前" + _packCallName + "：" + itemInfo.PackName;
                  this._ApplyDetailInfo = itemInfo;
                  // A row with AuditStatus "02" is reopened for editing. The path, history id and
                  // org code lists are cleared, along with the three panels, and then rebuilt from
                  // the row.
                  if (itemInfo.AuditStatus == "02")
                  {
                      UpdateTxtBox(true);
                      this.lblPackCurrent.Visible = true;
                      this._attachementList.Clear();
                      this.flowAttachment.Controls.Clear();
                      this._historyAttenchmentIdList.Clear();
                      this._ComboattachementList.Clear();
                      this._historyComboAttenchmentIdList.Clear();
                      this._orgCodeList.Clear();
                      this.flowLayoutPanelComboFile.Controls.Clear();
                      this.flowLayoutPanelCombo.Controls.Clear();
                      // Each file becomes a control built with true and given a delete handler.
                      // Its FileId goes into _historyAttenchmentIdList, which SubmitResult joins
                      // into the attachments string, and deleting the control takes the id out
                      // again.
                      if (this._ApplyDetailInfo.AttachmentFileList != null && this._ApplyDetailInfo.AttachmentFileList.Count > 0)
                      {
                          foreach (AttachmentFile file in this._ApplyDetailInfo.AttachmentFileList)
                          {
                              AttachmentFile attFile = file;
                              WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attFile, this._ApplyDetailInfo, true);
                              ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                              this.flowAttachment.Controls.Add(ctrl);
                              this._historyAttenchmentIdList.Add(attFile.FileId);
                          }
                      }
                      // Combo files follow the same pattern, using _historyComboAttenchmentIdList
                      // and ctrl_delComboAttachmentEvent.
                      if (this._ApplyDetailInfo.ComboFileList != null && this._ApplyDetailInfo.ComboFileList.Count > 0)
                      {
                          foreach (AttachmentFile file in this._ApplyDetailInfo.ComboFileList)
                          {
                              AttachmentFile attFile = file;
                              WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attFile, this._ApplyDetailInfo, true);
                              ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                              this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                              this._historyComboAttenchmentIdList.Add(attFile.FileId);
                          }
                      }
                      if (this._ApplyDetailInfo.OrgBaseInfoList != null && this._ApplyDetailInfo.OrgBaseInfoList.Count > 0)
                      {
                        // As in olvApplyInfo_SelectedIndexChanged, the first organisation is
                        // skipped. Each later one gets a closable control, and its OrgCode is
                        // added to _orgCodeList, which SubmitResult sends for a combo update.
                        for (int i = 1; i < _ApplyDetailInfo.OrgBaseInfoList.Count; i++)
                          {
                            WELRITEC.ApplyV2.Controls.CtrlAddCombo ctrl = new WELRITEC.ApplyV2.Controls.CtrlAddCombo(_ApplyDetailInfo.OrgBaseInfoList[i]);
                              ctrl.EventClose += new WELRITEC.ApplyV2.Controls.CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
                              this.flowLayoutPanelCombo.Controls.Add(ctrl);
                              this._orgCodeList.Add(_ApplyDetailInfo.OrgBaseInfoList[i].OrgCode);
                          }
                      }
                  }
              }
          }
      }
    }
}
