/*
 * Builds a horizontal strip of tab title controls from a list of tab items and tracks which title
 * shows its selection line. Init passes each item to AddTab, which reads the item's TabName by
 * reflection, places a CtrlTabTitleV2 after the previous one and subscribes to its two events.
 * When a title raises ShowLineHandle, the previous selection hides its line. When a title returns
 * its name, the matching item is raised through CurrentClickTab.
 */
using WELRITEC.FormBase.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TabEx
{
    public partial class CtrlTabTitleContainerV2<T> : System.Windows.Forms.UserControl where T : TabInfoBase
    {
        private CtrlTabTitleV2 currentSelected = null;

        public string currentClickTab = "";

        private List<CtrlTabTitleV2> list = new System.Collections.Generic.List<CtrlTabTitleV2>();
        private List<T> tabTitles = new List<T>();

        /// <summary>
        /// 返回当前选中的TabTagTitle
        /// </summary>
        public event Action<T> CurrentClickTab;

        public CtrlTabTitleContainerV2()
        {
            InitializeComponent();
        }

        private void CtrlTabTitle_ShowLineHandle(Control obj)
        {
            // Only titles hosted in pnlMain can take the selection.
            if (this.pnlMain.Controls.Contains(obj))
            {
                if (this.currentSelected != null)
                {
                    this.currentSelected.ShowLine(false);
                }
                ((CtrlTabTitleV2)obj).ShowLine(true);
                this.currentSelected = (CtrlTabTitleV2)obj;
            }
        }

        private void AddTab(T t)
        {
            CtrlTabTitleV2 ctrl = new CtrlTabTitleV2();
            ctrl.ShowLineHandle += new Action<System.Windows.Forms.Control>(this.CtrlTabTitle_ShowLineHandle);
            ctrl.ReturnTabName += new Action<string>(CtrlTabTitle_ReturnTabName);
            string tabName = "";
            if (this.pnlMain.Controls.Count > 0)
            {
                // Places the new title 50 pixels past the right edge of the last panel control;
                // for example, a last title at X=0 with width 80 puts this one at X=130.
                ctrl.Location = new System.Drawing.Point(
                    this.pnlMain.Controls[this.pnlMain.Controls.Count - 1].Location.X + this.pnlMain.Controls[this.pnlMain.Controls.Count - 1].Width + 50
                    , ctrl.Location.Y);
                // 传入的对象中，必须包含TabName属性
                object objTabName = t.GetType().GetProperty("TabName").GetValue(t, null);
                if (objTabName == null)
                {
                    // With a null TabName the item is skipped: neither list nor the panel receives
                    // it.
                    return;
                }
                else
                {
                    string code = objTabName.ToString();
                    tabName = code;
                }
                ctrl.Init(tabName, false);
            }
            else
            {
                ctrl.Location = new System.Drawing.Point(0, 0);
                // 传入的对象中，必须包含TabName属性
                object objTabName = t.GetType().GetProperty("TabName").GetValue(t, null);
                if (objTabName == null)
                {
                    return;
                }
                else
                {
                    string code = objTabName.ToString();
                    tabName = code;
                }
                // The first title starts selected and becomes currentSelected without raising
                // ShowLineHandle.
                ctrl.Init(tabName, true);
                this.currentSelected = ctrl;
            }
            this.tabTitles.Add(t);
            this.list.Add(ctrl);
            ctrl.BringToFront();
            this.pnlMain.Controls.Add(ctrl);
        }

        private void CtrlTabTitle_ReturnTabName(string obj)
        {
            // Find returns the first item with that name, so duplicate names resolve to the
            // earliest item; with no match, CurrentClickTab receives null.
            T ttb = this.tabTitles.Find(x => x.TabName == obj);
            CurrentClickTab?.Invoke(ttb);
        }

        /// <summary>
        /// Each call appends after the titles already present rather than replacing them.
        /// </summary>
        public void Init(List<T> tabTitles)
        {
            foreach (T item in tabTitles)
            {
                AddTab(item);
            }
        }
    }
}
