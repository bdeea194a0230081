using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TabEx
{
    /// <summary>
    /// A row of tab titles (CtrlTabTitleV2) over a list panel the caller owns: each tab holds the
    /// control it shows there. Choosing a tab (Init chooses the first) puts its control into the
    /// list panel and hands the tab's plugin name to the tab's callback (the home page refreshes
    /// that module).
    /// </summary>
    public class CtrlTabTitleContainer : UserControl
    {
        private class Tab
        {
            public CtrlTabTitleV2 Title;
            public string PluginName;
            public Control Content;
            public Control ListControl;
            public Action<string> ReturnTabName;
        }

        private readonly List<Tab> tabs = new List<Tab>();

        /// <summary>
        /// 当前选中页的插件名称
        /// </summary>
        public string CurrentTabName { get; private set; }

        public CtrlTabTitleContainer()
        {
            this.Size = new Size(175, 36);
            this.Name = "CtrlTabTitleContainer";
        }

        /// <summary>
        /// 添加一个标签页
        /// </summary>
        /// <param name="tabName">标题</param>
        /// <param name="image">图标（未使用）</param>
        /// <param name="pluginName">插件名称</param>
        /// <param name="classType">插件类型</param>
        /// <param name="path">插件路径</param>
        /// <param name="content">标签页显示的控件</param>
        /// <param name="listControl">显示标签页控件的容器</param>
        /// <param name="returnTabName">选中标签页时回传插件名称</param>
        public void AddTab(string tabName, string image, string pluginName, string classType, string path, Control content, Control listControl, Action<string> returnTabName)
        {
            CtrlTabTitleV2 title = new CtrlTabTitleV2();
            title.Init(tabName, false);
            title.Left = tabs.Count == 0 ? 0 : tabs[tabs.Count - 1].Title.Right + 30;
            Tab tab = new Tab { Title = title, PluginName = pluginName, Content = content, ListControl = listControl, ReturnTabName = returnTabName };
            title.ReturnTabName += name => Select(tab);
            tabs.Add(tab);
            this.Controls.Add(title);
        }

        /// <summary>
        /// 选中第一个标签页
        /// </summary>
        public void Init()
        {
            if (tabs.Count > 0)
                Select(tabs[0]);
        }

        private void Select(Tab tab)
        {
            foreach (Tab item in tabs)
                item.Title.ShowLine(item == tab);
            CurrentTabName = tab.PluginName;
            if (tab.Content != null && tab.ListControl != null && tab.Content.Parent != tab.ListControl)
            {
                if (tab.Content is Form)
                {
                    ((Form)tab.Content).TopLevel = false;
                    ((Form)tab.Content).FormBorderStyle = FormBorderStyle.None;
                }
                tab.ListControl.Controls.Clear();
                tab.Content.Dock = DockStyle.Fill;
                tab.ListControl.Controls.Add(tab.Content);
                tab.Content.Visible = true;
            }
            tab.ReturnTabName?.Invoke(tab.PluginName);
        }
    }
}
