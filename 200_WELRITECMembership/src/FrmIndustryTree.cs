/*
 * Shows a borderless dialog that lists industry categories as a checkbox tree, filled in two
 * rounds from the base service. On Load the loading panel is shown and InitiaTree runs on a new
 * thread. It fetches the top-level entries and adds them as root nodes through Invoke. It then
 * calls the service once per root for its children and attaches them in a second Invoke, which
 * also hides the loading panel. Each node's Tag holds the Dictionary it came from, and that is how
 * the second round finds the roots.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseService.Model;
using WELRITEC.Membership.Common;
using WELRITEC.UserService;
using Comm.Controls.VCL;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WELRITEC.Membership
{
    public class FrmIndustryTree : Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Taken from the factory when the form is constructed and used only from the worker thread
        /// in InitiaTree.
        /// </summary>
        private WELRITEC.BaseService.IBaseService _baseServer = WELRITEC.BaseService.BaseServiceFactory.GetBaseService();

        private TreeView treeView1;
        private PanelEx panelEx1;
        private Panel panel1;
        private PictureBox picClose;
        private Label label1;
        private Panel panelEmpty;
        private PictureBox picLoading;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the LoginAccount credentials for every service call in InitiaTree, so it must
        /// be non-null with a LoginAccount before Load fires.
        /// </summary>
        IMemberShip _memberShip = null;
        public FrmIndustryTree(IMemberShip memberShip)
        {
            InitializeComponent();
            _memberShip = memberShip;
            this.treeView1.Nodes.Clear();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the panel's mouse capture first, then sends the raw system message 0x112 to
            // the form's own handle; the form has no border or title bar of its own.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void FrmIndustryTree_Load(object sender, EventArgs e)
        {
            panelEmpty.Visible = true;
            // The service calls block, so they run off the UI thread; panelEmpty covers the tree
            // until the second Invoke hides it.
            Thread thread = new Thread(new ThreadStart(InitiaTree));
            thread.Start();
        }

        public void InitiaTree()
        {
            List<Dictionary> dictionaryList = _baseServer.GetDictionaryTreeListByType(_memberShip.LoginAccount.LoginAccount, _memberShip.LoginAccount.AccessToken, _memberShip.LoginAccount.LoginAccountPassword, "industryName", "", "1");
            // On null, nothing is added and panelEmpty stays visible.
            if (dictionaryList != null)
            {
                MethodInvoker Control = delegate
                {
                    foreach (var diction in dictionaryList)
                    {
                        TreeNode rootNode = new TreeNode();
                        rootNode.Text = diction.Name;
                        rootNode.Tag = diction;
                        this.treeView1.Nodes.Add(rootNode);
                    }
                };
                // Invoke throws if the form was closed or lost its handle while the service call
                // ran; the thread then stops without fetching any children.
                try
                {
                    this.Invoke(Control);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                // Runs on the worker thread with one service call per root, so 5 roots mean 5 more
                // calls; each result is stored on the root's Childs for the UI pass below.
                foreach (var diction in dictionaryList)
                {
                    List<Dictionary> dictionaryChilds = _baseServer.GetDictionaryTreeListByType(_memberShip.LoginAccount.LoginAccount, _memberShip.LoginAccount.AccessToken, _memberShip.LoginAccount.LoginAccountPassword, "industryName", diction.Id, "");
                    diction.Childs = dictionaryChilds;
                }
                MethodInvoker Control2 = delegate
                {
                    foreach (var diction in dictionaryList)
                    {
                        TreeNode rootNode = null;
                        // Finds the root node whose Tag is this entry; the scan runs to the end,
                        // so the last match wins.
                        foreach (var item in treeView1.Nodes)
                        {
                            TreeNode tempNode = (TreeNode)item;
                            if (tempNode.Tag is Dictionary)
                            {
                                Dictionary dict = tempNode.Tag as Dictionary;
                                if (dict == diction)
                                {
                                    rootNode = tempNode;
                                }
                            }
                        }
                        // A root whose Childs is null stays in the tree without children.
                        if (rootNode != null && diction.Childs != null)
                        {
                            foreach (var dictionaryChild in diction.Childs)
                            {
                                TreeNode childNode = new TreeNode();
                                childNode.Text = dictionaryChild.Name;
                                childNode.Tag = dictionaryChild;
                                rootNode.Nodes.Add(childNode);
                            }
                        }
                    }
                    this.panelEmpty.Visible = false;
                };
                // At this point a closed form just ends the thread quietly, because no work
                // remains.
                try
                {
                    this.Invoke(Control2);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present, then lets the base form dispose itself
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIndustryTree));
            this.treeView1 = new TreeView();
            this.panelEx1 = new PanelEx();
            this.panel1 = new Panel();
            this.picClose = new PictureBox();
            this.label1 = new Label();
            this.panelEmpty = new Panel();
            this.picLoading = new PictureBox();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.ItemHeight = 25;
            this.treeView1.Location = new Point(0, 36);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(376, 579);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // panelEx1
            // 
            borderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelEmpty);
            this.panelEx1.Controls.Add(this.treeView1);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(376, 615);
            this.panelEx1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(376, 36);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Image = global::WELRITEC.Membership.Properties.Resources.close_01;
            this.picClose.Location = new Point(344, 6);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "请选择行业类型";
            // 
            // panelEmpty
            // 
            this.panelEmpty.Controls.Add(this.picLoading);
            this.panelEmpty.Location = new Point(3, 42);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new Size(370, 569);
            this.panelEmpty.TabIndex = 78;
            this.panelEmpty.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.White;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(170, 267);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.TabIndex = 84;
            this.picLoading.TabStop = false;
            // 
            // FrmIndustryTree
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(376, 615);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmIndustryTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmIndustryTree";
            this.Load += new EventHandler(this.FrmIndustryTree_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
