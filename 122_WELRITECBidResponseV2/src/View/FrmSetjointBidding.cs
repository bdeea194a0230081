/*
 * Loads and saves a stage's joint-bidding choice and its member units. The constructor stores the
 * stage id and a read-only flag and wires two BackgroundWorkers. Load locks the UI if read-only,
 * then runs the load worker through SetjointBiddingController; its completion handler sets the
 * radio buttons and rebuilds the CtrlJointInput rows, with panelEx2 (the add button) kept last.
 * Submit sends either "[]" or the validated rows as JSON to the save worker, and a successful save
 * closes the form with DialogResult.OK. _jointStatus is the shared state: binding and the radio
 * handlers write it, and submit and the save worker read it.
 */
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.CommonMessage;
using WELRITEC.InventInfo.View.Controls.InventControl;
using Newtonsoft.Json;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.View
{
    public partial class FrmSetjointBidding : FrmSkin
    {
        /// <summary>
        /// "01" marks a joint bid in _jointStatus and in loaded data, and it is also the bidStatus
        /// value that makes the form read-only.
        /// </summary>
        private const string JointStatus_Yes = "01";
        private const string JointStatus_No = "00";

        /// <summary>
        /// Passed unchanged to both the load and the save controller calls.
        /// </summary>
        private readonly string _stageId;
        /// <summary>
        /// Set once in the constructor and true only when bidStatus equals "01"; any other value,
        /// including null, leaves editing enabled.
        /// </summary>
        private readonly bool _isReadOnly;
        private BackgroundWorker _loadWorker;
        private BackgroundWorker _saveWorker;
        /// <summary>
        /// Created on the first ShowLoadingPanel call and reused for every later load or save.
        /// </summary>
        private Panel _loadingPanel;
        private Label _loadingLabel;
        /// <summary>
        /// Starts as "00" and is overwritten by load results, HandleEmptyJointInfo and the radio
        /// handlers; the save worker sends it to the server.
        /// </summary>
        private string _jointStatus = JointStatus_No;

        public FrmSetjointBidding(string stageId, string bidStatus)
        {
            InitializeComponent();
            _stageId = stageId;
            _isReadOnly = bidStatus == JointStatus_Yes;
            // Workers are wired here so they exist before the Load event calls StartLoadJointInfo.
            InitializeWorkers();
        }

        #region 初始化

        private void InitializeWorkers()
        {
            // 加载联合体信息Worker
            _loadWorker = new BackgroundWorker();
            _loadWorker.DoWork += LoadWorker_DoWork;
            _loadWorker.RunWorkerCompleted += LoadWorker_RunWorkerCompleted;
            // Lets OnFormClosing call CancelAsync without an InvalidOperationException;
            // CancelAsync only sets a flag and does not stop the controller call.
            _loadWorker.WorkerSupportsCancellation = true;

            // 保存联合体信息Worker
            _saveWorker = new BackgroundWorker();
            _saveWorker.DoWork += SaveWorker_DoWork;
            _saveWorker.RunWorkerCompleted += SaveWorker_RunWorkerCompleted;
            _saveWorker.WorkerSupportsCancellation = true;
        }

        #endregion

        #region 事件处理

        private void FrmSetjointBidding_Load(object sender, EventArgs e)
        {
            // The lock is applied before the data arrives; later binding re-enables panelEx2, but
            // lblAddJoint stays disabled because it is always set to !_isReadOnly.
            if (_isReadOnly)
            {
                SetReadOnlyMode();
            }

            StartLoadJointInfo();
        }

        /// <summary>
        /// 设置只读模式（已投标状态）
        /// </summary>
        private void SetReadOnlyMode()
        {
            label2.Visible = true;
            lblSubmit.Enabled = false;
            lblAddJoint.Enabled = false;
            flpJointInput.Enabled = false;
            // Disabling panelEx4 disables the radio buttons, so the joint choice cannot change.
            panelEx4.Enabled = false;
        }

        /// <summary>
        /// 启动加载联合体信息
        /// </summary>
        private void StartLoadJointInfo()
        {
            ShowLoadingPanel("获取联合体信息中...");
            // RunWorkerAsync throws if the worker is already busy; this is only called once, from
            // Load.
            _loadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 加载联合体信息 - 后台处理
        /// </summary>
        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            JointUserInfo result = null;
            string errorMsg = string.Empty;

            try
            {
                // Runs on a pool thread; catching here keeps e.Error null, so a failure reaches
                // the completion handler as a null JointInfo with a message.
                result = SetjointBiddingController.Instance.GetConsortiums(_stageId);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-获取联合体信息异常", ex);
                errorMsg = "获取数据时发生异常，请重试";
            }

            // A result is always set, so a null JointInfo with an empty ErrorMsg means the
            // controller returned nothing without throwing.
            e.Result = new LoadResult { JointInfo = result, ErrorMsg = errorMsg };
        }

        /// <summary>
        /// 加载联合体信息 - 处理完成
        /// </summary>
        private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hidden first so the form is re-enabled on every branch below.
            HideLoadingPanel();

            // Only exceptions that escape DoWork's try block reach this branch.
            if (e.Error != null)
            {
                LogHelper.WriteLog("加载联合体信息-任务异常", e.Error);
                HandleEmptyJointInfo("加载失败，请重试");
                return;
            }

            if (!(e.Result is LoadResult loadResult))
            {
                HandleEmptyJointInfo("加载失败，请重试");
                return;
            }

            // With an empty ErrorMsg, HandleEmptyJointInfo resets the UI without showing a message
            // box.
            if (loadResult.JointInfo == null)
            {
                HandleEmptyJointInfo(loadResult.ErrorMsg);
                return;
            }

            BindJointInfo(loadResult.JointInfo);
        }

        /// <summary>
        /// 提交按钮点击
        /// </summary>
        private void LblSubmit_Click(object sender, EventArgs e)
        {
            // 检查投标状态
            if (_jointStatus == JointStatus_No)
            {
                // A non-joint bid skips validation and sends an empty JSON array with status "00",
                // so any member rows on screen are ignored.
                StartSaveJointInfo("[]");
            }
            else
            {
                // 联合投标 验证输入
                var jointList = GetJointUserListModelList();
                // The message lists every failing row, not just the first one.
                if (!ValidateJointList(jointList, out var errorMsg))
                {
                    MessageBox.Show(errorMsg, "验证错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 保存数据
                var jsonData = JsonConvert.SerializeObject(jointList);
                StartSaveJointInfo(jsonData);
            }
        }

        /// <summary>
        /// 启动保存联合体信息
        /// </summary>
        private void StartSaveJointInfo(string jsonData)
        {
            ShowLoadingPanel("正在提交联合体信息...");
            // Only the JSON is passed; _jointStatus is read inside DoWork, and the disabled form
            // keeps the radio buttons from changing while it runs.
            _saveWorker.RunWorkerAsync(jsonData);
        }

        /// <summary>
        /// 保存联合体信息 - 后台处理
        /// </summary>
        private void SaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string jsonData = e.Argument as string;
            var message = new MessageInfo();
            bool success = false;

            try
            {
                // The controller fills message through ref; if it throws, success stays false.
                success = SetjointBiddingController.Instance.SaveConsortium(jsonData, _stageId, _jointStatus, ref message);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("联合体信息提交失败", ex);
                // Replaced so the completion handler has a description to show after "提交失败：".
                message = new MessageInfo { MessageDesc = "提交时发生异常" };
            }

            e.Result = new SaveResult { Success = success, Message = message };
        }

        /// <summary>
        /// 保存联合体信息 - 处理完成
        /// </summary>
        private void SaveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideLoadingPanel();

            if (e.Error != null)
            {
                LogHelper.WriteLog("保存联合体信息-任务异常", e.Error);
                MessageBox.Show("提交失败，请重试", "错误");
                return;
            }

            if (!(e.Result is SaveResult saveResult))
            {
                MessageBox.Show("提交失败，请重试", "错误");
                return;
            }

            if (saveResult.Success)
            {
                MessageBox.Show("联合体信息提交成功", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult before Close lets a caller using ShowDialog see OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The null-conditional prints nothing after the colon when Message is null.
                MessageBox.Show(this, $"提交失败：{saveResult.Message?.MessageDesc}", "提示");
            }
        }

        #endregion

        #region UI辅助方法

        /// <summary>
        /// 显示加载遮罩
        /// </summary>
        private void ShowLoadingPanel(string message)
        {
            if (_loadingPanel == null)
            {
                CreateLoadingPanel();
            }

            _loadingLabel.Text = message;
            _loadingPanel.Visible = true;
            _loadingPanel.BringToFront();
            // Disabling the whole form blocks every click while a worker runs, and
            // HideLoadingPanel undoes it.
            this.Enabled = false;
        }

        /// <summary>
        /// 隐藏加载遮罩
        /// </summary>
        private void HideLoadingPanel()
        {
            this.Enabled = true;
            if (_loadingPanel != null)
            {
                _loadingPanel.Visible = false;
            }
        }

        /// <summary>
        /// 创建加载面板
        /// </summary>
        private void CreateLoadingPanel()
        {
            _loadingPanel = new Panel
            {
                Name = "LoadingPanel",
                Size = new Size(300, 100),
                BackColor = Color.FromArgb(240, 240, 240),
                BorderStyle = BorderStyle.FixedSingle,
                Visible = false
            };

            _loadingLabel = new Label
            {
                Name = "LoadingLabel",
                AutoSize = false,
                Size = new Size(280, 40),
                Location = new Point(10, 30),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 12f),
                ForeColor = Color.FromArgb(51, 51, 51)
            };

            var iconLabel = new Label
            {
                Size = new Size(30, 30),
                Location = new Point(135, 5),
                Text = "⏳",
                Font = new Font("Segoe UI Emoji", 16f),
                TextAlign = ContentAlignment.MiddleCenter
            };

            _loadingPanel.Controls.Add(_loadingLabel);
            _loadingPanel.Controls.Add(iconLabel);
            // Added straight to the form, not to panelEx1; BringToFront in ShowLoadingPanel keeps
            // it above the docked panels.
            Controls.Add(_loadingPanel);

            CenterLoadingPanel();
            // Registered once because this method runs only once; it keeps the overlay centred
            // after resizes.
            SizeChanged += (s, e) => CenterLoadingPanel();
        }

        /// <summary>
        /// 居中加载面板
        /// </summary>
        private void CenterLoadingPanel()
        {
            if (_loadingPanel != null)
            {
                // With the designer's 806×577 client area and the 300×100 panel, the location is
                // (253, 238).
                _loadingPanel.Location = new Point(
                    (ClientSize.Width - _loadingPanel.Width) / 2,
                    (ClientSize.Height - _loadingPanel.Height) / 2);
            }
        }

        /// <summary>
        /// 处理空联合体信息
        /// </summary>
        private void HandleEmptyJointInfo(string errorMsg)
        {
            // Skipped for an empty message, which is the case when the load returned nothing
            // without an error.
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(errorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            _jointStatus = JointStatus_No;
            rbNojoint.Checked = true;
            rbIsjoint.Checked = false;

            // 只保留添加联合体按钮
            flpJointInput.Controls.Clear();
            // Clear removes the add-button panel too, so it is added back as the only child.
            flpJointInput.Controls.Add(panelEx2);
            // The add button stays unusable until rbIsjoint is checked, whose handler re-enables
            // panelEx2.
            panelEx2.Enabled = false;
            lblSubmit.Text = "提交";
        }

        /// <summary>
        /// 绑定联合体信息到界面
        /// </summary>
        private void BindJointInfo(JointUserInfo jointInfo)
        {
            // A null JointBidding becomes "00"; any value other than "00" or "01" leaves both
            // radios unchecked, and submit then takes the validating branch.
            _jointStatus = jointInfo.JointBidding ?? JointStatus_No;

            // 设置单选按钮
            rbNojoint.Checked = _jointStatus == JointStatus_No;
            // Setting Checked raises CheckedChanged, so the radio handlers run here and set
            // flpJointInput's visibility.
            rbIsjoint.Checked = _jointStatus == JointStatus_Yes;

            // 更新UI
            UpdateUIByJointStatus();

            // 清空并重建联合体输入控件
            flpJointInput.Controls.Clear();

            var userLists = jointInfo.JointUserListModelList;
            if (userLists?.Count > 0)
            {
                // One CtrlJointInput per loaded member, in server order.
                var controls = userLists.Select(CreateJointInputControl).ToArray();
                flpJointInput.Controls.AddRange(controls);
            }

            // Re-added after the rows so the add button stays at the end of the flow.
            flpJointInput.Controls.Add(panelEx2);
        }

        /// <summary>
        /// 根据联合体状态更新UI
        /// </summary>
        private void UpdateUIByJointStatus()
        {
            // The else branch does not touch lblAddJoint's enabled state.
            if (_jointStatus == JointStatus_Yes)
            {
                lblAddJoint.Enabled = !_isReadOnly;
                panelEx2.Enabled = true;
                lblSubmit.Text = "重新提交";
            }
            else
            {
                panelEx2.Enabled = false;
                lblSubmit.Text = "提交";
            }
        }

        /// <summary>
        /// 创建联合体输入控件
        /// </summary>
        private CtrlJointInput CreateJointInputControl(JointUserInfo.JointUserListModel model)
        {
            var control = new CtrlJointInput();
            // Only DepartName and OrgCode are copied into the ApplyModels type that InitJoint
            // takes.
            control.InitJoint(new WELRITEC.ApplyModels.JointUserListModel { DepartName = model.DepartName, OrgCode = model.OrgCode }, null);
            return control;
        }

        /// <summary>
        /// 添加联合体按钮点击
        /// </summary>
        private void LblAddJoint_Click(object sender, EventArgs e)
        {
            // Removing and re-adding panelEx2 puts the new empty row before it, keeping the add
            // button last.
            flpJointInput.Controls.Remove(panelEx2);
            flpJointInput.Controls.Add(new CtrlJointInput());
            flpJointInput.Controls.Add(panelEx2);
        }

        /// <summary>
        /// 验证联合体列表
        /// </summary>
        private bool ValidateJointList(List<JointUserInfo.JointUserListModel> list, out string errorMsg)
        {
            errorMsg = string.Empty;
            var sb = new StringBuilder();

            // An empty list is an error only here, because the "00" path never calls this method.
            if (list.Count == 0)
            {
                sb.AppendLine("联合体投标至少需要一家成员单位");
            }

            for (int i = 0; i < list.Count; i++)
            {
                var model = list[i];
                // Row numbers in messages are 1-based: a third row with an empty name gives
                // "第3家成员单位：单位名称不能为空".
                int index = i + 1;

                if (string.IsNullOrEmpty(model.DepartName))
                {
                    sb.AppendLine($"第{index}家成员单位：单位名称不能为空");
                }

                if (string.IsNullOrEmpty(model.OrgCode))
                {
                    sb.AppendLine($"第{index}家成员单位：组织机构编码不能为空");
                }
            }

            errorMsg = sb.ToString();
            // Valid only when nothing was appended, because AppendLine always adds a line break.
            return string.IsNullOrEmpty(errorMsg);
        }

        /// <summary>
        /// 获取联合体列表
        /// </summary>
        private List<JointUserInfo.JointUserListModel> GetJointUserListModelList()
        {
            // OfType skips panelEx2, and rows whose GetJointUserListModel returns null are
            // dropped, so they are neither validated nor saved.
            return flpJointInput.Controls
                .OfType<CtrlJointInput>()
                .Select(c => c.GetJointUserListModel())
                .Select(m => m == null ? null : new JointUserInfo.JointUserListModel { DepartName = m.DepartName, OrgCode = m.OrgCode })
                .Where(m => m != null)
                .ToList();
        }

        #endregion

        #region 单选按钮事件

        private void RbIsjoint_CheckedChanged(object sender, EventArgs e)
        {
            // The radio being unchecked also raises CheckedChanged, hence the guard.
            if (rbIsjoint.Checked)
            {
                flpJointInput.Visible = true;
                _jointStatus = JointStatus_Yes;
                panelEx2.Enabled = true;
                lblAddJoint.Enabled = !_isReadOnly;
            }
        }

        private void RbNojoint_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNojoint.Checked)
            {
                _jointStatus = JointStatus_No;
                // The rows are only hidden and not removed, so choosing "是" again shows them as
                // they were.
                flpJointInput.Visible = false;
            }
        }

        #endregion

        #region 窗体关闭

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // CancelAsync only requests cancellation, and neither DoWork checks for it.
            _loadWorker?.CancelAsync();
            _saveWorker?.CancelAsync();
            _loadWorker?.Dispose();
            _saveWorker?.Dispose();
            base.OnFormClosing(e);
        }

        #endregion

        #region 数据模型

        /// <summary>
        /// Carries the load outcome from DoWork to the completion handler through e.Result.
        /// </summary>
        private class LoadResult
        {
            public JointUserInfo JointInfo { get; set; }
            public string ErrorMsg { get; set; }
        }

        /// <summary>
        /// Carries the save outcome and the controller's message to the completion handler.
        /// </summary>
        private class SaveResult
        {
            public bool Success { get; set; }
            public MessageInfo Message { get; set; }
        }

        #endregion
    }
}
