/*
 * Shows one chosen condition as a removable tag. The title comes from the ModelConfigItem, and the
 * value text comes from the clicked control, whose Condition is kept in labSelectedValue.Tag.
 * Clicking the close picture raises DelSelectedItem.
 */
using WELRITEC.QualificationAutoReference.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.QualificationAutoReference.Controls
{
    public partial class UcSelectedReferenceItem : UserControl
    {
        public UcSelectedReferenceItem(ModelConfigItem modelConfigItem, object sender, DeleSelectedReferenceItem eventHandler)
        {
            InitializeComponent();
            this.modelConfigItem = modelConfigItem;
            this.sender = sender;
            Tag = modelConfigItem;
            this.DelSelectedItem += eventHandler;
            Init();
        }
        public event DeleSelectedReferenceItem DelSelectedItem;
        /// <summary>
        /// For date and text intervals the text is built here and written into the Condition's
        /// DisplayText. That Condition is the same object as the sender's Tag, so every holder of
        /// it sees the change.
        /// </summary>
        public void Init()
        {
            this.labTitle.Text = modelConfigItem.ModelText;
            if (sender is System.Windows.Forms.Label lab)
            {
                this.labSelectedValue.Text = lab.Text;
                this.labSelectedValue.Tag = lab.Tag;
            }
            else if (sender is UcDateTimeInterval uc)
            {
                Condition condition = uc.Tag as Condition;
                this.labSelectedValue.Text = string.Format(uc.start + "-" + uc.end);
                condition.DisplayText = this.labSelectedValue.Text;
                this.labSelectedValue.Tag = condition;
            }
            else if (sender is UcTextInterval ucTextInterval)
            {
                Condition condition = ucTextInterval.Tag as Condition;
                // Example: start "100" and end "500" give "100-500万".
                this.labSelectedValue.Text = ucTextInterval.start + "-" + ucTextInterval.end + "万";
                condition.DisplayText = this.labSelectedValue.Text;
                this.labSelectedValue.Tag = condition;
            }
            else if (sender is CheckBox checkBox)
            {
                Condition condition = checkBox.Tag as Condition;
                // The full-width '；' suffix is what SetControl later splits on to check several
                // boxes again.
                this.labSelectedValue.Text = string.Format(condition.DisplayText + "；");
                this.labSelectedValue.Tag = condition;
            }
            else if(sender is UcTextBox text)
            {
                Condition condition = text.Tag as Condition;
                this.labSelectedValue.Text = condition.DisplayText ?? "";
                this.labSelectedValue.Tag = condition;
            }
            else if(sender is UcNumber number)
            {
                Condition condition = number.Tag as Condition;
                this.labSelectedValue.Text = string.Format(condition.DisplayText ?? "");
                this.labSelectedValue.Tag = condition;
            }
        }

        private ModelConfigItem modelConfigItem = new ModelConfigItem();
        private object sender = null;

        private void picClose_Click(object sender, EventArgs e)
        {
            // Here sender is the close picture box, not the control kept in the field of the same
            // name.
            DelSelectedItem?.Invoke(modelConfigItem, sender);
        }
    }
}
