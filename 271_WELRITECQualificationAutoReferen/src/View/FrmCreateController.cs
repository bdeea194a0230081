/*
 * Builds the WinForms controls used to pick auto-reference conditions for each equipment type, and
 * reads the user's picks back out of them. The Create methods place a control at the caller's X/Y
 * and share the caller's X/Y/index counters through ref parameters, so a run of calls lays
 * controls out in a row or column. Choice controls carry their Condition in Tag.
 * EditUcSelectedReferenceItem keeps a summary label in step with checkbox clicks, and
 * GetAutoReferenceItem walks the panel to turn those summaries into save objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.QualificationAutoReference.Controls;
using WELRITEC.QualificationAutoReference.Model;
using System.Drawing;
using Comm.Library.XML;
using Comm.Library.Log;
using Comm.Controls.VCL;

namespace WELRITEC.QualificationAutoReference.View
{
    public class FrmCreateController
    {
        int ctrlW = 80;
        int ctrlH = 20;
        int ctrlspaceH = 1;
        /// <summary>
        /// The Y parameters of the Create methods hide this field, so those methods neither read
        /// nor write it.
        /// </summary>
        int Y = 0;
        public string eqType = "";  //设备类型

        /// <summary>
        /// Collects one SaveAutoReferenceItem per entry of list whose EqType names a control under
        /// panRight. An entry is skipped when that control or its pnlSelectedContainer is missing,
        /// or when the container holds no UcSelectedReferenceItem. On any exception the error is
        /// logged and null is returned instead of a partial list.
        /// </summary>
        public List<SaveAutoReferenceItem> GetAutoReferenceItem(Panel panRight,List<AutoReferenceItem> list)
        {
            try
            {
                List<SaveAutoReferenceItem> listResult = new List<SaveAutoReferenceItem>();
                SaveAutoReferenceItem item = new SaveAutoReferenceItem();
                ModelConfigItem modelConfigItem = null;
                Condition condition = null;
                foreach (var i in list)
                {
                    // Find with true searches nested children too, and only the first match is
                    // used.
                    Control[] ctrl = panRight.Controls.Find(i.EqType, true);
                    if (ctrl == null || ctrl.Length == 0)
                        continue;
                    item = new SaveAutoReferenceItem()
                    {
                        EqName=i.EqName,
                        EqType = i.EqType
                    };
                    item.ModelConfigItems = new List<SaveModelConfigItem>();
                    Control[] ctrls = ctrl[0].Controls.Find("pnlSelectedContainer", true);
                    if (ctrls == null || ctrls.Length == 0)
                        continue;
                    // Only UcSelectedReferenceItem children count, and other controls in the
                    // container are passed over.
                    foreach (var ctr in ctrls[0].Controls)
                    {
                        SaveModelConfigItem saveConfig = new SaveModelConfigItem();
                        //根据ModelConfigItems获取该设备模型下的所有配置控件的设置
                        if (ctr is UcSelectedReferenceItem)
                        {
                            UcSelectedReferenceItem controller = ctr as UcSelectedReferenceItem;
                            modelConfigItem = controller.Tag as ModelConfigItem;
                            if (modelConfigItem != null)
                            {
                                saveConfig.ModelName = modelConfigItem.ModelName;
                                saveConfig.ModelText = modelConfigItem.ModelText;
                                saveConfig.ControlType = modelConfigItem.ControlType;
                            }

                            saveConfig.Condition = new Condition();
                            // When Tag is not a ModelConfigItem, "" is passed, so GetCondition
                            // does not apply the CheckBox text override. The result can be null
                            // when the item has no labSelectedValue label.
                            condition = GetCondition(controller, modelConfigItem != null ? modelConfigItem.ControlType : "");
                            saveConfig.Condition = condition;
                            item.ModelConfigItems.Add(saveConfig);
                        }
                    }
                    if (item.ModelConfigItems != null && item.ModelConfigItems.Count > 0)
                        listResult.Add(item);                   
                }
                return listResult;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("获取容器中所有自动引用的条件错误："+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 根据控件的容器获取Condition对象的值
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="controlType"></param>
        /// <returns></returns>
        public Condition GetCondition(UcSelectedReferenceItem ctrl,string controlType="")
        {
            // The Condition comes from the Tag of the labSelectedValue label. A fresh empty
            // Condition is returned when Tag is null, and null is returned when no such label
            // exists.
            Label labelShowValue = new Label();
            Condition condition = new Condition();
            Control[] ctrls = ctrl.Controls.Find("labSelectedValue", true);
            if (ctrls != null && ctrls.Length > 0)
            {
                labelShowValue = ctrls[0] as Label;
                if (labelShowValue.Tag != null)
                    condition = labelShowValue.Tag as Condition;
                // For checkbox items the label holds every ticked choice, so Value and DisplayText
                // become the whole joined text, e.g. "A；B；".
                if (controlType.Equals("CheckBox"))
                {
                    condition.Value = labelShowValue.Text;
                    condition.DisplayText = labelShowValue.Text;
                }
                return condition;
            }
            else return null;
        }

        /// <summary>
        /// 编辑自动引用选项
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="modelConfigItem"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public bool EditUcSelectedReferenceItem(PanelEx panel,ModelConfigItem modelConfigItem,object sender)
        {
            try
            {
                // Finds the selected-item control by ModelName, the Name given to it in
                // CreateUcSelectedReferenceItem. sender must be a CheckBox whose Tag is a
                // Condition. Returns false when no control is found or when an exception is
                // logged.
                Control[] ctrl = panel.Controls.Find(modelConfigItem.ModelName, true);
                UcSelectedReferenceItem ctrlSelect = null;
                Condition condition;
                CheckBox checkbox = sender as CheckBox;
                condition = checkbox.Tag as Condition;
                if (ctrl != null && ctrl.Length > 0)
                {
                    ctrlSelect = ctrl[0] as UcSelectedReferenceItem;
                    if (checkbox.Checked)
                    {
                        // Each ticked choice adds its text plus a full-width semicolon, and the
                        // control widens by 40 pixels to fit.
                        ctrlSelect.labSelectedValue.Text += condition.DisplayText + "；";
                        ctrlSelect.Width+=40;
                    }
                    else
                    {
                        // Removes the unticked choice by rebuilding the text. Pieces equal to
                        // DisplayText are dropped, as is the empty piece left after the trailing
                        // separator. Example: "A；B；" splits into "A", "B", "" and, with B
                        // unticked, becomes "A；".
                        string[] array = ctrlSelect.labSelectedValue.Text.Split('；');
                        ctrlSelect.labSelectedValue.Text = "";
                        for(int i=0;i<array.Length;i++)
                        {
                            if (array[i].Equals(condition.DisplayText))
                            { array[i] = ""; }
                            else if(!string.IsNullOrEmpty(array[i]))
                                ctrlSelect.labSelectedValue.Text += array[i] + "；";
                        }
                        ctrlSelect.Width-=40;
                    }
                }
                if (ctrlSelect == null)
                    return false;
                // Once the last choice is removed the control is disposed, which takes it out of
                // its parent, so GetAutoReferenceItem no longer reports this model.
                if (string.IsNullOrEmpty(ctrlSelect.labSelectedValue.Text))
                {
                    ctrlSelect.Dispose();
                    ctrlSelect.Controls.Clear();     
                }
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("EditUcSelectedReferenceItem(),修改选择引用条件错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 生成选择引用用户控件
        /// </summary>
        /// <param name="modelConfigItem"></param>
        /// <param name="eventHandler"></param>
        /// <returns></returns>
        public UcSelectedReferenceItem CreateUcSelectedReferenceItem(ModelConfigItem modelConfigItem, object sender, ref int X, ref int Y, ref int index, DeleSelectedReferenceItem eventHandler)
        {
            // Name is set to ModelName so EditUcSelectedReferenceItem can find the control again.
            // Widths are 300 for DateTime and 240 for Interval, and any other type keeps the
            // control's default width. Only index advances, so the caller must move X and Y
            // itself.
            UcSelectedReferenceItem ucSelected = new UcSelectedReferenceItem(modelConfigItem,sender, eventHandler);
            ucSelected.Location = new Point(X, Y);
            ucSelected.TabIndex = index;
            ucSelected.Name = modelConfigItem.ModelName;
            if (modelConfigItem.ControlType.Equals("DateTime"))
                ucSelected.Width = 300;
            else if (modelConfigItem.ControlType.Equals("Interval"))
                ucSelected.Width = 240;
            index++;
            return ucSelected;
        }

        /// <summary>
        /// Stacks items in a column: Y grows by each item's height while X stays put. The event is
        /// subscribed before SetControl, and index is incremented.
        /// </summary>
        public UcModelConfigItem CreateUcModelConfigItem(ModelConfigItem item,ref int X, ref int Y,ref int index, DeleSelectedReferenceItem SelectedReferenceItemEvent,string eqType)
        {
            UcModelConfigItem itemCtrl = new UcModelConfigItem(item);
            itemCtrl.Location = new Point(X, Y);
            itemCtrl.SelectedReferenceItemEvent += SelectedReferenceItemEvent;
            itemCtrl.TabIndex = index;
            index++;
            Y = Y + itemCtrl.Height;
            itemCtrl.SetControl(eqType);
            return itemCtrl;
        }

        /// <summary>
        /// The handler goes both to the UcTextBox constructor and to Click. Tag keeps the Condition
        /// for the handler to read. X moves past the control plus an 8-pixel gap, but index is not
        /// incremented.
        /// </summary>
        public UcTextBox CreateTextBox(Condition item,ref int X, ref int Y,ref int index,EventHandler eventHandler)
        {
            UcTextBox ctrl = new UcTextBox(eventHandler);
            ctrl.Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            ctrl.Text = item.DisplayText;
            ctrl.ForeColor = Color.FromArgb(18, 67, 133);
            ctrl.Cursor = Cursors.Hand;
            ctrl.Location = new Point(X, Y);
            ctrl.Tag = item;
            ctrl.Click +=new EventHandler(eventHandler);
            X += ctrl.Width + 8;
            ctrl.TabIndex = index;
            return ctrl;
        }
        /// <summary>
        /// A fixed 65x25 size makes each checkbox advance X by 73 pixels. The Condition in Tag is
        /// what EditUcSelectedReferenceItem reads when the box is clicked.
        /// </summary>
        public CheckBox CreateCheckBox(Condition item, ref int X, ref int Y, ref int index, EventHandler eventHandler)
        {
            CheckBox ctrl = new CheckBox();
            ctrl.Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            ctrl.Text = item.DisplayText;
            ctrl.ForeColor = Color.FromArgb(18, 67, 133);
            ctrl.Cursor = Cursors.Hand;
            ctrl.AutoSize = false;
            ctrl.AutoEllipsis = false;
            ctrl.TextAlign = ContentAlignment.MiddleLeft;
            ctrl.Size =new Size(65, 25);
            ctrl.Location = new Point(X, Y);
            ctrl.Tag = item;
            ctrl.Click += new EventHandler(eventHandler);
            X += ctrl.Width + 8;
            ctrl.TabIndex = index;
            return ctrl;
        }
        /// <summary>
        /// The label sits 4 pixels lower than its neighbours. X then moves past its width plus an
        /// 8-pixel gap.
        /// </summary>
        public Label CreateLabel(Condition item, ref int X, ref int Y, ref int index, EventHandler eventHandler)
        {
            Label ctrl = new Label
            {
                Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel),
                Text = item.DisplayText,
                ForeColor = Color.FromArgb(18, 67, 133),
                Cursor = Cursors.Hand,
                AutoSize = true,
                AutoEllipsis = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Size = new Size(85, 25),
                Location = new Point(X, Y+4),
                Tag = item
            };
            ctrl.Click += new EventHandler(eventHandler);
            X += ctrl.Width + 8 ;
            ctrl.TabIndex = index;
            return ctrl;
        }

        /// <summary>
        /// condition is handed straight to the UcNumber constructor. X moves past the control plus
        /// a 16-pixel gap.
        /// </summary>
        public UcNumber CreateUcNumber(string condition, ref int X, ref int Y, ref int index, EventHandler eventHandler)
        {
            UcNumber check = new UcNumber(eventHandler,condition);
            check.Location =new Point(X, Y);
            X += check.Width + 16;
            check.TabIndex = index;
            return check;
        }
        /// <summary>
        /// 生成区间型UcIntervalText用户控件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public UcTextInterval CreateUcIntervalText(ref int X, ref int Y, ref int index,EventHandler eventHandler)
        {
            // Uses the same 16-pixel gap as CreateUcNumber, and index stays unchanged.
            UcTextInterval check = new UcTextInterval(eventHandler);
            check.Location = new Point(X, Y);
            X += check.Width + 16;
            check.TabIndex = index;
            return check;
        }

        /// <summary>
        /// 生成区间型datetimepicker用户控件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public UcDateTimeInterval CreateUcDateTimeInterval(ref int X, ref int Y, ref int index,EventHandler eventHandler)
        {
            // Unlike the other interval control, this one uses an 8-pixel gap.
            UcDateTimeInterval check = new UcDateTimeInterval(eventHandler);
            check.Location =new Point(X, Y);
            X += check.Width + 8;
            check.TabIndex = index;
            return check;
        }
    }
}
