// Stand-in for DevExpress.XtraEditors.Controls (the control suite can't be had): the editors' localizer and the
// enums and buttons the designer code of 019 and 191 sets.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        OK,
        Cancel,
        DateEditToday,
        DateEditClear
    }

    /// <summary>
    /// The texts the editors show on their own buttons. Active is process-wide: a program sets its own subclass
    /// to have them in its language; the editors read Active each time they show a button.
    /// </summary>
    public class Localizer
    {
        private static Localizer _active;

        public static Localizer Active
        {
            get { return _active ?? (_active = new Localizer()); }
            set { _active = value; }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.OK: return "OK";
                case StringId.Cancel: return "Cancel";
                case StringId.DateEditToday: return "Today";
                case StringId.DateEditClear: return "Clear";
            }
            return id.ToString();
        }
    }

    /// <summary>
    /// Standard: the text is typed; DisableTextEditor: only the drop-down sets it; HideTextEditor: the same, the
    /// box showing only the value.
    /// </summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Glyph
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        /// <summary>
        /// The text the button shows.
        /// </summary>
        public string Caption { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }
}
