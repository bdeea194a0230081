// Stand-in for the Office add-in runtime's custom task panes (Microsoft.Office.Tools): there is no Office window
// to dock a pane in. A pane is the add-in's control with a title, a dock position, a width and a visibility;
// showing it shows the control.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane : IDisposable
    {
        private bool _visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; private set; }

        public string Title { get; private set; }

        public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;

        public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        public int Width
        {
            get { return Control.Width; }
            set { Control.Width = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                    return;
                _visible = value;
                Control.Visible = value;
                if (VisibleChanged != null)
                    VisibleChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        public void Dispose() { Control.Dispose(); }
    }

    public class CustomTaskPaneCollection
    {
        private readonly List<CustomTaskPane> _panes = new List<CustomTaskPane>();

        public CustomTaskPane this[int index] { get { return _panes[index]; } }

        public int Count { get { return _panes.Count; } }

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            _panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            if (!_panes.Remove(customTaskPane))
                return false;
            customTaskPane.Dispose();
            return true;
        }
    }
}
