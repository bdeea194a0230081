// Stand-in for DevExpress.XtraEditors' RepositoryItemButtonEdit (the control suite can't be had): the in-place
// button editor of a grid column (stubs/DevExpress.XtraGrid shows it as a button cell); its Click is raised when
// the cell's button is clicked. Only the members 167 uses.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Controls;

[assembly: InternalsVisibleTo("DevExpress.XtraGrid")]

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : Component
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return _buttons; } }

        /// <summary>
        /// The editor of a cell was clicked (the sender is the grid).
        /// </summary>
        public event EventHandler Click;

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }
}
