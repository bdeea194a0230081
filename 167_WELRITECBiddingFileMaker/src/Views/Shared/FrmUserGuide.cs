/*
 * Shows the help manual: on load it reads a chapter list from an XML navigation file, builds a
 * menu item for each chapter in the left menu panel, and opens the selected chapter's document in
 * the embedded web browser. The first item is selected by default unless a chapter's Name matches
 * the tab passed to the constructor. Each menu click moves the highlight and navigates the
 * browser. The feedback label at the bottom starts an external feedback executable.
 */
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.TenderStructure.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker.Views.Shared
{
    /// <summary>
    /// 帮助文档窗体
    /// </summary>
    public partial class FrmUserGuide : Form
    {

        private string Var_genre = "";

        /// <summary>
        /// Chapter Name to preselect; LoadNavigationFile compares it with each ChapterItem.Name.
        /// </summary>
        public string _currentTab;
        private string fileName=string.Empty;
        /// <summary>
        /// Running count of menu items added, used to stack them vertically; it is only ever
        /// incremented.
        /// </summary>
        public int idx = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmUserGuide(string tab)
        {
            InitializeComponent();
            // This is a static Control property, so it turns off the cross-thread access check for
            // every control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = false;
            this.ShowInTaskbar = true;
            _currentTab = tab;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            // Plays a 500 ms show animation before the menu is built.
            Win32.AnimateWindow(Handle, 500, 12);
            LoadNavigationFile();
        }


        /// <summary>
        /// Highlighted menu item; NavigationMouseClick compares its Title with the clicked item to
        /// clear the old highlight.
        /// </summary>
        private NavigationUserControl _currentNavigationUserControl = null;//当前选中的控件

        /// <summary>
        /// 导航树集合
        /// </summary>
        public ChapterList navigationChapterList { get; set; }

        private string _currentPDFFileName = string.Empty;

        /// <summary>
        /// 加载导航树
        /// </summary>
        private void LoadNavigationFile()
        {
            // Exceptions are logged and swallowed, so a bad navigation file leaves an empty menu
            // and a blank browser.
            try
            {
                //加载导航文件
                string helpXmlFile = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.HelpTemplatePath, "briefIntroduction.xml");
                //加载章节数据
                ChapterList list = GetChapterDataFromNavigationFile(helpXmlFile);
                //循环列表的结果重新生成页面菜单导航
                if (list != null && list.ChapterItems != null && list.ChapterItems.Count > 0)
                {
                    // Assigned only when the file yields at least one chapter; otherwise the
                    // property keeps its earlier value.
                    navigationChapterList = new ChapterList();
                    navigationChapterList.ChapterItems.AddRange(list.ChapterItems);
                    foreach (ChapterItem item in navigationChapterList.ChapterItems)
                    {
                        NavigationUserControl control = SetNavigationControl(item);

                        // The first item built becomes the default. A later Name match overrides
                        // it, and if several chapters share the tab name, the last one wins.
                        if (_currentNavigationUserControl == null)
                        {
                            _currentNavigationUserControl = control;
                        }

                        if (_currentTab == item.Name)
                        {
                            _currentNavigationUserControl = control;
                        }
                    }
                }

                //加载默认选中的章节菜单
                if (this._currentNavigationUserControl != null)
                {
                    // Simulates a click; passing null for the event args works because
                    // NavigationMouseClick never reads them.
                    NavigationMouseClick(this._currentNavigationUserControl, null);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }


        /// <summary>
        /// 设置读取到的节点
        /// </summary>
        /// <returns></returns>
        public NavigationUserControl SetNavigationControl(ChapterItem chapterItem)
        {
            try
            {
                NavigationUserControl navigationMenuItem = new NavigationUserControl(chapterItem);
                // The icon is looked up by the item's Title. If that file is missing, a fixed
                // fallback image is used. If the fallback is also missing, the Bitmap constructor
                // throws, the item is never added, and null is returned.
                string imgName = System.IO.Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.PlatformResPath, navigationMenuItem.Title + ".png");
                if (File.Exists(imgName))
                {
                    //重设图片
                    navigationMenuItem.Image = new Bitmap(imgName);
                }
                else
                {
                    imgName = System.IO.Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.PlatformResPath, "招标公告.png");
                    //重设图片
                    navigationMenuItem.Image = new Bitmap(imgName);
                }

                navigationMenuItem.FilePath = chapterItem.FilePath;

                // Places items top to bottom: with a 40-pixel item height, the third item (idx 2)
                // lands at y = 80.
                navigationMenuItem.Location = new Point(0, navigationMenuItem.Height * idx);
                // Removing before adding keeps the handler attached exactly once.
                navigationMenuItem.MouseClick -= new MouseEventHandler(NavigationMouseClick);
                navigationMenuItem.MouseClick += new MouseEventHandler(NavigationMouseClick);
                navigationMenuItem.FilePath = chapterItem.FilePath;


                // Invoke runs the Add on the UI thread and blocks until it finishes, so the form's
                // handle must already exist.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.pnlNavigationMenu.Controls.Add((Control)navigationMenuItem);
                }));

                idx++;

                return navigationMenuItem;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("加载控件异常：" + e.Message);
                return null;
            }
        }


        /// <summary>
        /// 导航菜单点击事件，加载菜单FilePath屬性对应的帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NavigationMouseClick(object sender, MouseEventArgs e)
        {
            // The sender must be a NavigationUserControl, or the next line dereferences null.
            var navigationUserControl = sender as NavigationUserControl;
            //当前选中
            navigationUserControl.SetBackGroundColor(true);
            if (_currentNavigationUserControl != null)
            {
                //之前选中
                if (navigationUserControl.Title != _currentNavigationUserControl.Title)
                {
                    ///被点击的导航菜单加载文件后渐变颜色，未被点击的但之前选中的导航菜单背景颜色还原为默认值
                    _currentNavigationUserControl.SetBackGroundColor(false);
                }
            }

            _currentNavigationUserControl = navigationUserControl;

            // Joined by plain concatenation, so the path separator must come from UserGuidePath or
            // FilePath.
            var fileHelpPath =  Common.Consts.UserGuidePath
                                                + navigationUserControl.FilePath;

            RefreshData(fileHelpPath);
        }
        /// <summary>
        /// 从导航树文件中读取数据
        /// </summary>
        /// <param name="dataFilePath"></param>
        /// <returns></returns>
        public ChapterList GetChapterDataFromNavigationFile(string dataFilePath)
        {
            try
            {
                if (!System.IO.File.Exists(dataFilePath))
                {
                    // A missing file yields an empty list, so no menu is built.
                    return new ChapterList();
                }

                // Deserializes with "chapterList" as the expected root element name.
                ChapterList list = XmlSerializerHelper.DeserializerFromFile<ChapterList>(dataFilePath, "chapterList");
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new ChapterList();
            }
        }

        /// <summary>
        /// 在浏览器中加载帮助文档
        /// </summary>
        /// <param name="pdfFileName"></param>
        public void RefreshData(string pdfFileName)
        {
            try
            {
                // Path.Combine returns the second argument unchanged when it is rooted, so an
                // absolute UserGuidePath makes HelpTemplatePath irrelevant.
                _currentPDFFileName = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.HelpTemplatePath, pdfFileName);

                if (!File.Exists(_currentPDFFileName))
                {
                    // The browser keeps showing the previous document, while the clicked item is
                    // already highlighted.
                    MessageBox.Show("帮助文档不存在！");
                    return;
                }

                wbBidPriceTableHtml.Navigate(_currentPDFFileName);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void lblFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks for the feedback executable in the application's startup root. If it is
                // missing, the failure is logged and reported in a modal message.
                string Path = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), "WELRITEC.ProblemFeedback.exe");
                if (!File.Exists(Path))
                {
                    LogHelper.WriteLog("启动反馈工具失败：" + Path);
                    FrmMessage.ShowModal("未找到反馈工具：" + Path);
                    return;
                }
                System.Diagnostics.Process.Start(Path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("启动反馈工具失败", ex);
            }
        }

        //问题反馈
        private void lblFeedback_MouseHover(object sender, EventArgs e)
        {
            // Orange while hovered; MouseLeave restores black.
            lblFeedback.ForeColor = System.Drawing.Color.Orange;
        }

        private void lblFeedback_MouseLeave(object sender, EventArgs e)
        {
            lblFeedback.ForeColor = System.Drawing.Color.Black;
        }


    }
}
