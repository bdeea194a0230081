/*
 * Hosts a FrmForWordNewAndEdit form inside the pnlBack panel. Each constructor builds that form
 * from its arguments, Load embeds it as a borderless child filling the panel, and FormClosing
 * passes the closing arguments to its SaveFormData.
 */
using SkinForm.FormUI;
using System;
using System.Windows.Forms;


namespace WELRITEC.BiddingTemplateForWord.Views
{
    public partial class FrmMain : FrmSkin
    {
        public FrmMain()
        {
            InitializeComponent();

            // The field is still null while the constructor runs, so this check always creates the
            // form.
            if (_frmForWord == null)
                _frmForWord = new FrmForWordNewAndEdit("", "", "", "");
        }

        public FrmForWordNewAndEdit _frmForWord;

        public FrmMain(string para)
        {
            InitializeComponent();

            if (_frmForWord == null)
                _frmForWord = new FrmForWordNewAndEdit(para);
        }

        public FrmMain(string tenderStructFilePath = "", string tenderStructName = "", string tenderStructCode = "", string _fileID = "")
        {
            InitializeComponent();

            if (_frmForWord == null)
                _frmForWord = new FrmForWordNewAndEdit(tenderStructFilePath, tenderStructName, tenderStructCode, _fileID);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            LoadExternalForm(_frmForWord);
        }

        private void LoadExternalForm(Form _form)
        {
            // TopLevel must be false before a form can be given a parent control and shown inside
            // the panel.
            _form.TopLevel = false;
            _form.Parent = pnlBack;
            _form.FormBorderStyle = FormBorderStyle.None;
            _form.Dock = DockStyle.Fill;
            _form.Show();
            _form.Refresh();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            _frmForWord.SaveFormData(e);
        }
    }
}
