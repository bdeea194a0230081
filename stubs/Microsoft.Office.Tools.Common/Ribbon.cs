// Stand-in for the Office add-in runtime's ribbon (Microsoft.Office.Tools.Ribbon): there is no Office window to
// draw a ribbon in. The ribbon, its tabs, groups, buttons and check boxes are plain objects that keep what the
// add-in sets on them; a click is raised by PerformClick, the ribbon's load by PerformLoad.
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control) { Control = control; }

        public RibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    /// <summary>The ribbon's parts: a name, a label, shown or not; laid out by the host.</summary>
    public abstract class RibbonComponent : IDisposable
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public bool Visible { get; set; } = true;

        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }

        public void PerformLayout() { }

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing) { }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>What the host does when the control is clicked.</summary>
        public virtual void PerformClick()
        {
            if (Enabled && Click != null)
                Click(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonButton : RibbonControl
    {
        public RibbonControlSize ControlSize { get; set; }

        public Image Image { get; set; }

        public bool ShowImage { get; set; }
    }

    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        /// <summary>A click turns the box over before the handlers run, as the host does.</summary>
        public override void PerformClick()
        {
            if (Enabled)
                Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }

        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
    }

    /// <summary>An add-in's ribbon: its tabs, made by the host's factory, and the load the host raises.</summary>
    public class RibbonBase : RibbonComponent
    {
        public RibbonBase(RibbonFactory factory) { Factory = factory; }

        public RibbonFactory Factory { get; private set; }

        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        public void PerformLoad()
        {
            if (Load != null)
                Load(this, new RibbonUIEventArgs());
        }
    }
}
