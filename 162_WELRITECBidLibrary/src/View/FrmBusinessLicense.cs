/*
 * Loads business licence records from an XML file on a background thread into an ObjectListView,
 * then lets the user add, edit, view, delete and reference them. _BusinessLicenseList is the
 * shared state. Loading fills it. The add and edit child forms hand results back through events,
 * which extend or replace the list and reset the view. Deleting removes a record and its image
 * files, then rewrites the whole XML file from the list. InitInRefrence switches on a checkbox
 * column; the handlers clear IsSelect on every other row, and the reference button raises RefFile
 * with the first checked licence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using Comm.Controls;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidLibrary.Interface;
using System.IO;
using WELRITEC.BidLibrary.Properties;
using Comm.Library.XML;
using System.Threading;
using System.Runtime.InteropServices;
using ObjectListViewEx;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 营业执照
    /// </summary>
    public partial class FrmBusinessLicense : Form, IReference
    {
        //引用事件
        public event EventHandler RefFile;
        //编辑器返回结果集
        List<BusinessLicense> _BusinessLicenseList = new List<BusinessLicense>();
        /// <summary>
        /// Built from Frmain.strpath; every load and save goes through this one file.
        /// </summary>
        string BusinessLicenseXmlPath = Frmain.strpath + "\\BusinessLicense\\BusinessLicense.xml";
        /// <summary>
        /// Delete joins each attachment's FullFileName onto this folder to find the file to remove.
        /// </summary>
        string BusinessLicenseImgPath = Frmain.strpath + "\\BusinessLicense\\Images";//文件路径
        private string UpLoadFileType = "";
        /// <summary>
        /// The upload type is kept and passed to every add and edit form this form opens.
        /// </summary>
        public FrmBusinessLicense(string FilePath, string upLoadFileType)
        {
            InitializeComponent();
            UpLoadFileType = upLoadFileType;
        }

        /// <summary>
        /// Sets up the view, then leaves the data loading to a worker thread so the form shows at
        /// once.
        /// </summary>
        private void FrmBusinessLicense_Load(object sender, EventArgs e)
        {
            //设置OLV表头样式
            foreach (OLVColumn c in this.objectListViewF.Columns)
            {
                c.HeaderFormatStyle = this.headerFormatStyle1;
                c.HeaderTextAlign = HorizontalAlignment.Center;
            }
            // With TopLevel false the form can be hosted as a control inside another container,
            // filling it.
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;
            FlagRendererEx flag = new FlagRendererEx();
            flag.Add(ItemOperate.look, Resources.Look,"",Color.Blue);
            clmLook.Renderer = flag;
            // Every row yields the same look value, so every row carries the flag that the
            // renderer maps to the Look image.
            clmLook.AspectGetter = delegate(object x)
            {
                return ItemOperate.look;
            };
            
            // GetDataFromXml runs off the UI thread and routes each UI change through Invoke.
            Thread tt = new Thread(GetDataFromXml);
            tt.Start();
        }
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // An empty first argument is passed; the new licence comes back through the event and
            // is appended to the list.
            FrmAddBusinessLicense business = new FrmAddBusinessLicense("",UpLoadFileType);
            business.EventGetBusinessLicense += new FrmAddBusinessLicense.delBusinessLicense(Frmadd_EventGetBusinessLicense);
            business.ShowDialog();
        }
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // If the list is not focused, the click counts as no selection, even when a row is
                // still highlighted.
                if (!this.objectListViewF.Focused)
                {
                    MessageBox.Show("请选择要删除的项", "提示");
                    return;
                }
                if (this.objectListViewF.SelectedItem != null)
                {
                    if (MessageBox.Show("此记录删除后不可恢复，是否确认删除该记录?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        BusinessLicense licenseIDA = this.objectListViewF.SelectedItem.RowObject as BusinessLicense;
                        // Image files are deleted only for records still in the list; the view
                        // item is removed either way.
                        if (_BusinessLicenseList.Contains(licenseIDA))
                        {
                            if (licenseIDA.ScanCertificateList != null)
                            {
                                foreach (AttachmentFileWithSign file in licenseIDA.ScanCertificateList)
                                {
                                    string filePath = BusinessLicenseImgPath + "\\" + file.FullFileName;
                                    if (File.Exists(filePath))
                                    {
                                        File.Delete(filePath);
                                    }
                                }
                            }
                            _BusinessLicenseList.Remove(licenseIDA);
                        }
                        this.objectListViewF.Items.Remove(this.objectListViewF.SelectedItem);
                        // Rewrites the whole file from the remaining list, so the removed record
                        // and its images disappear together.
                        UpDataXml(_BusinessLicenseList);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请选择要删除的项", "提示");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including file I/O, lands here; if it happens before UpDataXml, the
                // file is left unchanged.
                MessageBox.Show(ex.Message, "提示");
            }
        }
        private void tsbtnEditor_Click(object sender, EventArgs e)
        {
            if (this.objectListViewF.SelectedItem != null)
            {
                BusinessLicense license = this.objectListViewF.SelectedItem.RowObject as BusinessLicense;
                // Only the Id is passed; the editor returns the whole list, which replaces the
                // current one.
                FrmEditorBusinessLicense frmEditor = new FrmEditorBusinessLicense(license.Id, UpLoadFileType);
                frmEditor.EventGetBusinessLicenselist += new FrmEditorBusinessLicense.delBusinessLicenselist(frmEditor_EventGetBusinessLicenselist);
                frmEditor.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选择要编辑的项", "提示");
            }
        }
        private void Frmadd_EventGetBusinessLicense(BusinessLicense businessLicense)
        {
            _BusinessLicenseList.Add(businessLicense);
            // The view holds this list itself (SetObjects): shown again, the licence is listed once.
            this.objectListViewF.SetObjects(_BusinessLicenseList);
        }
        private void frmEditor_EventGetBusinessLicenselist(List<BusinessLicense> BusinessLicenselist)
        {
            // Swaps the reference, so later deletes and saves work on the editor's list object.
            _BusinessLicenseList = BusinessLicenselist;
            this.objectListViewF.SetObjects(BusinessLicenselist);
        }

        private void GetDataFromXml()
        {
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.toolStrip1.Enabled = false;
                    this.panelLoading.Visible = true;
                    this.lblLoading.Text = "正在加载数据，请稍等...";
                }));
                // The file is read on the worker thread; only SetObjects has to run on the UI
                // thread.
                _BusinessLicenseList = OperationData.GetBusinessLicenselist(BusinessLicenseXmlPath);
                this.Invoke((MethodInvoker)(() =>
                {
                    this.objectListViewF.SetObjects(_BusinessLicenseList);
                }));
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                }));
            }
            finally
            {
                // Runs on success and on failure, so the toolbar is always re-enabled and the
                // loading panel hidden.
                this.Invoke((MethodInvoker)(() =>
                {
                    this.toolStrip1.Enabled = true;
                    this.panelLoading.Visible = false;
                }));
            }
        }
        private void UpDataXml(List<BusinessLicense> BusinessLicenseList)
        {
            // Overwrites the file, with "BusinessLicenses" as the root element name.
            XmlSerializerHelper.SerializerToFile<List<BusinessLicense>>(BusinessLicenseList, "BusinessLicenses", BusinessLicenseXmlPath);
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            // The arguments go left, top, right, bottom; only the bottom edge has a width (2 px),
            // giving a single divider line under the toolbar.
            ControlPaint.DrawBorder(e.Graphics, toolStrip1.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid
                                                          , Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid
                                                         , Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid
                                                         , Color.FromArgb(224, 224, 224), 2, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The designer hides this button, so this runs only once something makes it visible.
        /// </summary>
        private void tsbtnView_Click(object sender, EventArgs e)
        {
            if (this.objectListViewF.SelectedItem != null)
            {
                BusinessLicense license = this.objectListViewF.SelectedItem.RowObject as BusinessLicense;
                FrmViewBusinessLicense frmView = new FrmViewBusinessLicense(license);
                frmView.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("请选择要查看的项", "提示");
            }
        }

        /// <summary>
        /// Shows the reference button and the checkbox column; equal minimum and maximum widths pin
        /// the column at 60 px.
        /// </summary>
        public void InitInRefrence()
        {
            this.btnRefrence.Visible = true;
            this.clmIsSelect.IsVisible = true;
            this.clmIsSelect.Width = 60;
            this.clmIsSelect.MaximumWidth = 60;
            this.clmIsSelect.MinimumWidth = 60;
        }

        private void btnRefrence_Click(object sender, EventArgs e)
        {
            List<BusinessLicense> list = new List<BusinessLicense>();
            foreach (BusinessLicense data in this._BusinessLicenseList)
            {
                // The handlers below clear IsSelect on other rows, so usually at most one record
                // is collected here.
                if (data.IsSelect)
                {
                    list.Add(data);
                }
            }

            if (list.Count > 0)
            {
                if (RefFile != null)
                {
                    // Only the first checked licence is sent, as the sender argument, with null
                    // event args.
                    this.RefFile(list[0], null);
                }
            }
            else
            {
                MessageBox.Show("请选择要引用的文件", "提示");
            }
        }

        /// <summary>
        /// Keeps the checkbox in step with the row selection. When the selection is cleared (index
        /// -1), the flags are left as they were.
        /// </summary>
        private void objectListViewCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.objectListViewF.SelectedIndex != -1)
            {
                foreach (BusinessLicense data in this.objectListViewF.Objects)
                {
                    data.IsSelect = false;
                }
                (this.objectListViewF.SelectedObject as BusinessLicense).IsSelect = true;
            }
        }

        /// <summary>
        /// Checking a box unchecks every row with a different Id, then selects the checked row.
        /// That selection fires SelectedIndexChanged, which sets IsSelect on the checked row.
        /// </summary>
        private void objectListViewCI_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            foreach (BusinessLicense data in this.objectListViewF.Objects)
            {
                if ((e.RowObject as BusinessLicense).Id != data.Id)
                {
                    data.IsSelect = false;
                    this.objectListViewF.UncheckSubItem(data, e.Column);
                }
            }
            this.objectListViewF.SelectedIndex = e.ListViewItem.Index;
        }

        private void objectListViewF_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor only when the hit test's UserData reads "1"; every other cell
            // gets the default cursor.
            if (e.HitTest.UserData != null && e.HitTest.UserData.ToString() == "1")
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // RowIndex -1 means the click was not on a data row, so it is ignored.
            if (e.RowIndex != -1)
            {
                if (e.HitTest.UserData != null)
                {
                    if (e.HitTest.UserData.ToString() == "1")
                    {
                        BusinessLicense license = e.Item.RowObject as BusinessLicense;
                        FrmEditorBusinessLicense frmEditor = new FrmEditorBusinessLicense(license.Id, UpLoadFileType);
                        // Opens the editor in IsLook mode, but the list event is still wired, so
                        // any list it returns replaces the current one.
                        frmEditor.IsLook = true;
                        frmEditor.EventGetBusinessLicenselist += new FrmEditorBusinessLicense.delBusinessLicenselist(frmEditor_EventGetBusinessLicenselist);
                        frmEditor.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Flag values for the look column's renderer; the values 1 and 16 leave room to combine
        /// them as bits.
        /// </summary>
        [Serializable, ComVisible(true)]
        [Flags]
        public enum ItemOperate
        {
            look = 1,
            empty = 16
        }
    }
}
