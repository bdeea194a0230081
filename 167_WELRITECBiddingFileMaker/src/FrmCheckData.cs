using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 数据检查：必填的项目信息、评标办法、开标一览表的验证，结果逐项列出
    /// </summary>
    public partial class FrmCheckData : Form
    {
        private ListView lvCheckResult;
        private Label lblTitle;

        public FrmCheckData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lvCheckResult = new ListView();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 36;
            this.lblTitle.Padding = new Padding(10, 0, 0, 0);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Text = "数据检查";
            this.lblTitle.Name = "lblTitle";
            this.lvCheckResult.Dock = DockStyle.Fill;
            this.lvCheckResult.View = View.Details;
            this.lvCheckResult.FullRowSelect = true;
            this.lvCheckResult.Columns.Add("检查项", 200);
            this.lvCheckResult.Columns.Add("结果", 600);
            this.lvCheckResult.Name = "lvCheckResult";
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.lvCheckResult);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmCheckData";
            this.Text = "数据检查";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks again and lists each item with its result.
        /// </summary>
        public void RefreshData()
        {
            string msg = string.Empty;
            bool passed = GetCheckMsg(ref msg);
            lvCheckResult.Items.Clear();
            foreach (KeyValuePair<string, string> result in _results)
            {
                lvCheckResult.Items.Add(new ListViewItem(new string[] { result.Key, result.Value }));
            }
            lblTitle.Text = passed && string.IsNullOrEmpty(msg) ? "数据检查通过" : "数据检查：" + msg;
        }

        private readonly List<KeyValuePair<string, string>> _results = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// False with the message when a required project field is empty (the step can't be left);
        /// true with a message when only the opening list is not verified (the user may go on); true
        /// and no message when all passes.
        /// </summary>
        public bool GetCheckMsg(ref string strMsg)
        {
            _results.Clear();
            strMsg = string.Empty;
            try
            {
                List<string> emptyItems = new List<string>();
                var dataItems = FrmMainControl.Manager.DataItemList;
                if (dataItems != null && dataItems.ItemList != null)
                {
                    foreach (var item in dataItems.ItemList)
                    {
                        // Only the fields the project page shows (the others are not the document's, and can't be filled there).
                        if (item.IsMustFill && (string)item.DataItemIsVisible != "N" && string.IsNullOrEmpty((string)item.DataItemValue))
                        {
                            emptyItems.Add((string)item.DataItemName);
                        }
                    }
                }
                if (emptyItems.Count > 0)
                {
                    strMsg = string.Format("项目信息【{0}】未填写", string.Join("、", emptyItems));
                    _results.Add(new KeyValuePair<string, string>("项目信息", strMsg));
                    return false;
                }
                _results.Add(new KeyValuePair<string, string>("项目信息", "通过"));

                string bidOpenMsg = string.Empty;
                if (File.Exists(Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml"))
                    && !FrmMainControl.Manager.CheckBidOpenList(ref bidOpenMsg))
                {
                    strMsg = bidOpenMsg;
                    _results.Add(new KeyValuePair<string, string>("开标一览表", bidOpenMsg));
                }
                else
                {
                    _results.Add(new KeyValuePair<string, string>("开标一览表", "通过"));
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("数据检查失败", ex);
                strMsg = "数据检查失败：" + ex.Message;
                return false;
            }
        }
    }
}
