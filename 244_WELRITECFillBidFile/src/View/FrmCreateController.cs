using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.FillBidFile.Common;
using WELRITEC.FillBidFile.Controls;
using WELRITEC.MinTemplateModels.DataItems;
using UCAttachmentList = WELRITEC.FillBidFile.Controls.UCHorizontalAttachmentList;

namespace WELRITEC.FillBidFile.View
{
    /// <summary>
    /// 创建各种界面的控制器：每个数据项一个面板（名称标签和以数据项Id命名的输入控件），
    /// 面板依次放入填报区域（自上而下排列）
    /// </summary>
    public class FrmCreateController
    {
        private const int PanelWidth = 232;
        private const int LabelHeight = 20;
        private readonly Font labelFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// 当前章节
        /// </summary>
        public BidFileIndexItem bidFileIndexItem;

        /// <summary>
        /// 已保存的数据项（空值的数据项取其它章节已填写的值）
        /// </summary>
        public DataItemInfoController dataItemInfoController;

        /// <summary>
        /// 是否填写（是/否）的单击事件
        /// </summary>
        public EventHandler radioClick;

        /// <summary>
        /// 表格的填写事件
        /// </summary>
        public UCTableControl.delegateSaveTable tableSave;

        /// <summary>
        /// 只读的控件（只读数据项、由报价同步的金额），不随表单启用
        /// </summary>
        private readonly List<string> readOnlyNames = new List<string> { Consts.BidPriceALLDataItemId };

        /// <summary>
        /// 控件是否可以启用
        /// </summary>
        public bool GetControlEnabled(string controlName)
        {
            return !readOnlyNames.Contains(controlName);
        }

        /// <summary>
        /// 是否填写本章节的选项（radioT 是，radioF 否）
        /// </summary>
        public Panel CreateIsNeedFillControl(BidFileIndexItem documentStruct, ref int index)
        {
            Panel panel = CreatePanel("pnlRadio", string.Format("是否填写【{0}】", (string)documentStruct.Name), ref index);
            RadioButton radioT = new RadioButton { Name = "radioT", Text = "是", Size = new Size(70, 24), Location = new Point(6, LabelHeight + 4) };
            RadioButton radioF = new RadioButton { Name = "radioF", Text = "否", Size = new Size(70, 24), Location = new Point(80, LabelHeight + 4) };
            if (radioClick != null)
            {
                radioT.Click += radioClick;
                radioF.Click += radioClick;
            }
            panel.Controls.Add(radioT);
            panel.Controls.Add(radioF);
            panel.Height = LabelHeight + 32;
            return panel;
        }

        /// <summary>
        /// 数据项分组的标题
        /// </summary>
        public Panel CreateGroupPanel(string strType, ref int index)
        {
            Panel panel = new Panel { Name = "pnlGroup" + index, Width = PanelWidth, Height = 26, TabIndex = index++ };
            panel.Controls.Add(new Label
            {
                Text = strType,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(18, 67, 133)
            });
            return panel;
        }

        public Panel CreateTextPanel(DataItem item, ref int index)
        {
            Panel panel = CreateItemPanel(item, ref index);
            string value = GetValue(item);
            TextBox txt = new TextBox { Name = item.DataItemId, Text = value, Tag = value, Width = PanelWidth - 8, Location = new Point(4, LabelHeight + 2) };
            int maxLength;
            if (int.TryParse(item.MaxLength, out maxLength) && maxLength > 0)
            {
                txt.MaxLength = maxLength;
            }
            AddInput(panel, item, txt);
            return panel;
        }

        public Panel CreateDateTimePickerPanel(DataItem item, ref int index)
        {
            Panel panel = CreateItemPanel(item, ref index);
            string format = string.IsNullOrEmpty(item.FormatString) ? "yyyy年MM月dd日" : (string)item.FormatString;
            DateTimePicker picker = new DateTimePicker { Name = item.DataItemId, Format = DateTimePickerFormat.Custom, CustomFormat = format, Width = PanelWidth - 8, Location = new Point(4, LabelHeight + 2) };
            DateTime date;
            if (DateTime.TryParse(GetValue(item), out date))
            {
                picker.Value = date;
            }
            picker.Tag = picker.Value.ToString(format);
            AddInput(panel, item, picker);
            return panel;
        }

        public Panel CreateDropdownlistPanel(DataItem item, ref int index)
        {
            return CreateComboBox(item, ref index, ComboBoxStyle.DropDownList);
        }

        public Panel CreateComboBoxPanel(DataItem item, ref int index)
        {
            return CreateComboBox(item, ref index, ComboBoxStyle.DropDown);
        }

        private Panel CreateComboBox(DataItem item, ref int index, ComboBoxStyle style)
        {
            Panel panel = CreateItemPanel(item, ref index);
            ComboBox combo = new ComboBox { Name = item.DataItemId, DropDownStyle = style, Width = PanelWidth - 8, Location = new Point(4, LabelHeight + 2) };
            string options = item.DataOptions;
            if (!string.IsNullOrEmpty(options))
            {
                combo.Items.AddRange(options.Split(new[] { ',', '，', '|', ';', '；' }, StringSplitOptions.RemoveEmptyEntries));
            }
            string value = GetValue(item);
            if (style == ComboBoxStyle.DropDownList)
            {
                combo.SelectedIndex = combo.Items.IndexOf(value);
            }
            else
            {
                combo.Text = value;
            }
            combo.Tag = combo.Text;
            AddInput(panel, item, combo);
            return panel;
        }

        /// <summary>
        /// 组合项（联合体成员），控件名为 union
        /// </summary>
        public Panel CreateCombinationPanel(DataItem item, ref int index)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCCombination combination = new UCCombination { Name = "union", Location = new Point(4, LabelHeight + 2), Width = PanelWidth - 8 };
            combination.SetCombinationNames(GetValue(item));
            combination.Tag = combination.GetCombinationNames();
            AddInput(panel, item, combination);
            return panel;
        }

        public Panel CreateImagePanel(DataItem item, ref int index, string editBufferPath)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCImageEdit image = new UCImageEdit { Name = item.DataItemId, Location = new Point(4, LabelHeight + 2), Size = new Size(185, 115) };
            string value = GetValue(item);
            image.GuidPath = value;
            image.FilePath = GetExistFile(editBufferPath, value);
            image.Tag = image.GuidPath;
            AddInput(panel, item, image);
            return panel;
        }

        public Panel CreateIdCardImage(DataItem item, ref int index, string editBufferPath)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCIDCardImage card = new UCIDCardImage { Name = item.DataItemId, Location = new Point(4, LabelHeight + 2) };
            string value = GetValue(item);
            if (!string.IsNullOrEmpty(value) && value.Contains(","))
            {
                string[] sides = value.Split(',');
                card.GuidPath = value;
                card.FilePath = GetExistFile(editBufferPath, sides[0]) + "," + GetExistFile(editBufferPath, sides[1]);
            }
            card.Tag = card.GuidPath;
            AddInput(panel, item, card);
            return panel;
        }

        public Panel CreateCheckBox(DataItem item, ref int index)
        {
            Panel panel = new Panel { Name = "pnl" + item.DataItemId, Width = PanelWidth, Height = 28, TabIndex = index++ };
            bool isChecked = string.Equals(GetValue(item), "true", StringComparison.OrdinalIgnoreCase);
            CheckBox check = new CheckBox { Name = item.DataItemId, Text = item.DataItemName, Checked = isChecked, Tag = isChecked, AutoSize = true, Font = labelFont, Location = new Point(4, 4) };
            AddInput(panel, item, check);
            return panel;
        }

        public Panel CreateAttachmentPanel(DataItem item, ref int index, string editBufferPath)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCAttachmentList attachments = new UCAttachmentList { Name = item.DataItemId, Location = new Point(4, LabelHeight + 2) };
            attachments.EditPath = editBufferPath;
            string value = GetValue(item);
            if (!string.IsNullOrEmpty(value))
            {
                attachments.ExistFiles = value;
            }
            else
            {
                attachments.CalculateSize();
            }
            attachments.Tag = attachments.ExistFiles;
            attachments.EventChangeAtt += (tabIndex, changeHeight) => panel.Height = attachments.Bottom + 4;
            AddInput(panel, item, attachments);
            return panel;
        }

        /// <summary>
        /// 金额（小写金额和大写金额）
        /// </summary>
        public Panel CreateRmbMoneyPanel(DataItem item, ref int index)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCAmountControl amount = new UCAmountControl { Name = item.DataItemId, Location = new Point(4, LabelHeight + 2), Width = PanelWidth - 8 };
            string value = item.DataItemValue;
            if (string.IsNullOrEmpty(value) && dataItemInfoController != null)
            {
                value = dataItemInfoController.GetLocalValue(item.DataItemId);
            }
            amount.MoneyValue = value;
            amount.Tag = amount.MoneyX;
            AddInput(panel, item, amount);
            return panel;
        }

        /// <summary>
        /// 表格：表格数据文件取自章节的表格列表（按数据项Id或书签名对应）
        /// </summary>
        public Panel CreateTableControl(BidFileIndexItem documentStruct, DataItem item, ref int index, string editBufferPath)
        {
            Panel panel = CreateItemPanel(item, ref index);
            UCTableControl table = new UCTableControl { Name = item.DataItemId, Location = new Point(4, LabelHeight + 2) };
            table.EditBufferPath = editBufferPath;
            TableInfo tableInfo = null;
            if (documentStruct.TableList != null)
            {
                string id = item.DataItemId;
                tableInfo = documentStruct.TableList.Find(o => o.DataCode == id || o.TableId == id || (!string.IsNullOrEmpty(o.BookMarkName) && o.BookMarkName.Contains("_" + id + "_")));
            }
            if (tableInfo != null)
            {
                table.TableXmlPath = Path.Combine(editBufferPath, tableInfo.XmlPath);
                table.TableType = string.IsNullOrEmpty(tableInfo.TableType) ? Consts.PortaitTable : tableInfo.TableType;
                table.TableName = string.IsNullOrEmpty(tableInfo.TableName) ? (string)item.DataItemName : tableInfo.TableName;
            }
            else
            {
                table.TableXmlPath = Path.Combine(editBufferPath, documentStruct.FileId + "_" + (string)item.DataItemId + ".xml");
                table.TableType = Consts.PortaitTable;
                table.TableName = item.DataItemName;
            }
            if (tableSave != null)
            {
                table.EventSaveTable += tableSave;
            }
            panel.Controls.Add(table);
            panel.Height = table.Bottom + 4;
            return panel;
        }

        /// <summary>
        /// 数据项的值，空值时取其它章节已填写的值
        /// </summary>
        private string GetValue(DataItem item)
        {
            string value = item.DataItemValue;
            if (string.IsNullOrEmpty(value) && dataItemInfoController != null)
            {
                value = dataItemInfoController.GetLocalValue(item.DataItemId);
            }
            return value ?? "";
        }

        /// <summary>
        /// 值（相对路径|名称）对应的编辑目录中的文件，不存在时为空
        /// </summary>
        private static string GetExistFile(string editBufferPath, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            string path = Path.Combine(editBufferPath, value.Split('|')[0]);
            return File.Exists(path) ? path : "";
        }

        private Panel CreateItemPanel(DataItem item, ref int index)
        {
            string name = item.DataItemName;
            if (item.IsMustFill)
            {
                name = "*" + name;
            }
            return CreatePanel("pnl" + (string)item.DataItemId, name, ref index);
        }

        private Panel CreatePanel(string panelName, string text, ref int index)
        {
            Panel panel = new Panel { Name = panelName, Width = PanelWidth, Height = LabelHeight + 30, TabIndex = index++ };
            panel.Controls.Add(new Label { Name = "lab" + panelName, Text = text, AutoSize = false, Width = PanelWidth - 4, Height = LabelHeight, Location = new Point(2, 0), Font = labelFont });
            return panel;
        }

        private void AddInput(Panel panel, DataItem item, Control input)
        {
            if (string.Equals(item.DataItemReadOnly, "true", StringComparison.OrdinalIgnoreCase))
            {
                readOnlyNames.Add(input.Name);
                input.Enabled = false;
            }
            panel.Controls.Add(input);
            panel.Height = input.Bottom + 6;
        }
    }
}
