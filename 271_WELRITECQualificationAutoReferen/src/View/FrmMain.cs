/*
 * Edits the auto-reference settings: a tree list on the left shows the items, and the right panel
 * holds one UcAutoReference editor per item, created the first time that item is selected. The
 * constructor puts the bid path and index list into static Consts fields before Init runs, so Init
 * and the code it calls can read them. Init loads saved items from the XML file when it exists,
 * builds the list to display and binds it to the tree. Saving has FrmCreateController read the
 * editors in pnlRight and writes the result to XML. The start button saves first and closes with
 * OK only if the save succeeds.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;
using WELRITEC.QualificationAutoReference.Common;
using WELRITEC.QualificationAutoReference.Controls;
using WELRITEC.QualificationAutoReference.Model;
using WELRITEC.QualificationAutoReference.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using System.IO;
using System.Runtime.InteropServices;

namespace WELRITEC.QualificationAutoReference.View
{
    public partial class FrmMain : Form
    {
        public delegate void DeleAutoReference(Form form);

        /// <summary>
        /// The form has no border, so the title panel moves it by sending WM_SYSCOMMAND with
        /// SC_MOVE | HTCAPTION (61456 | 2 = 61458), which starts the system's move loop as if the
        /// caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture(); 
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 自动引用
        /// </summary>
        public event DeleAutoReference EventAutoReference;
        /// <summary>
        /// autoReferenceItem holds the latest cast of the selection, and selectItem holds the item
        /// whose editor is in front. Both start as new objects that are not in the list, so the
        /// first real selection never looks like a repeat.
        /// </summary>
        AutoReferenceItem autoReferenceItem=new AutoReferenceItem();
        AutoReferenceItem selectItem=new AutoReferenceItem();
        UcAutoReference ucAutoReference=null;
        /// <summary>
        /// Used only by SaveAutoReferenceToXml, which turns the editors in pnlRight into the items
        /// to save.
        /// </summary>
        FrmCreateController frmCreateController=new FrmCreateController();

        /// <summary>
        /// InitializeComponent must run before Init because InitOLV uses tlvAutoReference and
        /// treeRenderer1, and the Consts fields must be set before Init reads them.
        /// </summary>
        public FrmMain(string bidEditPath,List<BidFileIndexItem> EQ_BidFileIndexItemList)
        {
            InitializeComponent();
            Consts.BidEditPath = bidEditPath;
            Consts.EQ_BidFileIndexItemList=EQ_BidFileIndexItemList;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            //如果配置文件里面有，则以配置文件里面的为准
            if (File.Exists(Consts.AutoReferenceItemFillPath))
            {
                // The file must have "autoReferenceItems" as its root element. If the file is
                // missing, AutoReferenceItemList keeps the value it already had.
                Consts.AutoReferenceItemList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.QualificationAutoReference.Model.AutoReferenceItem>>(Consts.AutoReferenceItemFillPath, "autoReferenceItems");
            }
            Consts.NewAutoReferenceItemList=Consts.NewAutoReferenceItem();
            InitOLV();
        }

        /// <summary>
        /// 初始化tlvAutoReference列表
        /// </summary>
        private void InitOLV()
        {
            this.tlvAutoReference.TreeColumnRenderer = treeRenderer1;
            this.tlvAutoReference.SetObjects(Consts.NewAutoReferenceItemList);
            // Selects the first row so an item is chosen at startup; with an empty list nothing is
            // selected.
            if (Consts.NewAutoReferenceItemList.Count >= 1)
            {
                this.tlvAutoReference.SelectedObject = Consts.NewAutoReferenceItemList[0];
            }

            this.treeRenderer1.IsShowLines = false;

            //初始化tlvAutoReference属性
            olvColName.AspectGetter = delegate(object x)
            {
                AutoReferenceItem aRItem = x as AutoReferenceItem;
                if (aRItem != null)
                {
                    return aRItem.EqName;
                }
                return null;
            };
        }

        /// <summary>
        /// 响应插件传值
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, FrmMain.WM_SYSCOMMAND, FrmMain.SC_MOVE | FrmMain.HTCAPTION, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Capture is released first so that the system move loop can take the mouse.
            ReleaseCapture();
            SendMessage(this.Handle, FrmMain.WM_SYSCOMMAND, FrmMain.SC_MOVE | FrmMain.HTCAPTION, 0);
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tlvAutoReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tlvAutoReference.SelectedObject != null)
            {
                autoReferenceItem = this.tlvAutoReference.SelectedObject as AutoReferenceItem;

                if (autoReferenceItem == null)
                {
                    return;
                }

                // Reselecting the item already shown does nothing, so its editor is not looked up
                // again.
                if (autoReferenceItem == selectItem)
                {
                    return;
                }
                selectItem = autoReferenceItem;
                // Editors are found by Name, which is set to EqType when an editor is created.
                // Because editors stay in pnlRight, edits survive switching items; two items with
                // the same EqType would share one editor.
                if (pnlRight.Controls.ContainsKey(selectItem.EqType))
                {
                    Control[] foundControls = pnlRight.Controls.Find(selectItem.EqType, true);
                    if (foundControls != null && foundControls.Length > 0)
                    {
                        ucAutoReference = foundControls[0] as UcAutoReference;
                        ucAutoReference.BringToFront();
                    }
                }
                else
                {
                    ucAutoReference = new UcAutoReference(selectItem);
                    ucAutoReference.Name = selectItem.EqType;
                    this.pnlRight.Controls.Add(ucAutoReference);
                    ucAutoReference.BringToFront();
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool isSavedSuccess = SaveAutoReferenceToXml();
            if (isSavedSuccess)
            {
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        /// <summary>
        /// 保存xml文件
        /// </summary>
        /// <returns></returns>
        private bool SaveAutoReferenceToXml()
        {
            bool issaveSuccess = false;
            // Null from the controller counts as a failed save, as does a false result from the
            // XML writer.
            List<SaveAutoReferenceItem> saveItems = frmCreateController.GetAutoReferenceItem(this.pnlRight, Consts.NewAutoReferenceItemList);

            if (saveItems != null)
            {
                if (Consts.SaveAutoReferenceItemToXML(saveItems))
                {
                    issaveSuccess = true;
                }
            }
            return issaveSuccess;
        }

        /// <summary>
        /// 开始引用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                LogHelper.WriteLog("自动引用开始：EventAutoReference");
                // Setting DialogResult closes a modal dialog with OK, so it is set only after the
                // settings are saved.
                if (!SaveAutoReferenceToXml())
                {
                    MessageBox.Show("保存失败！");
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On an exception the form closes without DialogResult being set to OK, so the
                // caller does not see a successful start.
                LogHelper.WriteLog("自动引用异常：" + ex.Message);
                this.Close();
            }
        }
    }
}
