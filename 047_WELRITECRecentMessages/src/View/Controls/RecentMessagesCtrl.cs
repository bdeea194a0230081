/*
 * Shows recent messages as a plugin panel. The constructor loads dictionaries from configuration
 * that turn mail-type and mail-source codes into names, and IniControlData sizes one page from the
 * list height before GetData fetches it. GetData runs its service call on a thread-pool thread and
 * routes each control update through FormController.Instance.ControlInvoke, moving between the
 * loading, network-warning, no-data and list states. messageModellist is the shared state: it is
 * nulled at the start of each load, so cell formatting and clicks do nothing until new rows are
 * bound. Clicking a title or icon opens the message in a modal dialog and then reloads the list.
 */
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.RecentMessages.Controller;
using WELRITEC.MessageCenterService.Controller;
using WELRITEC.MessageCenterService.Models;
using WELRITEC.RecentMessages.View.Controls;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace WELRITEC.RecentMessages.View.Controls
{
    public partial class RecentMessagesCtrl : UserControl, IPlatFormPlugin
    {
        /// <summary>
        /// 定义插件类型
        /// </summary>
        public string PluginName
        {
            get { return "RecentMessages"; }

        }

        /// <summary>
        /// 插件是否忙
        /// </summary>
        public bool IsBusy
        {
            get { return false; }
        }

        /// <summary>
        /// 插件与客户端框架交互时的交互数据
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo { get; set; }

        /// <summary>
        /// 返回当前插件的操控对象
        /// </summary>
        public Control MainControl
        {
            get
            {
                return this;
            }
            set
            {

            }
        }


        public event ReceviceMessageHandle ReceviceMessage;
        //数据字典的绑定
        private List<OlvShowMessageInfo> messageModellist = null;
        /// <summary>
        /// Maps mail-type codes to display names. InitializeConfigData fills it once, GetData uses
        /// it to replace each record's code, and it is passed to the single-message dialog.
        /// </summary>
        private Dictionary<string, string> dicmailtype = new Dictionary<string, string>();
        /// <summary>
        /// Same mapping for mail-source codes, loaded from the mailSourceType setting.
        /// </summary>
        private Dictionary<string, string> dicmailsourcetype = new Dictionary<string, string>();


        //翻页相关
        private int postDataCount = 0;

        public RecentMessagesCtrl()
        {
            InitializeComponent();
            // When the dictionaries fail to load, the no-data panel is shown and the column
            // getters and styling are skipped, so the list keeps its designer defaults.
            if (InitializeConfigData() == false)
            {
                SetNullToOlv();
                return;
            }
            InitializeOlvColunm();
            InitializeOlv(olvRecentMessage, null);
        }


        //初始化olv中属性值
        private void InitializeOlvColunm()
        {
            ocnTitle.AspectGetter = delegate (Object x)
            {
                OlvShowMessageInfo e = x as OlvShowMessageInfo;
                if (e != null)
                {
                    return e.title;
                }
                return null;
            };
            ocnCreateTime.AspectGetter = delegate (Object x)
            {
                OlvShowMessageInfo e = x as OlvShowMessageInfo;
                DateTime temp = new DateTime();
                if (e != null)
                {
                    // If createTime does not parse, temp keeps DateTime's default value and the
                    // cell shows that default in the yyyy-MM-dd HH:mm format.
                    DateTime.TryParse(e.createTime, out temp);
                    return temp.ToString("yyyy-MM-dd HH:mm");
                }
                return null;
            };
            ocnOperate.AspectGetter = delegate (Object x)
            {
                OlvShowMessageInfo e = x as OlvShowMessageInfo;
                if (e != null)
                {
                    // The operate column shows no text; its only content is the read-state icon
                    // supplied by ShowReadImage.
                    return "";
                }
                return null;
            };
            // ShowReadImage returns key names that match the keys set on imageList1, which the
            // list uses as its image list.
            ocnOperate.ImageGetter = ShowReadImage;
        }

        /// <summary>
        /// 重载刷新
        /// </summary>
        public override void Refresh()
        {
            try
            {
                // Clears any network warning left on pnlCtrl, then reloads with the last computed
                // page size.
                CtrlNetWarn.Clear(pnlCtrl);
                GetData(postDataCount);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("最近消息-将数据刷新时出错,", ex);
                MessageBox.Show(this, "数据刷新时出错");
            }

        }

        /// <summary>
        /// 显示没有数据
        /// </summary>
        /// <param name="messageInfo"></param>
        private void ShowFormNoData(MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // The warning appears only when the service handed back a MessageInfo, and Refresh
                // is passed to CtrlNetWarn as its callback, which reloads with postDataCount.
                if (messageInfo != null)
                {
                    CtrlNetWarn.NewInstance(pnlCtrl, messageInfo, Refresh);
                    pnlFormLoading.Visible = false;
                }
            }));
        }

        //olv赋值为空
        private void SetNullToOlv()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Clearing the objects and showing pnlNoData is used both when config loading
                // fails and when the service returns an empty list.
                olvRecentMessage.SetObjects(null);
                pnlFormLoading.Visible = false;
                pnlNoData.Visible = true;
            }));
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadingData()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlNoData.Visible = false;
                pnlFormLoading.Visible = true;
            }));
        }

        /// <summary>
        /// 数据正常显示
        /// </summary>
        private void NormalShow()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlNoData.Visible = false;
                pnlFormLoading.Visible = false;
            }));
        }

        //初始化列表控件信息
        public void IniControlData()
        {
             Size size;
            size = olvRecentMessage.Size;
            // Allows one row per 41 pixels with integer division, so the designer height of 375
            // gives 9 records per fetch.
            postDataCount = size.Height / 41;
            CtrlNetWarn.Clear(pnlCtrl);
            GetData(postDataCount);
        }

        public void GetData(int num)
        {
            // The fetch runs on a thread-pool thread, so this method returns at once and each
            // control change inside goes through ControlInvoke.
            ThreadPool.QueueUserWorkItem((waitcallback) =>
                {
                    try
                    {
                        LoadingData();
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                // Nulling the bound list before fetching makes FormatCell and
                                // CellClick ignore the old rows while the request is pending.
                                messageModellist = null;
                            }));
                        MessageInfo messageInfo = new MessageInfo();
                        // The second argument is null, and messageInfo comes back by reference
                        // carrying the details shown when the result is null.
                        List<OlvShowMessageInfo> resultList = RecentMessagesServicesController.Instance.GetRecentMessagesList(num, null, ref messageInfo);
                        // A null result shows the network warning, an empty list shows the no-data
                        // panel, and anything else is bound.
                        if (resultList == null)
                        {

                            ShowFormNoData(messageInfo);
                        }
                        else if (resultList.Count == 0)
                        {
                            SetNullToOlv();
                        }
                        else
                        {
                            //根据邮件类型和邮件源类型匹配邮件查看界面显示
                            foreach (var item in resultList)
                            {
                                string string1;
                                // A code missing from the dictionary leaves the out value null, so
                                // the field becomes null rather than keeping its code.
                                dicmailtype.TryGetValue(item.mailType, out string1);
                                item.mailType = string1;
                                string string2;
                                dicmailsourcetype.TryGetValue(item.mailSourceType, out string2);
                                item.mailSourceType = string2;
                            }
                            //界面数据加载
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                                {
                                    // messageModellist is set before SetObjects so that FormatCell
                                    // sees a non-null list while the new rows are drawn.
                                    messageModellist = resultList;
                                    olvRecentMessage.SetObjects(resultList);
                                    NormalShow();
                                }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any error thrown here, the loading panel is hidden, a message box is
                        // shown and the error is logged.
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                pnlFormLoading.Visible = false;
                                MessageBox.Show(this, "初始化数据和界面信息出错");
                            }));
                        Comm.Library.Log.LogHelper.WriteLog("最近消息-初始化olv数据和翻页控件信息出错,", ex);

                    }

                });
        }

        //格式化单元格
        private void olvRecentMessage_FormatCell(object sender, FormatCellEventArgs e)
        {
            try
            {
                // Rows are greyed only while a loaded list is bound, and a viewState of "01" sets
                // the cell text to RGB 153,153,153.
                if (messageModellist != null)
                {
                    // The direct cast throws for a model of another type, and the catch below logs
                    // and reports that error.
                    OlvShowMessageInfo olvshowmessageinfo = (OlvShowMessageInfo)e.Model;
                    if (olvshowmessageinfo.viewState == "01")//消息状态：视读
                    {
                        e.SubItem.ForeColor = Color.FromArgb(153, 153, 153);
                    }
                }

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("最近消息-更换已读信息字体颜色出错,", ex);
                MessageBox.Show(this, "更换已读信息字体颜色出错");

            }
        }


        /// <summary>
        /// 每一行的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvRecentMessage_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (messageModellist == null)
                {
                    return;
                }
                // Only the icon and title columns open the message, so clicks on the send-time
                // column do nothing.
                if (e.Column == ocnOperate || e.Column == ocnTitle)
                {
                    // RowIndex is used directly as an index into messageModellist, which relies on
                    // the rows appearing in the order they were bound.
                    string id = messageModellist[e.RowIndex].id;
                    FrmShowSingleMessage frmShowSingleMessage = new FrmShowSingleMessage(dicmailtype, dicmailsourcetype, id);
                    if (frmShowSingleMessage != null)
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            // ShowDialog blocks until the dialog closes, so the reload below
                            // starts only after the message window is gone.
                            frmShowSingleMessage.ShowDialog(this);
                        }));
                        // 额外需要让最近消息刷新一下
                    }
                    // Reloading fetches fresh viewState values, so the icon and the grey text
                    // reflect the service's current state.
                    GetData(postDataCount);
                }

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("最近消息-获取某行消息数据出错,", ex);
                MessageBox.Show(this, "获取某行消息数据出错");
            }

        }


        //在某行移动
        private void olvRecentMessage_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor marks the clickable columns; only the send-time column keeps the
            // default cursor.
            if (e.Column == ocnCreateTime)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.Hand;
            }
        }

        private void RecentMessagesCtrl_Load(object sender, EventArgs e)
        {

        }

        #region olv控件相关

        /// <summary>
        /// Applies shared styling of 40 px rows, a white background and light grey (246) alternate
        /// rows, and skips a null list.
        /// </summary>
        public static void InitializeOlv(ObjectListView objectListView1, OLVColumn olvColumn1)/*初始化basicobjectlistv*/
        {
            try
            {
                if (objectListView1 != null)
                {
                    objectListView1.RowHeight = Convert.ToInt32(40);//设置行高
                    objectListView1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);//背景色
                    objectListView1.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("最近消息-初始化olv错误,", ex);

            }

        }


        public static object ShowReadImage(object rowObject)
        {
            try
            {
                // A null rowObject passes the cast and returns null, so no icon is drawn; a model
                // of another type throws, is logged and also gives null.
                OlvShowMessageInfo olvshowmessageinfo = (OlvShowMessageInfo)rowObject;
                if (olvshowmessageinfo != null)
                {
                    // Any viewState other than "01", including null, gets the noread icon.
                    if (olvshowmessageinfo.viewState == "01")//消息状态：视读
                    {

                        return "hasread.png";
                    }
                    else
                    {
                        return "noread.png";
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("最近消息-加载图片错误,", ex);
                return null;
            }

        }

        #endregion

        /// <summary>
        /// 从配置文件中读取基本信息
        /// </summary>
        /// <returns>false-失败，true-成功</returns>
        private bool InitializeConfigData()
        {
            //加载所有的
            DictionaryConfigurations dictionaryConfigurations = new DictionaryConfigurations();
            ConfigReadAndWriteController configReadAndWriteController = new ConfigReadAndWriteController();
            // ReadConfig fills the two type codes, and each code then names a dictionary that
            // ConfigDictionary loads into dicmailtype or dicmailsourcetype.
            configReadAndWriteController.ReadConfig(dictionaryConfigurations);
            if (dictionaryConfigurations != null)
            {
              
                string messagereason = "";
                // The && stops at the first failed load, so messagereason holds the reason from
                // whichever call failed.
                if (XmlDataController.ConfigDictionary(dicmailtype, dictionaryConfigurations.mailType, out messagereason) && XmlDataController.ConfigDictionary(dicmailsourcetype, dictionaryConfigurations.mailSourceType, out messagereason))
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(this, messagereason);
                    return false;
                }
            }
            else
            {
                MessageBox.Show(this, "配置文件中缺失数据");
                return false;
            }

        }

        private void RecentMessagesCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Centers both overlay panels on the list: with the designer sizes, a 593 by 375 list
            // and a 227 by 68 loading panel, the loading panel lands at (183, 153).
            pnlFormLoading.Location = new Point((olvRecentMessage.Width - pnlFormLoading.Width) / 2, (olvRecentMessage.Height - pnlFormLoading.Height) / 2);
            pnlNoData.Location = new Point((olvRecentMessage.Width - pnlNoData.Width) / 2, (olvRecentMessage.Height - pnlNoData.Height) / 2);
        }

        #region IPlatFormPlugin 接口

        /// <summary>
        /// Init and RefreshData both recompute the page size from the current list height and
        /// reload.
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {
            IniControlData();
        }

        public void RefreshData()
        {
            IniControlData();
        }

        public void SendMessage(BroadcastMsg msg)
        {

        }

        #endregion
    }
}
