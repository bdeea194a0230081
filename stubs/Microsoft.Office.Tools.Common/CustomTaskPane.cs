// Stand-in for the Office add-in runtime's custom task panes (Microsoft.Office.Tools): there is no Office window
// to dock a pane in. A pane is the add-in's control with a title, a dock position, a width and a visibility;
// a shown pane stands in a plain window of its own (the title, the width, the control filling it), and closing
// that window hides the pane, as the pane's close button does in Word.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane : IDisposable
    {
        private bool _visible;
        private Form _window;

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
                if (value)
                    Window.Show();
                else if (_window != null)
                    _window.Hide();
                if (VisibleChanged != null)
                    VisibleChanged(this, EventArgs.Empty);
            }
        }

        private Form Window
        {
            get
            {
                if (_window == null)
                {
                    _window = new Form { Text = Title, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                    _window.ClientSize = new Size(Control.Width, Math.Max(Control.Height, 600));
                    Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                    _window.Location = new Point(screen.Right - _window.Width, screen.Top);
                    Control.Dock = DockStyle.Fill;
                    _window.Controls.Add(Control);
                    _window.FormClosing += (s, e) =>
                    {
                        if (e.CloseReason != CloseReason.UserClosing)
                            return;
                        e.Cancel = true;
                        Visible = false;
                    };
                }
                return _window;
            }
        }

        public event EventHandler VisibleChanged;

        public void Dispose()
        {
            if (_window != null)
                _window.Dispose();
            Control.Dispose();
        }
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
