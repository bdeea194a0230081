// Stand-in for DevExpress.XtraEditors' form, label, combo box and scroll bars (the control suite can't be had):
// plain WinForms controls with the members 140's older library screen uses. A ComboBoxEdit is a drop-down list
// whose Properties.Items are its items (an ImageComboBoxItem shows its Value).
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class LabelControl : Label
    {
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of a combo box: its items and its context menu are the box's own.
    /// </summary>
    public class RepositoryItemComboBox
    {
        private readonly ComboBox _owner;

        public RepositoryItemComboBox(ComboBox owner)
        {
            _owner = owner;
        }

        public ComboBox.ObjectCollection Items { get { return _owner.Items; } }

        public ContextMenu ContextMenu
        {
            get { return _owner.ContextMenu; }
            set { _owner.ContextMenu = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// An item of a combo box: the value it stands for (shown) and a description kept beside it.
    /// </summary>
    public class ImageComboBoxItem
    {
        public object Value { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Value != null ? Value.ToString() : (Description ?? "");
        }
    }
}
