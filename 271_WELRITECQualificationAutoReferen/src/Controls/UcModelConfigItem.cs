/*
 * Builds one row of a condition picker from a ModelConfigItem. Init takes the row's ControlType
 * and, for each option Condition, has FrmCreateController create a Label, CheckBox, text box,
 * number editor or interval editor. Each child gets that Condition as its Tag and goes into
 * pnlContainer. Clicks on children come back through LabAndUcControlClick or
 * CheckBoxAndUcControlClick, which raise SelectedReferenceItemEvent with this row's config and the
 * clicked child. SetControl replays a saved choice through those same handlers, and RefreshUi
 * rebuilds the children.
 */
using Comm.Library.Log;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationAutoReference.Model;
using WELRITEC.QualificationAutoReference.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.QualificationAutoReference.Controls
{
    /// <summary>
    /// 模型配置项
    /// </summary>
    public partial class UcModelConfigItem : UserControl
    {
        public UcModelConfigItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor fills the row; with the parameterless one modelConfigItem stays
        /// null, so Init and RefreshUi add nothing.
        /// </summary>
        public UcModelConfigItem(ModelConfigItem modelConfigItem)
        {
            //实例化
            InitializeComponent();
            this.modelConfigItem = modelConfigItem;
            Init();
        }
        public EventHandler eventSelectedReferItem;
        /// <summary>
        /// 选中的选项事件
        /// </summary>
        public event DeleSelectedReferenceItem SelectedReferenceItemEvent;

        /// <summary>
        /// Layout cursor and counter passed by ref to every FrmCreateController call, so they carry
        /// over from one created child to the next; RefreshUi resets them to 0, 13 and 1.
        /// </summary>
        private int X = 0;
        private int Y = 13;
        private int index = 1;
        private ModelConfigItem modelConfigItem = null;
        private FrmCreateController frmCreateController = new FrmCreateController();
        private void Init()
        {
            if (modelConfigItem == null) return;
            this.labTitle.Text = modelConfigItem.ModelText + "：";
            Name = modelConfigItem.ModelName;
            Tag = modelConfigItem;
            if (modelConfigItem.Options != null && modelConfigItem.Options.Count > 0)
            {
                foreach (Condition item in modelConfigItem.Options)
                {
                    // The row's ControlType picks the kind of child. "Label" rows also read each
                    // option's own ControlType, so one row can mix plain labels with interval and
                    // number editors; other option types, and unknown row types, add nothing.
                    if (modelConfigItem.ControlType.Equals("Label"))
                    {
                        //获取浏览条件
                        if (!string.IsNullOrEmpty(item.ControlType))
                        {
                            if (item.ControlType.ToString().Equals("Interval"))
                            {
                                UcTextInterval uc = frmCreateController.CreateUcIntervalText(ref X, ref Y, ref index, LabAndUcControlClick);

                                uc.Name = modelConfigItem.ModelName;
                                uc.Tag = item;
                                pnlContainer.Controls.Add(uc);
                            }
                            else if (item.ControlType.ToString().Equals("UcNumber"))
                            {
                                // ReferCondition, cast to string, is the UcNumber mode (">", "<"
                                // or "Top").
                                UcNumber uc = frmCreateController.CreateUcNumber((string)item.ReferCondition, ref X, ref Y, ref index, LabAndUcControlClick);

                                uc.Name = modelConfigItem.ModelName;
                                uc.Tag = item;
                                pnlContainer.Controls.Add(uc);
                            }
                        }
                        else
                        {
                            // Every child gets the row's ModelName as its Name, so children are
                            // told apart only by the Condition in Tag.
                            Label label = frmCreateController.CreateLabel(item, ref X, ref Y, ref index, LabAndUcControlClick);

                            label.Name = modelConfigItem.ModelName;
                            label.Tag = item;
                            pnlContainer.Controls.Add(label);
                        }
                    }
                    else if (modelConfigItem.ControlType.Equals("DateTime"))
                    {
                        UcDateTimeInterval uc = frmCreateController.CreateUcDateTimeInterval(ref X, ref Y, ref index, LabAndUcControlClick);

                        uc.Name = modelConfigItem.ModelName;
                        uc.Tag = item;
                        pnlContainer.Controls.Add(uc);
                    }
                    else if (modelConfigItem.ControlType.Equals("CheckBox"))
                    {
                        // CheckBox and text box children report through CheckBoxAndUcControlClick,
                        // which raises the event without the label highlighting.
                        CheckBox checkBox = frmCreateController.CreateCheckBox(item, ref X, ref Y, ref index, CheckBoxAndUcControlClick);
                        checkBox.Name = modelConfigItem.ModelName;
                        checkBox.Tag = item;
                        pnlContainer.Controls.Add(checkBox);
                    }
                    else if (modelConfigItem.ControlType.Equals("TextBox"))
                    {
                        UcTextBox ucTextBox = frmCreateController.CreateTextBox(item, ref X, ref Y, ref index, CheckBoxAndUcControlClick);
                        ucTextBox.Name = modelConfigItem.ModelName;
                        ucTextBox.Tag = item;
                        pnlContainer.Controls.Add(ucTextBox);
                    }
                }
            }
        }
        /// <summary>
        /// 后台设置对应的UI信息
        /// </summary>
        /// <param name="eqType">设备类型</param>
        public void SetControl(string eqType)
        {
            // Restores the saved choice for eqType. It finds the saved entry by eqType, then by
            // this row's ModelName, and applies its Condition to each matching child through the
            // same click or confirm handler a user would trigger, so SelectedReferenceItemEvent
            // fires as usual. Any exception ends the loop and is only logged.
            try
            {
                List<SaveAutoReferenceItem> list = Common.Consts.GetSaveAutoReferenceItems();
                if (!BaseCommonHelper.IsHasData(list)) return;


                SaveModelConfigItem saveModelConfig = list.Find(item => item.EqType == eqType)?.ModelConfigItems.Find(item => item.ModelName == modelConfigItem.ModelName);
                if (saveModelConfig == null || saveModelConfig.Condition == null)
                {
                    return;
                }


                foreach (var item in pnlContainer.Controls)
                {
                    System.Windows.Forms.Label label = item as System.Windows.Forms.Label;
                    if (label != null)
                    {
                        // Labels match on exact DisplayText; the match is highlighted and
                        // reported.
                        if (label.Text == saveModelConfig.Condition.DisplayText)
                        {
                            LabAndUcControlClick(label, null);
                        }
                        continue;
                    }
                    CheckBox control = item as CheckBox;
                    if (control != null)
                    {
                        // Saved checkbox choices are one DisplayText joined by the full-width '；'.
                        // Example: "A；B；" splits into "A", "B" and "", so the boxes titled A and B
                        // are checked and each raises the event.
                        string[] settingV = saveModelConfig.Condition.DisplayText.Split('；');
                        foreach (string itemName in settingV)
                        {

                            if (itemName.Equals(control.Text))
                            {
                                control.Checked = true;
                                CheckBoxAndUcControlClick(control, null);
                            }
                        }
                        continue;
                    }
                    UcDateTimeInterval ucDateTimeInterval = item as UcDateTimeInterval;
                    if (ucDateTimeInterval != null)
                    {
                        // Only the first two '-' pieces are used; with fewer than two, the control
                        // is left unchanged. If DateTime.Parse fails, control goes to the catch.
                        string[] date = saveModelConfig.Condition.Value.ToString().Split('-');
                        if (date.Length > 1)
                        {
                            ucDateTimeInterval.dateTimeStart.Value = DateTime.Parse(date[0]);
                            ucDateTimeInterval.dateTimeEnd.Value = DateTime.Parse(date[1]);
                            ucDateTimeInterval.btnOk_Click(ucDateTimeInterval, null);
                        }
                        continue;
                    }
                    UcTextInterval ucTextInterval = item as UcTextInterval;
                    if (ucTextInterval != null)
                    {
                        // Restored only when the saved Condition was an interval. Example: Value
                        // "100-500" fills the boxes with 100 and 500, then confirms.
                        if (saveModelConfig.Condition.ControlType != null && saveModelConfig.Condition.ControlType.Equals("Interval"))
                        {
                            string[] date = saveModelConfig.Condition.Value.ToString().Split('-');
                            if (date.Length > 1)
                            {
                                ucTextInterval.txtStart.Text = date[0];
                                ucTextInterval.txtEnd.Text = date[1];
                                ucTextInterval.btnOk_Click(ucTextInterval, null);
                            }
                        }
                        continue;
                    }
                    UcTextBox ucTextBox = item as UcTextBox;
                    if (ucTextBox != null)
                    {
                        ucTextBox.txt.Text = saveModelConfig.Condition.DisplayText;
                        ucTextBox.btnOk_Click(ucTextBox, null);
                    }
                    UcNumber ucNumber = item as UcNumber;
                    if (ucNumber != null)
                    {
                        // Value holds the number as text. nudNumber accepts only 1 to 99, so a
                        // value outside that range, or text that is not a number, throws into the
                        // catch.
                        ucNumber.nudNumber.Value = Convert.ToDecimal((string)saveModelConfig.Condition.Value);
                        ucNumber.btnOk_Click(ucNumber, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("为控件设置保存的值失败：" + ex.Message);
            }
        }
        /// <summary>
        /// Resets the cursor, removes every child and reruns Init; any selection state held by the
        /// old children is lost.
        /// </summary>
        public void RefreshUi()
        {
            this.X = 0;
            this.Y = 13;
            this.index = 1;
            // Disposing a child removes it from pnlContainer.Controls, so going from the end keeps
            // the remaining indices valid.
            for (int i = pnlContainer.Controls.Count - 1; i >= 0; i--)
            {
                pnlContainer.Controls[i].Dispose();
            }
            pnlContainer.Controls.Clear();
            //重新绘制内容
            Init();
        }

        /// <summary>
        /// 处理Lable控件和UcControl控件
        /// </summary>
        /// <param name="sender"></param>
        private void SetLabAndUcControlUI(object sender)
        {
            // The clicked Label, if sender is one, turns white on blue; every other child whose
            // exact type is Label goes back to dark blue on transparent. A non-Label sender resets
            // all labels.
            System.Windows.Forms.Label currentLab = null;
            if (sender is System.Windows.Forms.Label)
            {
                currentLab = sender as System.Windows.Forms.Label;
                currentLab.ForeColor = Color.White;
                currentLab.BackColor = Color.FromArgb(54, 121, 255);
            }
            foreach (var item in pnlContainer.Controls)
            {
                if (item.GetType().Name.Equals("Label"))
                {
                    System.Windows.Forms.Label lab = item as System.Windows.Forms.Label;
                    if (currentLab == lab) continue;
                    lab.ForeColor = Color.FromArgb(18, 67, 133);
                    lab.BackColor = Color.Transparent;
                }
            }
        }
        /// <summary>
        /// 处理Check控件和UcControl控件
        /// </summary>
        private void SetCheckAndUcControlUI(object sender)
        {
            System.Windows.Forms.CheckBox currentCheck = null;
            if (sender is System.Windows.Forms.CheckBox)
            {
                currentCheck = sender as System.Windows.Forms.CheckBox;
                //选中前景
                currentCheck.ForeColor = Color.White;
                //选中背景
                currentCheck.BackColor = Color.FromArgb(18, 67, 133);
            }
        }
        /// <summary>
        /// Tag holds modelConfigItem from Init, so listeners get this row's config plus the clicked
        /// child, whose own Tag is the chosen Condition.
        /// </summary>
        private void LabAndUcControlClick(object sender, EventArgs e)
        {
            //改变选中时的属性
            SetLabAndUcControlUI(sender);
            //根据子控件操作来调用数据
            SelectedReferenceItemEvent?.Invoke(Tag as ModelConfigItem, sender);
        }

        /// <summary>
        /// 选择Check控件和UcControl控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxAndUcControlClick(object sender, EventArgs e)
        {
            //根据子控件操作来调用数据
            SelectedReferenceItemEvent?.Invoke(Tag as ModelConfigItem, sender);
        }
    }
}
